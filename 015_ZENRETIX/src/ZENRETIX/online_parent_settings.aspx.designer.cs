namespace ZENRETIX
{
    public partial class online_parent_settings
    {
        protected global::System.Web.UI.UpdatePanel up_panel_main;

        protected global::System.Web.UI.WebControls.Button btn_save;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_parent_by_district;

        protected global::System.Web.UI.WebControls.Label lbl_instructions_for_parents;

        protected global::Telerik.Web.UI.RadEditor rad_txt_parent_homepage_note;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_district;

        protected global::System.Web.UI.WebControls.Label lbl_not_in_district;
    }
}
