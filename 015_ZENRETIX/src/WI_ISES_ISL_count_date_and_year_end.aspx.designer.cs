public partial class WI_ISES_ISL_count_date_and_year_end
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.Label lbl_date_num;
    protected System.Web.UI.WebControls.PlaceHolder ph_year_end_date;
    protected System.Web.UI.WebControls.Label lbl_period_str;
    protected System.Web.UI.WebControls.DropDownList ddl_days;
    protected System.Web.UI.WebControls.Label lbl_error;
    protected System.Web.UI.WebControls.PlaceHolder ph_count_date;
    protected System.Web.UI.WebControls.Label txt_capture_date_day_number;
    protected System.Web.UI.WebControls.Label lbl_capture_date_day_number;
    protected System.Web.UI.WebControls.Label lbl_capture_date;
    protected System.Web.UI.WebControls.Label lbl_pertinent_day_info;
    protected System.Web.UI.WebControls.Label lbl_info;
    protected System.Web.UI.WebControls.Button btn_capture;
    protected System.Web.UI.WebControls.PlaceHolder test1;
    protected System.Web.UI.WebControls.Panel pnl_errors;
    protected System.Web.UI.UpdatePanel update_panel_errors;
    protected System.Web.UI.WebControls.GridView gv_errors;
    protected System.Web.UI.WebControls.GridView gv_school_errors;
    protected System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors;
    protected System.Web.UI.WebControls.Label lbl_marss_capture;
    protected System.Web.UI.WebControls.Label lbl_marss_val_check;
    protected System.Web.UI.WebControls.Label lbl_marss_race;
    protected System.Web.UI.WebControls.GridView gv_stu_errors;
    protected System.Web.UI.WebControls.Label lbl_number_no_eth;
    protected System.Web.UI.WebControls.Label lbl_number_no_eth_val;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.GridView gv_stu_errors2;
    protected progress Progress1;
}
