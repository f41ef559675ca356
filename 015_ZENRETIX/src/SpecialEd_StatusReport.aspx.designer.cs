public partial class SpecialEdHistory_Status_Report
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfSpring;
    protected System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfFall;
    protected System.Web.UI.WebControls.HiddenField hdn_DefaultDate;
    protected System.Web.UI.WebControls.Label lbl_date;
    protected System.Web.UI.WebControls.TextBox txt_date;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.CheckBox cb_sort_by_grade;
    protected System.Web.UI.WebControls.Label lbl_directions0;
    protected System.Web.UI.WebControls.Label lbl_directions1;
    protected System.Web.UI.WebControls.Label lbl_directions2;
    protected System.Web.UI.WebControls.Label lbl_directions3;
    protected System.Web.UI.WebControls.Label lbl_directions4;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Panel pnl_rows;
    protected System.Web.UI.WebControls.Label lbl_day_from_a;
    protected System.Web.UI.WebControls.GridView gv_special_ed;
}
