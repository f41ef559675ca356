namespace ZENRETIX
{
    public partial class privaro_bus_import
    {
        protected global::System.Web.UI.UpdatePanel update_panel_main;

        protected global::ZENRETIX.progress Progress1;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_header;

        protected global::System.Web.UI.WebControls.Label lbl_base;

        protected global::System.Web.UI.WebControls.TextBox txt_file_name_base;

        protected global::System.Web.UI.WebControls.Label lbl_base2;

        protected global::System.Web.UI.WebControls.Label lbl_location;

        protected global::System.Web.UI.WebControls.TextBox txt_import_location;

        protected global::System.Web.UI.WebControls.Button btn_auto_import;

        protected global::System.Web.UI.WebControls.Button btn_download_latest_results;

        protected global::System.Web.UI.WebControls.Button btn_print;

        protected global::System.Web.UI.WebControls.Panel pnl_main;

        protected global::System.Web.UI.WebControls.GridView gv_import;
    }
}
