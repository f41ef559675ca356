namespace ZENRETIX
{
    public partial class progress_dashboard
    {
        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
        protected global::System.Web.UI.WebControls.Label lbl_indistrict;
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
        protected global::ZENRETIX.progress ucProgress;
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnl_email;
        protected global::System.Web.UI.UpdatePanel up_email;
        protected global::AjaxControlToolkit.ModalPopupExtender mpe_email;
        protected global::System.Web.UI.WebControls.Button btn_dummy2;
        protected global::System.Web.UI.WebControls.HiddenField hdn_email_to;
        protected global::System.Web.UI.WebControls.Label lbl_parents;
        protected global::System.Web.UI.WebControls.Label lbl_parents_data;
        protected global::System.Web.UI.WebControls.Label lbl_reply_to_address;
        protected global::System.Web.UI.WebControls.TextBox txt_reply_to_address;
        protected global::System.Web.UI.WebControls.Label lbl_cc;
        protected global::System.Web.UI.WebControls.TextBox txt_cc;
        protected global::System.Web.UI.WebControls.Label lbl_bcc;
        protected global::System.Web.UI.WebControls.TextBox txt_bcc;
        protected global::System.Web.UI.WebControls.Label lbl_email_subject;
        protected global::System.Web.UI.WebControls.TextBox txt_email_subject;
        protected global::System.Web.UI.WebControls.Label lbl_email_attachments;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
        protected global::System.Web.UI.WebControls.Label lbl_email_message;
        protected global::System.Web.UI.WebControls.TextBox txt_email_body;
        protected global::System.Web.UI.WebControls.Button btn_send_email;
        protected global::System.Web.UI.WebControls.Button btn_close_email;
        protected global::System.Web.UI.UpdatePanel update_panel_search;
        protected global::System.Web.UI.WebControls.Label lbl_grades;
        protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
        protected global::System.Web.UI.WebControls.Label lbl_parent;
        protected global::System.Web.UI.WebControls.DropDownList ddl_parents;
        protected global::System.Web.UI.WebControls.Label lbl_students;
        protected global::System.Web.UI.WebControls.DropDownList ddl_students;
        protected global::System.Web.UI.WebControls.Label lbl_advisor;
        protected global::System.Web.UI.WebControls.DropDownList ddl_advisor;
        protected global::System.Web.UI.WebControls.Label lbl_balance;
        protected global::System.Web.UI.WebControls.DropDownList ddl_balance;
        protected global::System.Web.UI.WebControls.Label lbl_forms;
        protected global::System.Web.UI.WebControls.DropDownList ddl_forms;
        protected global::System.Web.UI.WebControls.Label lbl_reg;
        protected global::System.Web.UI.WebControls.DropDownList ddl_reg;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_random_parent;
        protected global::System.Web.UI.WebControls.Label lbl_find_parent;
        protected global::Telerik.Web.UI.RadComboBox wc_parent;
        protected global::System.Web.UI.WebControls.ListBox lbox_parent_sub;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_random_students;
        protected global::System.Web.UI.WebControls.Label lbl_find;
        protected global::Telerik.Web.UI.RadComboBox wc_students;
        protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
        protected global::System.Web.UI.WebControls.Button btn_reset;
        protected global::System.Web.UI.UpdatePanel update_panel_data;
        protected global::AjaxControlToolkit.TabContainer tab_container_all;
        protected global::AjaxControlToolkit.TabPanel tab_panel_parent;
        protected global::System.Web.UI.WebControls.Panel pnl_parent;
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected global::Telerik.Web.UI.RadGrid rg_registration_dashboard;
        protected global::System.Web.UI.UpdatePanel update_panel_links;
        protected global::System.Web.UI.WebControls.LinkButton lb_email_done;
        protected global::System.Web.UI.WebControls.LinkButton lb_email_not_done;
        protected global::System.Web.UI.WebControls.LinkButton lb_email_filtered_to;
    }
}
