namespace ZENRETIX.General_Store.Store_Settings
{
    public partial class general_store_settings_status
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.UpdatePanel up_settings;
        protected global::System.Web.UI.WebControls.Panel pnl_preview_store;
        protected global::System.Web.UI.WebControls.Button btn_preview_store;
        protected global::System.Web.UI.WebControls.Panel pnlStoreAccess;
        protected global::System.Web.UI.WebControls.Label lbl_StoreVisibility;
        protected global::System.Web.UI.WebControls.Label lbl_StoreVisibilityDescription;
        protected global::ZENRETIX.Material_UI_Controls.Material_Switch sw_allow_entry;
        protected global::System.Web.UI.WebControls.Label lbl_status_indicator;
        protected global::System.Web.UI.WebControls.Panel pnl_validation_failed;
        protected global::System.Web.UI.WebControls.Label lbl_validationTitle;
        protected global::System.Web.UI.WebControls.Label lbl_validationBody;
        protected global::System.Web.UI.WebControls.Panel pnl_Branding_failed;
        protected global::System.Web.UI.WebControls.Label lbl_Branding_and_identity;
        protected global::System.Web.UI.WebControls.Panel pnl_TaskStoreName;
        protected global::System.Web.UI.WebControls.Label lblStoreNameStatus;
        protected global::System.Web.UI.WebControls.Label lblStoreName;
        protected global::System.Web.UI.WebControls.HyperLink lnkStoreName;
        protected global::System.Web.UI.WebControls.Panel pnl_TaskDistrictLogo;
        protected global::System.Web.UI.WebControls.Label lblDistrictLogoStatus;
        protected global::System.Web.UI.WebControls.Label lblDistrictLogo;
        protected global::System.Web.UI.WebControls.HyperLink lnkDistrictLogo;
        protected global::System.Web.UI.WebControls.Panel pnl_TaskFaqs;
        protected global::System.Web.UI.WebControls.Label lblFaqStatus;
        protected global::System.Web.UI.WebControls.Label lblFaq;
        protected global::System.Web.UI.WebControls.HyperLink lnkFaqs;
        protected global::System.Web.UI.WebControls.Panel pnl_ContactInfo_failed;
        protected global::System.Web.UI.WebControls.Label lbl_contact_info;
        protected global::System.Web.UI.WebControls.Panel pnl_TaskStoreContact;
        protected global::System.Web.UI.WebControls.Label lblStoreContactStatus;
        protected global::System.Web.UI.WebControls.Label lblStoreContact;
        protected global::System.Web.UI.WebControls.HyperLink lnkStoreContact;
        protected global::System.Web.UI.WebControls.Panel pnl_Onlinepayments_failed;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Panel pnl_onlinePayments;
        protected global::System.Web.UI.WebControls.Label lbl_OnlinePaymentStatus;
        protected global::System.Web.UI.WebControls.Label lbl_OnlinePayment;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Panel pnlStoreWebAddress;
        protected global::System.Web.UI.WebControls.Label lbl_GeneralStoreWebsite;
        protected global::System.Web.UI.WebControls.Label lbl_GeneralStoreWebsiteDescription;
        protected global::System.Web.UI.WebControls.TextBox txt_GeneralStoreWebsite;
        protected global::System.Web.UI.WebControls.LinkButton lb_GeneralStoreWebsite;
        protected global::System.Web.UI.WebControls.Button btn_copyGeneralStoreWebsiteButton;
    }
}
