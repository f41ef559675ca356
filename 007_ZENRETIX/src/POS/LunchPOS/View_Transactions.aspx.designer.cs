namespace POS.LunchPOS {
    public partial class View_POS_Transactions {
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
        protected global::System.Web.UI.WebControls.Label lbl_TransactionDate;
        protected global::Telerik.Web.UI.RadDatePicker date_Picker;
        protected global::System.Web.UI.WebControls.Button btn_printTrans;
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected global::System.Web.UI.WebControls.Button btn_Breakfast;
        protected global::System.Web.UI.WebControls.Button btn_lunch;
        protected global::Telerik.Web.UI.RadGrid Rad_gv_main;
        protected global::System.Web.UI.WebControls.Button btn_Breakfast_Bottom;
        protected global::System.Web.UI.WebControls.Button btn_lunch_Bottom;
    }
}
