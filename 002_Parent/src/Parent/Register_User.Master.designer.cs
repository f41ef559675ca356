namespace Parent {
    public partial class Register_User {
        protected javascript_functions IncJavaScriptFunctions;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl background_scrim;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lang_div;
        protected global::System.Web.UI.WebControls.Label lbl_lang;
        protected global::System.Web.UI.WebControls.ImageButton imgLang;
        protected global::Telerik.Web.UI.RadWindow rw_lang;
        protected global::System.Web.UI.UpdatePanel update_pnl_language;
        protected global::System.Web.UI.WebControls.Label lbl_lang_Title;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddm_page_lang;
        protected global::System.Web.UI.WebControls.Button btn_select_language;
        protected global::System.Web.UI.WebControls.Panel pnl_master;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;
        protected global::Telerik.Web.UI.RadWindow rw_Dialog;
        protected global::System.Web.UI.UpdatePanel up_Alert;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Title;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Message;
        protected global::System.Web.UI.WebControls.Button btn_close_alert;
    }
}
