public partial class import_student_custom_fields
{
    protected global::System.Web.UI.UpdatePanel update_panel_custom_fields;

    protected global::System.Web.UI.WebControls.Label lbl_school_year_from;

    protected global::System.Web.UI.WebControls.Label lbl_school_year_from_data;

    protected global::System.Web.UI.WebControls.Label lbl_school_year_to;

    protected global::System.Web.UI.WebControls.Label lbl_school_year_to_data;

    protected global::System.Web.UI.WebControls.Label lbl_grade_from;

    protected global::System.Web.UI.WebControls.Label lbl_grade_from_data;

    protected global::System.Web.UI.WebControls.Label lbl_grade_to;

    protected global::System.Web.UI.WebControls.Label lbl_grade_to_data;

    protected global::System.Web.UI.WebControls.Label lbl_building_from;

    protected global::System.Web.UI.WebControls.DropDownList ddl_building_from;

    protected global::System.Web.UI.WebControls.Label lbl_building_to;

    protected global::System.Web.UI.WebControls.DropDownList ddl_building_to;

    protected global::System.Web.UI.WebControls.Label lbl_custom_fields_from;

    protected global::System.Web.UI.WebControls.ListBox lbox_custom_fields_from;

    protected global::System.Web.UI.WebControls.Label lbl_custom_fields_to;

    protected global::System.Web.UI.WebControls.ListBox lbox_custom_fields_to;

    protected global::System.Web.UI.WebControls.Button btn_import;
}
