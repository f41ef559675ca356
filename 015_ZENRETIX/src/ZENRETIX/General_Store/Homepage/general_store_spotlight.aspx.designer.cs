namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_spotlight
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_image;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_description;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_newPhoto;
        protected global::System.Web.UI.WebControls.Label lbl_CurrentPhoto;
        protected global::Telerik.Web.UI.RadBinaryImage img_category_image;
        protected global::System.Web.UI.WebControls.Label lbl_UploadANewPhoto;
        protected global::System.Web.UI.WebControls.Label lbl_UploadANewPhotoInstructions;
        protected global::Telerik.Web.UI.RadAsyncUpload radUpload_home_page_image;
        protected global::System.Web.UI.WebControls.Label lbl_fileLimit;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_title_description;
        protected global::System.Web.UI.WebControls.TextBox txt_home_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_nameCharLeft0;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_button_title;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_button_title_description;
        protected global::System.Web.UI.WebControls.TextBox txt_home_page_button_text;
        protected global::System.Web.UI.WebControls.Label lbl_nameCharLeft1;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_shop_now_url_title;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_shop_now_url_description;
        protected global::System.Web.UI.WebControls.DropDownList ddl_home_page_shop_now_url;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_shop_now_alignment;
        protected global::System.Web.UI.WebControls.Label lbl_home_page_shop_now_alignment_description;
        protected global::System.Web.UI.WebControls.DropDownList ddl_home_page_shop_now_alignment;
        protected global::System.Web.UI.WebControls.Button btn_save_home_page_phaseone;
    }
}
