public partial class marss_update_from_last_eoy
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.HiddenField hidden_stu_ref_num;
    protected System.Web.UI.UpdatePanel update_panel_student_list;
    protected System.Web.UI.WebControls.Label lbl_last_completed;
    protected System.Web.UI.WebControls.Label lbl_first_school_day_message;
    protected System.Web.UI.WebControls.Label lbl_error;
    protected System.Web.UI.WebControls.Label lbl_error_2;
    protected System.Web.UI.WebControls.Label lbl_error_3;
    protected System.Web.UI.WebControls.Label lbl_error_4;
    protected System.Web.UI.WebControls.Button btn_update_students;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Label lbl_disabled_reason;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.WebControls.Label Label11;
    protected System.Web.UI.WebControls.Repeater gv_student;
    protected System.Web.UI.WebControls.Label lbl_no_changes;
    protected System.Web.UI.WebControls.Label lbl_dropped_students;
    protected System.Web.UI.UpdatePanel update_panel_marss_update;
    protected System.Web.UI.WebControls.GridView gv_marss_details;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
    protected System.Web.UI.WebControls.LinkButton lb_details;
}
