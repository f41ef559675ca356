public partial class lunch_deposit_receipt
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::header_info ucHeaderInfo;

    protected global::System.Web.UI.WebControls.Label lbl_date;

    protected global::System.Web.UI.WebControls.Label lbl_date_data;

    protected global::System.Web.UI.WebControls.Label lbl_received;

    protected global::System.Web.UI.WebControls.Label lbl_received_data;

    protected global::System.Web.UI.WebControls.Label lbl_amount;

    protected global::System.Web.UI.WebControls.Label lbl_amount_data;

    protected global::System.Web.UI.WebControls.Label lbl_description_data;
}
