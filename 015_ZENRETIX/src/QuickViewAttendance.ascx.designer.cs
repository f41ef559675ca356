public partial class controls_QuickViewAttendance
{
    protected global::System.Web.UI.UpdatePanel update_panel_Attend_search;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.WebControls.DropDownList ddl_days_from;

    protected global::System.Web.UI.WebControls.DropDownList ddl_days_to;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_student_output;

    protected global::System.Web.UI.WebControls.Label lbl_day_from_s;

    protected global::System.Web.UI.WebControls.Label lbl_day_to_s;

    protected global::System.Web.UI.WebControls.Repeater rpt_student_parent;
}
