namespace General_Store
{
    public partial class Cart
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeePecent;
        protected global::System.Web.UI.WebControls.HiddenField hdn_ConvenienceFeeFlat;
        protected global::System.Web.UI.UpdatePanel up_User_cart;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cart_main;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cart_messages;
        protected global::System.Web.UI.WebControls.Label lbl_cart_messages_title;
        protected global::System.Web.UI.WebControls.ImageButton img_close_cart_message;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cartOutOfStock;
        protected global::System.Web.UI.WebControls.Label lbl_cartOutofStock;
        protected global::System.Web.UI.WebControls.Repeater rpt_cartOutOfStockImages;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cartLowStock;
        protected global::System.Web.UI.WebControls.Label lbl_cartQuantityChanged;
        protected global::System.Web.UI.WebControls.Repeater rpt_cartLowStockImages;
        protected global::System.Web.UI.WebControls.Label lbl_your_cart;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cart_content;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no_cart_items;
        protected global::System.Web.UI.WebControls.Label lbl_cart_empty_title;
        protected global::System.Web.UI.WebControls.Label lbl_cart_empty_body;
        protected global::System.Web.UI.WebControls.Repeater rpt_Cart;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_saved_for_later;
        protected global::System.Web.UI.WebControls.Label lbl_saved_items_title;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_cart_saved_items;
        protected global::System.Web.UI.WebControls.Repeater rpt_savedforlater;
        protected global::System.Web.UI.WebControls.Label lbl_summary;
        protected global::System.Web.UI.WebControls.Label lbl_subtotal;
        protected global::System.Web.UI.WebControls.Label lbl_subtotal_data;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_taxes;
        protected global::System.Web.UI.WebControls.Label lbl_taxes;
        protected global::System.Web.UI.WebControls.Label lbl_taxes_data;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_serviceFee;
        protected global::System.Web.UI.WebControls.Label lbl_ConvenienceFee;
        protected global::System.Web.UI.WebControls.Label lbl_convenience_fee_data;
        protected global::System.Web.UI.WebControls.Label lbl_total;
        protected global::System.Web.UI.WebControls.Label lbl_total_data;
        protected global::System.Web.UI.WebControls.Label lbl_agree;
        protected global::System.Web.UI.WebControls.Button btn_checkout;
    }
}
