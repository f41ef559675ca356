public partial class Iowa_SpecialEd_Status_Report
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfSpring;

    protected global::System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfFall;

    protected global::System.Web.UI.WebControls.HiddenField hdn_DefaultDate;

    protected global::System.Web.UI.WebControls.Label lbl_date;

    protected global::System.Web.UI.WebControls.TextBox txt_date;

    protected global::System.Web.UI.WebControls.ImageButton img_btn1;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

    protected global::System.Web.UI.WebControls.CheckBox cb_sort_by_grade;

    protected global::System.Web.UI.WebControls.Label lbl_directions0;

    protected global::System.Web.UI.WebControls.Label lbl_directions2;

    protected global::System.Web.UI.WebControls.Label lbl_directions3;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::System.Web.UI.WebControls.Panel pnl_rows;

    protected global::System.Web.UI.WebControls.Label lbl_day_from_a;

    protected global::System.Web.UI.WebControls.Label lbl_district_or_building;

    protected global::System.Web.UI.WebControls.GridView gv_special_ed;
}
