namespace ZENRETIX.Utilities
{
    public partial class zenretix_internal_student_transfer
    {
        protected global::System.Web.UI.WebControls.PlaceHolder ph_district;
        protected global::System.Web.UI.WebControls.Label lbl_switch_buildings;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_non_district;
        protected global::System.Web.UI.WebControls.Panel pnl_action;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_import_export;
        protected global::System.Web.UI.WebControls.Panel pnl_student_export;
        protected global::System.Web.UI.WebControls.Label lbl_instructions;
        protected global::System.Web.UI.WebControls.Label lbl_student_select;
        protected global::System.Web.UI.WebControls.Label lbl_find;
        protected global::Telerik.Web.UI.RadComboBox wc_students;
        protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
        protected global::System.Web.UI.WebControls.Label lbl_included;
        protected global::System.Web.UI.WebControls.Label lbl_student_dem;
        protected global::System.Web.UI.WebControls.Label lbl_student_contact;
        protected global::System.Web.UI.WebControls.Label lbl_student_trans;
        protected global::System.Web.UI.WebControls.Label lbl_student_imm;
        protected global::System.Web.UI.WebControls.Label lbl_student_health;
        protected global::System.Web.UI.WebControls.Label lbl_student_act;
        protected global::System.Web.UI.WebControls.Panel pnl_includes;
        protected global::System.Web.UI.WebControls.CheckBoxList cb_list_optional_include;
        protected global::System.Web.UI.WebControls.Button btn_execute_transfer;
        protected global::System.Web.UI.WebControls.Panel pnl_student_import;
        protected global::System.Web.UI.WebControls.Label lbl_import_instructions;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_student_exists;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_existing_student;
        protected global::System.Web.UI.WebControls.Label lbl_existing_student;
        protected global::System.Web.UI.WebControls.Label lbl_find_existing;
        protected global::Telerik.Web.UI.RadComboBox wc_existing;
        protected global::System.Web.UI.WebControls.ListBox lbox_existing_student;
        protected global::System.Web.UI.WebControls.Label lbl_import;
        protected global::System.Web.UI.WebControls.FileUpload fu_import;
        protected global::System.Web.UI.WebControls.Button btn_execute_import;
        protected global::System.Web.UI.UpdatePanel up_controls;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.Button btn_finished;
        protected global::System.Web.UI.WebControls.Panel pnl_import_select;
        protected global::System.Web.UI.UpdatePanel update_panel_import;
        protected global::System.Web.UI.WebControls.Button btn_next;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_demographic;
        protected global::System.Web.UI.WebControls.Label lbl_demographic_success_fail;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_transcript;
        protected global::System.Web.UI.WebControls.Label lbl_transcript_success_fail;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_immunization;
        protected global::System.Web.UI.WebControls.Label lbl_immunization_success_fail;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_discipline;
        protected global::System.Web.UI.WebControls.Label lbl_discipline_success_fail;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_activity;
        protected global::System.Web.UI.WebControls.Label lbl_match_activity;
        protected global::System.Web.UI.WebControls.GridView gv_activities;
        protected global::System.Web.UI.WebControls.Button btn_import_activities;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_health_history;
        protected global::System.Web.UI.WebControls.Label lbl_activity_success_fail;
        protected global::System.Web.UI.WebControls.Label lbl_match_health;
        protected global::System.Web.UI.WebControls.GridView gv_health;
        protected global::System.Web.UI.WebControls.Button btn_import_health;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_finished;
        protected global::System.Web.UI.WebControls.Label lbl_finished;
        protected global::System.Web.UI.WebControls.GridView gv_finished;
    }
}
