namespace General_Store
{
    public partial class Child_Information
    {
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_my_account;
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_seperator_1;
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_order_history;
        protected global::System.Web.UI.WebControls.Image img_back_arrow;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Button btn_Add_child;
        protected global::System.Web.UI.UpdatePanel update_children;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_children;
        protected global::System.Web.UI.WebControls.Repeater rpt_Children;
        protected global::System.Web.UI.UpdatePanel up_no_data;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no_content;
        protected global::System.Web.UI.WebControls.Label lbl_no_content_Title;
        protected global::System.Web.UI.WebControls.Label lbl_no_content_Body;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_edit_popup;
        protected global::System.Web.UI.UpdatePanel up_edit_popup;
        protected global::System.Web.UI.WebControls.HiddenField hdn_AutoSequenceID;
        protected global::System.Web.UI.WebControls.ImageButton img_back;
        protected global::System.Web.UI.WebControls.Label lbl_fillerHeader;
        protected global::System.Web.UI.WebControls.Image img_closeedit;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_edit_content;
        protected global::System.Web.UI.WebControls.Label lbl_edit_title;
        protected global::System.Web.UI.WebControls.Label lbl_edit_body;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_firstName;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_lastName;
        protected global::ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_birthdate;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_gradeLevel_popup;
        protected global::System.Web.UI.WebControls.Button btn_save_child;
        protected global::System.Web.UI.WebControls.LinkButton btn_remove_family_member;
        protected global::System.Web.UI.WebControls.LinkButton btn_cancel_child;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_delete_confirm;
        protected global::System.Web.UI.WebControls.Image img_share_confirm;
        protected global::System.Web.UI.WebControls.Label lbl_delete_confirm_title;
        protected global::System.Web.UI.WebControls.Label lbl_delete_confirm_body;
        protected global::System.Web.UI.WebControls.Button btn_delete_member;
        protected global::System.Web.UI.WebControls.LinkButton btn_cancel_delete;
    }
}
