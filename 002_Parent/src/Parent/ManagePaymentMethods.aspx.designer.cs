namespace Parent
{
  public partial class ManagePaymentMethods
  {
    protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerPaymentID;

    protected global::System.Web.UI.WebControls.Label lbl_paymentType;

    protected global::System.Web.UI.WebControls.DropDownList ddl_paymentTypes;

    protected global::System.Web.UI.WebControls.Panel pnl_paymentMethods;

    protected global::System.Web.UI.UpdatePanel update_panel_paymentMethods;

    protected global::Telerik.Web.UI.RadGrid rgv_paymentMethods;

    protected global::System.Web.UI.WebControls.Panel pnl_builling_Data;

    protected global::System.Web.UI.WebControls.Label lbl_billingData;

    protected global::System.Web.UI.UpdatePanel up_billingData;

    protected global::System.Web.UI.WebControls.TextBox txt_emailAddress;

    protected global::System.Web.UI.WebControls.Button btn_Save;

    protected global::System.Web.UI.WebControls.LinkButton lbl_QuickLinkBack;
  }
}
