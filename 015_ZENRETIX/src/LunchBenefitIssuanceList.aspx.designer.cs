public partial class Lunch_Benefit_Issuance_List
{
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.CheckBox cb_include_inactives;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.WebControls.Literal lit_grade_totals;
    protected System.Web.UI.WebControls.Label lbl_date_from;
    protected System.Web.UI.WebControls.TextBox txt_date_from;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_date_to;
    protected System.Web.UI.WebControls.TextBox txt_date_to;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_free;
    protected System.Web.UI.UpdatePanel update_panel_classroom_position;
    protected System.Web.UI.WebControls.Label lbl_meal_eligibility_priorities_note;
    protected System.Web.UI.WebControls.GridView gv_meal_eligibility_priorities;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.PlaceHolder ph_meal_eligibility_priorities;
    protected System.Web.UI.WebControls.LinkButton lb_show_meal_eligibility_priorities;
}
