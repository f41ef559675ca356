namespace General_Store
{
    public partial class Payment_Methods
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_CustomerID;

        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_my_account;

        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_seperator_1;

        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_order_history;

        protected global::System.Web.UI.WebControls.Image img_back_arrow;

        protected global::System.Web.UI.WebControls.Label lbl_page_title;

        protected global::System.Web.UI.UpdatePanel up_Main;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_payment_info;

        protected global::System.Web.UI.WebControls.Label lbl_your_cards;

        protected global::System.Web.UI.UpdatePanel up_User_payment_methods;

        protected global::System.Web.UI.WebControls.Repeater rpt_payment_methods;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no_content;

        protected global::System.Web.UI.WebControls.Label lbl_no_content_Title;

        protected global::System.Web.UI.WebControls.Label lbl_no_content_Body;
    }
}
