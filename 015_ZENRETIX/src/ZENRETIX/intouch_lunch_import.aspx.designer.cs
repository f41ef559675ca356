namespace ZENRETIX
{
    public partial class intouch_lunch_import
    {
        protected global::System.Web.UI.UpdatePanel update_panel_data;
        protected progress Progress1;
        protected global::System.Web.UI.WebControls.Label lbl_files_to_merge;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button btn_import;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.Panel pnl_main;
        protected global::System.Web.UI.WebControls.GridView gv_main;
    }
}
