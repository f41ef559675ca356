public partial class WI_ISES_OCL_child_count_file
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_date_num;
    protected global::System.Web.UI.WebControls.Label lbl_period_str;
    protected global::System.Web.UI.WebControls.DropDownList ddl_days;
    protected global::System.Web.UI.WebControls.Label lbl_error;
    protected global::System.Web.UI.WebControls.Label lbl_eoy_info;
    protected global::System.Web.UI.WebControls.Label lbl_info;
    protected global::System.Web.UI.WebControls.Button btn_capture;
    protected global::System.Web.UI.WebControls.PlaceHolder test1;
    protected global::System.Web.UI.WebControls.Panel pnl_errors;
    protected global::System.Web.UI.UpdatePanel update_panel_errors;
    protected global::System.Web.UI.WebControls.GridView gv_errors;
    protected global::System.Web.UI.WebControls.GridView gv_school_errors;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors;
    protected global::System.Web.UI.WebControls.Label lbl_marss_capture;
    protected global::System.Web.UI.WebControls.Label lbl_marss_val_check;
    protected global::System.Web.UI.WebControls.Label lbl_marss_race;
    protected global::System.Web.UI.WebControls.GridView gv_stu_errors;
    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth;
    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth_val;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.GridView gv_stu_errors2;
}
