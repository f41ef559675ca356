public partial class Who_Am_I
{
    protected global::System.Web.UI.WebControls.Label lbl_Logged_in_as;
    protected global::System.Web.UI.WebControls.Label lbl_User_Name;
    protected global::System.Web.UI.WebControls.Label lbl_OfficeAccess;
    protected global::System.Web.UI.WebControls.Label lbl_Attendance;
    protected global::System.Web.UI.WebControls.Label lbl_Attendance_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Scheduling;
    protected global::System.Web.UI.WebControls.Label lbl_Scheduling_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Grading;
    protected global::System.Web.UI.WebControls.Label lbl_Grading_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Period_Att;
    protected global::System.Web.UI.WebControls.Label lbl_Period_Att_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Health;
    protected global::System.Web.UI.WebControls.Label lbl_Health_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Discipline;
    protected global::System.Web.UI.WebControls.Label lbl_Discipline_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_State_Rpt;
    protected global::System.Web.UI.WebControls.Label lbl_State_Rpt_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_General_Data;
    protected global::System.Web.UI.WebControls.Label lbl_General_Data_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Lunch;
    protected global::System.Web.UI.WebControls.Label lbl_Lunch_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Fee;
    protected global::System.Web.UI.WebControls.Label lbl_Fee_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Activies;
    protected global::System.Web.UI.WebControls.Label lbl_Activites_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Passwords;
    protected global::System.Web.UI.WebControls.Label lbl_Passwords_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_Sensitive;
    protected global::System.Web.UI.WebControls.Label lbl_Sensitive_Priv;
    protected global::System.Web.UI.WebControls.Label lbl_SNB;
    protected global::System.Web.UI.WebControls.Label lbl_SNB_Priv;
}
