namespace Community_Message_Center
{
    public partial class ZENRETIXFullPage_NoMenu
    {
        protected global::javascript_functions IncJavaScriptFunctions;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl background_scrim;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.HiddenField hdn_isNavAvailable;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Starting_Menu;
        protected global::ZENRETIX.material_header_info HeaderInfo2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl actionIcons;
        protected global::System.Web.UI.WebControls.ImageButton imgsearch;
        protected global::Telerik.Web.UI.RadWindow rw_search;
        protected global::Material_UI_Controls.Material_SearchBox txt_search;
        protected global::System.Web.UI.WebControls.ImageButton imgquestion;
        protected global::Telerik.Web.UI.RadToolTip rtt_help;
        protected global::System.Web.UI.WebControls.Image img_phone;
        protected global::System.Web.UI.WebControls.Label lbl_phone;
        protected global::System.Web.UI.WebControls.Label lbl_phoneNumber;
        protected global::System.Web.UI.WebControls.Image img_support;
        protected global::System.Web.UI.WebControls.Label lbl_remoteSupport0;
        protected global::System.Web.UI.WebControls.Label lbl_remoteSupport1;
        protected global::System.Web.UI.WebControls.Image img_email;
        protected global::System.Web.UI.WebControls.Label lbl_emailSupport;
        protected global::System.Web.UI.WebControls.Label lbl_email;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl bellAlert;
        protected global::Material_UI_Controls.Material_Notification_Bell img_notificationBell;
        protected global::Telerik.Web.UI.RadToolTip rtt_alert;
        protected global::System.Web.UI.UpdatePanel update_pnl_notifications;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl notification_message_wrapper;
        protected global::System.Web.UI.WebControls.Label lbl_Notification_Message;
        protected global::System.Web.UI.WebControls.Panel pnl_notifications;
        protected global::Telerik.Web.UI.RadListView rlv_notifications;
        protected global::System.Web.UI.WebControls.ImageButton imgsetting;
        protected global::Telerik.Web.UI.RadToolTip rtt_settings;
        protected global::System.Web.UI.WebControls.Image img_client;
        protected global::System.Web.UI.WebControls.Label lbl_ClientNum;
        protected global::System.Web.UI.WebControls.Label lbl_ClientNumData;
        protected global::System.Web.UI.WebControls.Image img_build_date;
        protected global::System.Web.UI.WebControls.Label lbl_buildDate;
        protected global::System.Web.UI.WebControls.Label lbl_BuildDateData;
        protected global::System.Web.UI.WebControls.Button btn_logout;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl nav_icon;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl NavigationMenu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl nav_Menues;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl leftSideBar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rightSideBar;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main_content;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;
        protected global::Telerik.Web.UI.RadWindow rw_Alert;
        protected global::System.Web.UI.UpdatePanel up_Alert;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Title;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Message;
        protected global::System.Web.UI.WebControls.Button btn_close_alert;
    }
}
