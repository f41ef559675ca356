public partial class meal_prices
{
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.HiddenField hdn_transaction_count;
    protected global::System.Web.UI.WebControls.Label lbl_price_groups;
    protected global::System.Web.UI.WebControls.DropDownList ddl_price_groups;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_update_transactions;
    protected global::System.Web.UI.WebControls.Label lbl_message;
    protected global::System.Web.UI.WebControls.Label lbl_message2;
    protected global::System.Web.UI.WebControls.Label lbl_price_effective_date;
    protected global::System.Web.UI.WebControls.TextBox txt_price_effective_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::System.Web.UI.WebControls.Button btn_update;
    protected global::System.Web.UI.WebControls.Panel pnl_breakfast;
    protected global::System.Web.UI.WebControls.Label lbl_breakfast;
    protected global::System.Web.UI.WebControls.GridView gv_breakfast;
    protected global::System.Web.UI.WebControls.Panel pnl_lunch;
    protected global::System.Web.UI.WebControls.Label lbl_lunch;
    protected global::System.Web.UI.WebControls.GridView gv_lunch;
    protected progress ucProgress;
}
