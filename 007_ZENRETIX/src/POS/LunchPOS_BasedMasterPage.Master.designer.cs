using App_Code;
using ZENRETIX;

namespace POS {
    public partial class ZENRETIXFullPage_NoMenu {
        protected global::System.Web.UI.WebControls.Literal docType;
        protected global::System.Web.UI.WebControls.Literal compatible;
        protected javascript_functions IncJavaScriptFunctions;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected ZENRETIX.material_header_info HeaderInfo2;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SiteMapDataSource SiteMapDataSource1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl NavigationMenu;
        protected global::System.Web.UI.WebControls.Panel pnl_master;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;
        protected global::Telerik.Web.UI.RadWindow rw_Alert;
        protected global::System.Web.UI.UpdatePanel up_Alert;
        protected global::System.Web.UI.WebControls.Label lbl_Alert_Message;
        protected global::System.Web.UI.WebControls.Button btn_close_alert;
    }
}
