namespace ZENRETIX.Integration
{
    public partial class School_pay_import
    {
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected progress Progress1;
        protected global::System.Web.UI.WebControls.Button btn_showhide_config;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_config;
        protected global::System.Web.UI.WebControls.Panel pnl_config;
        protected global::System.Web.UI.WebControls.Label lbl_base;
        protected global::System.Web.UI.WebControls.TextBox txt_file_name_base;
        protected global::System.Web.UI.WebControls.Label lbl_base2;
        protected global::System.Web.UI.WebControls.Label lbl_location;
        protected global::System.Web.UI.WebControls.TextBox txt_export_location;
        protected global::System.Web.UI.WebControls.Label lbl_company;
        protected global::System.Web.UI.WebControls.CheckBox cb_company;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_query_api;
        protected global::System.Web.UI.WebControls.TextBox txt_consumer_key;
        protected global::System.Web.UI.WebControls.TextBox txt_consumer_secret;
        protected global::System.Web.UI.WebControls.TextBox txt_resource;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::System.Web.UI.WebControls.Button btn_analyze_from_ftp;
        protected global::System.Web.UI.WebControls.Button btn_import;
        protected global::System.Web.UI.WebControls.Button btn_trigger_autoimport;
        protected global::System.Web.UI.WebControls.Button btn_download_latest_results;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.Panel pnl_main;
        protected global::System.Web.UI.WebControls.GridView gv_analyze;
        protected global::System.Web.UI.WebControls.GridView gv_import;
    }
}
