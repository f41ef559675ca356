namespace Community_Message_Center
{
  public partial class Standard_User
  {
    protected global::javascript_functions IncJavaScriptFunctions;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl background_scrim;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl bellAlert;
    protected global::Material_UI_Controls.Material_Notification_Bell img_notificationBell;
    protected global::Telerik.Web.UI.RadToolTip rtt_alert;
    protected global::System.Web.UI.UpdatePanel update_pnl_notifications;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl notification_message_wrapper;
    protected global::System.Web.UI.WebControls.Label lbl_Notification_Message;
    protected global::System.Web.UI.WebControls.Panel pnl_notifications;
    protected global::Telerik.Web.UI.RadListView rlv_notifications;
    protected global::System.Web.UI.WebControls.ImageButton imgsetting;
    protected global::Telerik.Web.UI.RadWindow rw_settings;
    protected global::System.Web.UI.WebControls.Label lbl_settings_Title;
    protected global::System.Web.UI.WebControls.Label lbl_settings_message;
    protected global::System.Web.UI.WebControls.Image img_client;
    protected global::System.Web.UI.WebControls.Label lbl_ClientNum;
    protected global::System.Web.UI.WebControls.Label lbl_ClientNumData;
    protected global::System.Web.UI.WebControls.Image img_school;
    protected global::System.Web.UI.WebControls.Label lbl_schoolName;
    protected global::System.Web.UI.WebControls.Label lbl_schoolNameData;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor addressLink;
    protected global::System.Web.UI.WebControls.Image img_address;
    protected global::System.Web.UI.WebControls.Label lbl_schoolAddress;
    protected global::System.Web.UI.WebControls.Label lbl_schoolAddressData;
    protected global::System.Web.UI.WebControls.Label lbl_schoolAddressCSZ;
    protected global::System.Web.UI.WebControls.Image img_build_date;
    protected global::System.Web.UI.WebControls.Label lbl_buildDate;
    protected global::System.Web.UI.WebControls.Label lbl_BuildDateData;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl copyright_Div;
    protected global::System.Web.UI.WebControls.Label lbl_copyright;
    protected global::System.Web.UI.WebControls.Label lbl_copyright2;
    protected global::System.Web.UI.WebControls.ImageButton img_logout;
    protected global::Telerik.Web.UI.RadToolTip rtt_previous;
    protected global::System.Web.UI.WebControls.Label lbl_tooltip_logout;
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
