namespace Parent
{
    public partial class ManageRecurringPayments
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_PublicKey;
        protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerPaymentID;
        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeePecent;
        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeeFlat;
        protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerFamRefNum;
        protected global::System.Web.UI.WebControls.HiddenField hdn_PaymentType;
        protected global::System.Web.UI.WebControls.Label lbl_paymentType;
        protected global::System.Web.UI.WebControls.DropDownList ddl_paymentTypes;
        protected global::System.Web.UI.WebControls.Panel pnl_AutoPayment;
        protected global::System.Web.UI.WebControls.Label lbl_noAccess;
        protected global::System.Web.UI.UpdatePanel update_panel_paymentMethods;
        protected global::System.Web.UI.WebControls.CheckBox chk_Enable;
        protected global::System.Web.UI.WebControls.HiddenField hdn_Recurring_AutoID;
        protected global::System.Web.UI.WebControls.HiddenField hdn_PaymentMethodID;
        protected global::System.Web.UI.WebControls.Panel pnl_AutoSettings;
        protected global::System.Web.UI.WebControls.Label lbl_RechargeMsg;
        protected global::System.Web.UI.WebControls.RadioButtonList rlb_RechargeType;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_balance;
        protected global::System.Web.UI.WebControls.Label lbl_lowBalance;
        protected global::Telerik.Web.UI.RadNumericTextBox txt_LowBal;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_monthly;
        protected global::System.Web.UI.WebControls.Label lbl_MonthlyMsg;
        protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_day_month;
        protected global::System.Web.UI.WebControls.Label lbl_rechargeAmount;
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
        protected global::System.Web.UI.WebControls.Button btn_save;
        protected global::System.Web.UI.WebControls.Button btn_hdnSaveUpdate;
        protected global::System.Web.UI.WebControls.LinkButton lbl_Lunch;
    }
}
