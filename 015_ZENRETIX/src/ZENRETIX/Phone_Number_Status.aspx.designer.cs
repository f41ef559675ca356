namespace ZENRETIX
{
    public partial class Phone_Number_Status
    {
        protected progress ucProgress;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        protected global::System.Web.UI.UpdatePanel update_panel_data;

        protected global::System.Web.UI.WebControls.Button btn_refresh;

        protected global::System.Web.UI.WebControls.Button btn_print;

        protected global::System.Web.UI.WebControls.HiddenField hdn_total_records;

        protected global::System.Web.UI.WebControls.Panel pnl_parent;

        protected global::System.Web.UI.UpdatePanel update_panel_main;

        protected global::Telerik.Web.UI.RadGrid rg_number_status;

        protected global::System.Web.UI.WebControls.Repeater rpt_records;
    }
}
