public partial class immunization_iris_import
{
    protected progress Progress1;

    protected global::System.Web.UI.UpdatePanel update_panel_import_info;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_import;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_iowa_directions;

    protected global::System.Web.UI.WebControls.Label lbl_ia_info1;

    protected global::System.Web.UI.WebControls.Label lbl_ia_info2;

    protected global::System.Web.UI.WebControls.Label lbl_ia_info3;

    protected global::System.Web.UI.WebControls.Label lbl_ia_info4;

    protected global::System.Web.UI.WebControls.Label lbl_ia_info5;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_other_directions;

    protected global::System.Web.UI.WebControls.Label lbl_other_info1;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_import_buttons;

    protected global::System.Web.UI.WebControls.Label lbl_demographic_file;

    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

    protected global::System.Web.UI.WebControls.Label lbl_immunization_file;

    protected global::System.Web.UI.WebControls.FileUpload FileUpload2;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;

    protected global::System.Web.UI.WebControls.Button bn_summary_print;

    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;

    protected global::System.Web.UI.WebControls.Panel pnl_summary;

    protected global::System.Web.UI.UpdatePanel update_panel_summary;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Repeater rpt_summary;

    protected global::System.Web.UI.WebControls.Label lbl_unknown_students;

    protected global::System.Web.UI.WebControls.Repeater rpt_unknown_students;

    protected global::System.Web.UI.WebControls.Label lbl_unknown_vaccinations;

    protected global::System.Web.UI.WebControls.Repeater rpt_unknown_vaccinations;

    protected global::System.Web.UI.WebControls.Label lbl_multiple_vaccine_code_matches;

    protected global::System.Web.UI.WebControls.Repeater rpt_multiple_vaccine_code_matches;

    protected global::System.Web.UI.WebControls.Label lbl_unknown_iris_vaccinations_defs_in_zenretix;

    protected global::System.Web.UI.WebControls.Repeater rpt_unknown_iris_vaccinations_defs_in_zenretix;

    protected global::System.Web.UI.WebControls.Label lbl_combo_vaccine_conflicts;

    protected global::System.Web.UI.WebControls.Repeater rpt_combo_vaccine_conflicts;

    protected global::System.Web.UI.WebControls.Label lbl_created_records;

    protected global::System.Web.UI.WebControls.Repeater rpt_created_records;

    protected global::System.Web.UI.WebControls.Label lbl_records_updated;

    protected global::System.Web.UI.WebControls.Repeater rpt_records_updated;

    protected global::System.Web.UI.WebControls.Label lbl_errors;

    protected global::System.Web.UI.WebControls.Repeater rpt_errors;

    protected global::System.Web.UI.WebControls.Label lbl_duplicate_records;

    protected global::System.Web.UI.WebControls.Repeater rpt_duplicate_records;
}
