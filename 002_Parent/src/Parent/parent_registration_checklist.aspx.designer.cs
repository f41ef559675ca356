namespace Parent
{
    public partial class parent_registration_checklist
    {
        protected global::System.Web.UI.UpdatePanel up_main;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_main_content;
        protected global::System.Web.UI.WebControls.Label lbl_parent_checklist;
        protected global::System.Web.UI.WebControls.Label lbl_items_to_do;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_registration;
        protected global::System.Web.UI.WebControls.CheckBox cb_registration_process;
        protected global::System.Web.UI.WebControls.Label lbl_registration_process;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_mn_ancestry;
        protected global::System.Web.UI.WebControls.CheckBox cb_mn_ancestry;
        protected global::System.Web.UI.WebControls.Label lbl_mn_ancestry_done;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_wi_ancestry;
        protected global::System.Web.UI.WebControls.CheckBox cb_wi_ancestry;
        protected global::System.Web.UI.WebControls.Label lbl_wi_ancestry;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_custom_fields;
        protected global::System.Web.UI.WebControls.CheckBox cb_custom_fields;
        protected global::System.Web.UI.WebControls.Label lbl_custom_field_done;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_health;
        protected global::System.Web.UI.WebControls.CheckBox cb_health_custom_fields;
        protected global::System.Web.UI.WebControls.Label lbl_health_field_done;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_digital_equity;
        protected global::System.Web.UI.WebControls.CheckBox cb_digital_equity;
        protected global::System.Web.UI.WebControls.Label lbl_digital_equity;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_signable_forms;
        protected global::System.Web.UI.WebControls.Label lbl_signable_form_explain;
        protected global::System.Web.UI.WebControls.CheckBox cb_parent_contact_forms;
        protected global::System.Web.UI.WebControls.Label lbl_sign_forms_done;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_payments;
        protected global::System.Web.UI.WebControls.Label lbl_payments_explain;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_lunch;
        protected global::System.Web.UI.WebControls.Label lbl_payment_lunch;
        protected global::System.Web.UI.WebControls.Label lbl_payment_lunch_balance;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_tuition_fees;
        protected global::System.Web.UI.WebControls.Label lbl_payment_tuition_fees;
        protected global::System.Web.UI.WebControls.Label lbl_payment_tuition_fees_balance;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_info_forms;
        protected global::System.Web.UI.WebControls.Label lbl_info_forms;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_downloadable_links;
        protected global::System.Web.UI.WebControls.Label lbl_info_forms_downloadable;
        protected global::System.Web.UI.WebControls.Label lbl_info_forms_downloadable_complete;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_free_reduced;
        protected global::System.Web.UI.WebControls.Label lbl_free_reduced;
        protected global::System.Web.UI.WebControls.Label lbl_free_reduced_link;
        protected global::System.Web.UI.WebControls.Label lbl_free_reduced_completed;
        protected global::System.Web.UI.WebControls.LinkButton btn_print_IA_information_letter;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_not_allowed;
        protected global::System.Web.UI.WebControls.Label lbl_not_allowed;
    }
}
