namespace NorleTroStaff
{
    public partial class Import_Course_Data_Any_Year
    {
        protected global::System.Web.UI.UpdatePanel update_panel_import_info;
        protected global::System.Web.UI.WebControls.Label lbl_message_1;
        protected global::System.Web.UI.WebControls.Label lbl_message_2;
        protected global::System.Web.UI.WebControls.Label lbl_message_3;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_method_radio;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_import_method;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_internal_years;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_any_year_note;
        protected global::System.Web.UI.WebControls.Label lbl_import_any_year_note;
        protected global::System.Web.UI.WebControls.Label lbl_source_year;
        protected global::System.Web.UI.WebControls.DropDownList ddl_source_year;
        protected global::System.Web.UI.WebControls.Label lbl_destination_year;
        protected global::System.Web.UI.WebControls.DropDownList ddl_destination_year;
        protected global::System.Web.UI.WebControls.Label lbl_prerun_check;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_method_mn_external;
        protected global::System.Web.UI.WebControls.Label lbl_mn_info1;
        protected global::System.Web.UI.WebControls.Label lbl_mn_info2;
        protected global::System.Web.UI.WebControls.Label lbl_mn_info3;
        protected global::System.Web.UI.WebControls.Label lbl_mn_info4;
        protected global::System.Web.UI.WebControls.Label lbl_mn_reason1;
        protected global::System.Web.UI.WebControls.Label lbl_mn_reason2;
        protected global::System.Web.UI.WebControls.Label lbl_mn_reason3;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_other_directions;
        protected global::System.Web.UI.WebControls.Label lbl_other_info1;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_directions;
        protected global::System.Web.UI.WebControls.Label lbl_cancel;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_external;
        protected global::System.Web.UI.WebControls.Label lbl_file_to_import;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button btn_import_external;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_import_internal;
        protected global::System.Web.UI.WebControls.Button btn_import_internal;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;
        protected global::System.Web.UI.WebControls.Button bn_summary_print;
        protected global::System.Web.UI.WebControls.Button bn_summary_cancel;
        protected global::System.Web.UI.WebControls.Panel pnl_summary;
        protected global::System.Web.UI.WebControls.Label lbl_summary;
        protected global::System.Web.UI.WebControls.Repeater rpt_summary;
        protected global::System.Web.UI.WebControls.Label lbl_summary_explanation_courses_and_sections;
        protected global::System.Web.UI.WebControls.Label lbl_unknown_tests;
        protected global::System.Web.UI.WebControls.Repeater rpt_unknown_tests;
        protected global::System.Web.UI.WebControls.Label lbl_updated_records;
        protected global::System.Web.UI.WebControls.Repeater rpt_updated_records;
        protected global::System.Web.UI.WebControls.Label lbl_course_mismatches;
        protected global::System.Web.UI.WebControls.Repeater rpt_course_mismatches;
        protected global::System.Web.UI.WebControls.Label lbl_updated_section_records;
        protected global::System.Web.UI.WebControls.Repeater rpt_updated_section_records;
        protected global::System.Web.UI.WebControls.Label lbl_course_section_mismatches;
        protected global::System.Web.UI.WebControls.Repeater rpt_course_section_mismatches;
        protected global::System.Web.UI.WebControls.Label lbl_update_errors;
        protected global::System.Web.UI.WebControls.Repeater rpt_update_errors;
    }
}
