namespace ZENRETIX
{
    public partial class MessageCenter_Attendance_Notifi
    {
        protected global::System.Web.UI.UpdatePanel update_main_panel;

        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

        protected global::System.Web.UI.WebControls.Label lbl_indistrict;

        protected global::System.Web.UI.WebControls.Button btn_add_new;

        protected global::System.Web.UI.WebControls.Panel pnl_alert;

        protected global::System.Web.UI.WebControls.Label lbl_click_add_new;

        protected global::Telerik.Web.UI.RadListView rlv_attendance_notifications;
    }
}
