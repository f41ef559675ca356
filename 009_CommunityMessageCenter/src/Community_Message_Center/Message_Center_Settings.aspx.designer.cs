namespace Community_Message_Center
{
    public partial class Message_Center_Settings
    {
        protected global::System.Web.UI.WebControls.Panel pnl_main;
        protected global::System.Web.UI.UpdatePanel udp_main;
        protected global::System.Web.UI.WebControls.Label lbl_dev_override;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_Phone;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_AccessCode;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_Default_Voice;
        protected global::System.Web.UI.WebControls.Panel pnl_adminSettings;
        protected global::System.Web.UI.WebControls.CheckBox cb_enabled;
        protected global::System.Web.UI.WebControls.CheckBox cb_isStandaloneCM;
        protected global::System.Web.UI.WebControls.CheckBox cb_IsMultiLanguage;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_AccountId;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_AuthToken;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_TextToVoiceBinID;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_RecordingBinID;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_AppUrl;
        protected global::System.Web.UI.WebControls.Button btn_Save;
        protected global::System.Web.UI.WebControls.Button btn_unlock;
        protected global::Telerik.Web.UI.RadWindow rw_unlock;
        protected global::System.Web.UI.UpdatePanel up_unlock;
        protected global::System.Web.UI.WebControls.Label lbl_unlock_head;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_unlock_password;
        protected global::System.Web.UI.WebControls.Label lbl_clientNum;
        protected global::System.Web.UI.WebControls.Button btn_cancelUnlock;
        protected global::System.Web.UI.WebControls.Button btn_unloack;
        protected global::System.Web.UI.WebControls.Panel pnl_CallerID;
        protected global::System.Web.UI.WebControls.Label lbl_CallerIDSettings;
        protected global::System.Web.UI.UpdatePanel udp_callerID;
        protected global::System.Web.UI.WebControls.Panel pnl_addViewCallerID;
        protected global::System.Web.UI.WebControls.Button btn_new_CallerID;
        protected global::System.Web.UI.WebControls.Button btn_removeCallerID;
        protected global::System.Web.UI.WebControls.Label lbl_CurrentCallerID;
        protected global::System.Web.UI.WebControls.Label lbl_CallerStatus;
        protected global::System.Web.UI.WebControls.Panel pnl_verifyNumber;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_verifyNumber;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_verify_Extention;
        protected global::System.Web.UI.WebControls.Button btn_verifyNumber;
        protected global::System.Web.UI.WebControls.Panel pnl_verifyCode;
        protected global::System.Web.UI.WebControls.Label lbl_verificationLabel;
        protected global::System.Web.UI.WebControls.Label lbl_verification_Code;
        protected global::System.Web.UI.WebControls.Label lbl_verificationDone;
        protected global::System.Web.UI.WebControls.Button btn_Verify;
        protected global::System.Web.UI.WebControls.Label lbl_BuildingCallerIDSettings;
        protected global::System.Web.UI.WebControls.Panel pnl_BuildingCallerID;
        protected global::System.Web.UI.UpdatePanel update_panel_callerID;
        protected global::System.Web.UI.WebControls.GridView gv_buildingCallerID;
        protected global::System.Web.UI.WebControls.Panel pnl_SMSImage;
        protected global::System.Web.UI.UpdatePanel up_smsImage;
        protected global::System.Web.UI.WebControls.Label lbl_LongSMS;
        protected global::System.Web.UI.WebControls.Label lbl_Example;
        protected global::System.Web.UI.WebControls.Label lbl_Message;
        protected global::System.Web.UI.HtmlControls.HtmlIframe MyIframe;
        protected global::System.Web.UI.WebControls.Button btn_change_logo;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_logo;
        protected global::System.Web.UI.WebControls.Label lbl_chooseLogo;
        protected global::System.Web.UI.WebControls.Label lbl_Best;
        protected global::Telerik.Web.UI.RadAsyncUpload radUpload;
        protected global::System.Web.UI.WebControls.Button btn_no_Logo;
        protected global::System.Web.UI.WebControls.Button btn_cancel_Logo_select;
        protected global::System.Web.UI.WebControls.Button btn_redraw_Logo;
    }
}
