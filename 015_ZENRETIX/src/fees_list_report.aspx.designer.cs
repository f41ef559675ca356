    public partial class fees_list_report
    {
        protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

        protected global::System.Web.UI.WebControls.Label lbl_no_access;

        protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

        protected global::System.Web.UI.UpdatePanel update_panel_search;

        protected global::System.Web.UI.WebControls.Label lbl_fees;

        protected global::System.Web.UI.WebControls.DropDownList ddl_fees;

        protected global::System.Web.UI.WebControls.Label lbl_date_from1;

        protected global::System.Web.UI.WebControls.TextBox txt_date_from;

        protected global::System.Web.UI.WebControls.ImageButton img_btn1;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

        protected global::System.Web.UI.WebControls.Label lbl_date_to1;

        protected global::System.Web.UI.WebControls.TextBox txt_date_to;

        protected global::System.Web.UI.WebControls.ImageButton img_btn2;

        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;

        protected global::System.Web.UI.WebControls.Button btn_search;

        protected global::System.Web.UI.WebControls.Button btn_print;

        protected global::System.Web.UI.WebControls.Button btn_Export;

        protected global::progress ucProgress;

        protected global::System.Web.UI.WebControls.Panel pnl_data;

        protected global::System.Web.UI.UpdatePanel update_panel_data;

        protected global::System.Web.UI.WebControls.Repeater rpt_fees;
    }
