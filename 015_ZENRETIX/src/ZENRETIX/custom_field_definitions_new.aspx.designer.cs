namespace ZENRETIX
{
    public partial class custom_field_definitions_new
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_max_field_length;

        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

        protected global::System.Web.UI.WebControls.Label lbl_indistrict;

        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

        protected global::System.Web.UI.UpdatePanel update_panel_custom_fields;

        protected global::System.Web.UI.WebControls.Button btn_import;

        protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_custom_fields;

        protected global::Telerik.Web.UI.RadGrid rg_CustomFields;

        protected global::System.Web.UI.WebControls.LinkButton lb_parent_setup;
    }
}
