public partial class course_registration
{
    protected global::javascript_functions IncJavaScriptFunctions;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Panel pnl_main_selection;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected global::System.Web.UI.WebControls.Label lbl_student;
    protected global::System.Web.UI.WebControls.Label lbl_course_from;
    protected global::System.Web.UI.WebControls.TextBox txt_course_from;
    protected global::System.Web.UI.WebControls.Label lbl_course_to;
    protected global::System.Web.UI.WebControls.TextBox txt_course_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
    protected global::System.Web.UI.WebControls.Label lbl_available;
    protected global::System.Web.UI.WebControls.Label lbl_selected;
    protected global::Telerik.Web.UI.RadComboBox rcb_courses;
    protected global::System.Web.UI.WebControls.ListBox lbox_selected_courses;
    protected global::System.Web.UI.WebControls.Button btn_load;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
