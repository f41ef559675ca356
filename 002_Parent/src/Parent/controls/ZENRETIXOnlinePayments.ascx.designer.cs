namespace Parent.controls {

    public partial class ZENRETIXOnlinePayments {

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivSuccessfulMessage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SuccessfulMessage;

        protected global::System.Web.UI.WebControls.Button btn_Close;

        protected global::System.Web.UI.WebControls.Button btn_PrintReceipt;

        protected global::System.Web.UI.WebControls.HiddenField hdn_PublicKey;

        protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerPaymentID;

        protected global::System.Web.UI.WebControls.HiddenField hdn_YearXXYY;

        protected global::System.Web.UI.WebControls.HiddenField hdn_FamilyName;

        protected global::System.Web.UI.WebControls.HiddenField hdn_DepositAccountFamRefNum;

        protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerFamRefNum;

        protected global::System.Web.UI.WebControls.HiddenField hdn_StuRefNum;

        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeePecent;

        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeeFlat;

        protected global::System.Web.UI.WebControls.HiddenField hdn_PaymentType;

        protected global::System.Web.UI.WebControls.HiddenField hdn_FeeItems;

        protected global::System.Web.UI.WebControls.HiddenField hdn_IsSelfAssign;

        protected global::System.Web.UI.WebControls.HiddenField hdn_SelfAssignedFeeItems;

        protected global::System.Web.UI.WebControls.HiddenField hdn_Fee_Payment_type;

        protected global::System.Web.UI.WebControls.HiddenField hdn_CallingPage;

        protected global::System.Web.UI.WebControls.HiddenField hdn_account_type;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainDiv;

        protected global::System.Web.UI.WebControls.Label lbl_DepositAmount;

        protected global::Telerik.Web.UI.RadNumericTextBox txt_DepositAmount;

        protected global::System.Web.UI.WebControls.Panel pnl_serviceFee;

        protected global::System.Web.UI.WebControls.Label lbl_ConvenienceFee;

        protected global::System.Web.UI.WebControls.Label txt_convenience_fee;

        protected global::System.Web.UI.WebControls.Label lbl_charge_TotalL;

        protected global::System.Web.UI.WebControls.Label lbl_charge_Total_Amount;

        protected global::System.Web.UI.WebControls.Label lbl_SavedAccount;

        protected global::Telerik.Web.UI.RadComboBox rad_SavedAccounts;

        protected global::System.Web.UI.WebControls.Panel pnl_newPaymentMethod;

        protected global::System.Web.UI.WebControls.Label lbl_Name;

        protected global::Telerik.Web.UI.RadTextBox txt_FirstName;

        protected global::Telerik.Web.UI.RadTextBox txt_LastName;

        protected global::AjaxControlToolkit.TabContainer tab_container1;

        protected global::AjaxControlToolkit.TabPanel tab_panel_CreditCard;

        protected global::System.Web.UI.WebControls.Label lbl_CCNumber;

        protected global::Telerik.Web.UI.RadTextBox txt_CCNumber;

        protected global::System.Web.UI.WebControls.Label lbl_CCError;

        protected global::System.Web.UI.WebControls.Label lbl_Expiration;

        protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_card_expiration_month;

        protected global::System.Web.UI.HtmlControls.HtmlSelect dd_card_expiration_year;

        protected global::System.Web.UI.WebControls.Label lbl_ExpirationError;

        protected global::System.Web.UI.WebControls.Label lbl_SecurityCode;

        protected global::Telerik.Web.UI.RadTextBox txt_securityCode;

        protected global::System.Web.UI.WebControls.Label lbl_SecurityCodeError;

        protected global::AjaxControlToolkit.TabPanel tab_panel_BankAccount;

        protected global::System.Web.UI.WebControls.Label lbl_AccountNumber;

        protected global::Telerik.Web.UI.RadTextBox txt_AccountNumber;

        protected global::System.Web.UI.WebControls.Label lbl_accountNumError;

        protected global::System.Web.UI.WebControls.Label lbl_routingNumber;

        protected global::Telerik.Web.UI.RadTextBox txt_RoutingNumber;

        protected global::System.Web.UI.WebControls.Label lbl_routingNumberError;

        protected global::System.Web.UI.WebControls.Label lbl_AccountType;

        protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_accountType;

        protected global::System.Web.UI.WebControls.Label lbl_emailAddress;

        protected global::Telerik.Web.UI.RadTextBox txt_EmailAddress;

        protected global::System.Web.UI.WebControls.CheckBox chk_saveCard;

        protected global::System.Web.UI.WebControls.Button btn_Cancel;

        protected global::System.Web.UI.WebControls.Button btn_OnlineDeposit;

        protected global::System.Web.UI.WebControls.HyperLink hpl_Privacy_Policy;
    }
}
