public partial class marss_capture_files
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_AB;

    protected global::System.Web.UI.WebControls.Button btn_capture;

    protected global::System.Web.UI.WebControls.Button btn_check_errors;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_ralvobex_only_message;

    protected global::System.Web.UI.WebControls.Label lbl_ralvobex_only_message;

    protected global::System.Web.UI.WebControls.Panel pnl_errors;

    protected global::System.Web.UI.UpdatePanel update_panel_errors;

    protected global::System.Web.UI.WebControls.GridView gv_errors_init;

    protected global::System.Web.UI.WebControls.GridView gv_school_errors_init;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors_init;

    protected global::System.Web.UI.WebControls.Label lbl_marss_capture;

    protected global::System.Web.UI.WebControls.Label lbl_marss_val_check;

    protected global::System.Web.UI.WebControls.Label lbl_marss_race;

    protected global::System.Web.UI.WebControls.GridView gv_stu_errors_init;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth_ini;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth_val_init;

    protected global::System.Web.UI.WebControls.Label Label4;

    protected global::System.Web.UI.WebControls.GridView gv_stu_errors2_init;

    protected global::System.Web.UI.WebControls.GridView gv_errors;

    protected global::System.Web.UI.WebControls.GridView gv_school_errors;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.GridView gv_stu_errors;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth_val;

    protected global::System.Web.UI.WebControls.Label Label5;
}
