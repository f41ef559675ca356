public partial class ScheduledReportManager
{
    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel up_main;

    protected global::Telerik.Web.UI.RadGrid rg_scheduledCommunication;

    protected global::System.Web.UI.UpdatePanel up_QuickLinks;

    protected global::System.Web.UI.WebControls.LinkButton lb_attendance_alerts;

    protected global::System.Web.UI.WebControls.LinkButton lb_period_attendance_alerts;

    protected global::System.Web.UI.WebControls.LinkButton lb_lunch_low_balance;

    protected global::System.Web.UI.WebControls.LinkButton lb_admins_dashboard;

    protected global::System.Web.UI.WebControls.LinkButton lb_student_lists;

    protected global::System.Web.UI.WebControls.LinkButton lb_att_notifications;
}
