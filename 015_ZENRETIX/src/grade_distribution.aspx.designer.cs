public partial class grade_distribution
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_course_grade_types;

    protected global::System.Web.UI.WebControls.ListBox lbox_course_grade_types;

    protected global::System.Web.UI.WebControls.Label lbl_grade_from;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;

    protected global::System.Web.UI.WebControls.Label lbl_grade_to;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;

    protected global::System.Web.UI.WebControls.Label lbl_gender_filter;

    protected global::System.Web.UI.WebControls.DropDownList ddl_gender_filter;

    protected global::System.Web.UI.WebControls.Button btn_Search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Label lbl_title;

    protected global::System.Web.UI.WebControls.GridView gv_main;
}
