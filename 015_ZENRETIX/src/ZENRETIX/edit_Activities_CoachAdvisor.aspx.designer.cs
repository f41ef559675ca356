namespace ZENRETIX
{
    public partial class edit_Activities_CoachAdvisor
    {
        protected global::System.Web.UI.WebControls.Button btn_add_CoachAdv;
        protected global::System.Web.UI.UpdatePanel update_panel_CoachAdv;
        protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;
        protected global::System.Web.UI.WebControls.HiddenField hdn_lastname_clientid;
        protected global::System.Web.UI.WebControls.HiddenField hdn_firstname_clientid;
        protected global::System.Web.UI.WebControls.HiddenField hdn_orig_lastname;
        protected global::System.Web.UI.WebControls.HiddenField hdn_orig_firstname;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinPasswordLength;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinSymbolCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumNumericCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumLowerCaseCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumUpperCaseCharacters;
        protected global::Telerik.Web.UI.RadGrid gv_CoachAdv;
    }
}
