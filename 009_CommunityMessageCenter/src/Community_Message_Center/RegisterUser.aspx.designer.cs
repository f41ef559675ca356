namespace Community_Message_Center
{
    public partial class RegisterUser
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinPasswordLength;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinSymbolCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumNumericCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumLowerCaseCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_MinimumUpperCaseCharacters;
        protected global::System.Web.UI.WebControls.HiddenField hdn_ReCaptch_Key;
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.WebControls.Label lbl_message;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_FirstName;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_LastName;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_EmailAddress;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_EmailAddress2;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_Password1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_Password2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ReCaptchContainer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        protected global::System.Web.UI.WebControls.Button btn_register;
        protected global::System.Web.UI.WebControls.PlaceHolder plh_failedVerification;
        protected global::System.Web.UI.WebControls.Label lbl_failedVerification;
        protected global::Telerik.Web.UI.RadWindow rw_message;
        protected global::System.Web.UI.UpdatePanel up_EditContact;
        protected global::System.Web.UI.WebControls.Label lbl_headerCompleate;
        protected global::System.Web.UI.WebControls.Label lbl_ChangeCompleate;
        protected global::System.Web.UI.WebControls.Button btn_mainbutton;
        protected global::Telerik.Web.UI.RadWindow rw_passwordRequirements;
        protected global::System.Web.UI.UpdatePanel up_passwordRequirements;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon;
        protected global::System.Web.UI.WebControls.Label lbl_passwordRequirements_bummer_Title;
        protected global::System.Web.UI.WebControls.Label lbl_passwordRequirements_bummer_message;
        protected global::System.Web.UI.WebControls.Button btn_closePasswordRequirementsBummer;
    }
}
