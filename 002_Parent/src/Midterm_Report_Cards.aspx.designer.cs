public partial class Online_Parent_Midterm_Report_Cards
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.DropDownList ddl_student_names;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.WebControls.Repeater rpt_student;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Panel pnl_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;
}
