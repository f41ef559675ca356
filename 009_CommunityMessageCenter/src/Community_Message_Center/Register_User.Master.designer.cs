namespace Community_Message_Center
{
    public partial class Register_User
    {
        protected global::javascript_functions IncJavaScriptFunctions;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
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
