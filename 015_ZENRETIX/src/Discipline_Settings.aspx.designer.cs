public partial class Discipline_Settings
{
	protected global::System.Web.UI.WebControls.Panel pnl_main;
	protected global::System.Web.UI.UpdatePanel udp_main;
	protected global::System.Web.UI.WebControls.Label lbl_past_year_view_options;
	protected global::System.Web.UI.WebControls.DropDownList ddl_past_year_view_options;
	protected global::System.Web.UI.WebControls.PlaceHolder ph_auto_assigned_incident_numbers_unique_across_district;
	protected global::System.Web.UI.WebControls.Label Label1;
	protected global::System.Web.UI.WebControls.CheckBox cb_auto_assigned_incident_numbers_unique_across_district;
	protected global::System.Web.UI.WebControls.PlaceHolder ph_optional_fields;
	protected global::System.Web.UI.WebControls.Label lbl_optional_field_severity;
	protected global::System.Web.UI.WebControls.CheckBox cb_optional_field_severity;
	protected global::System.Web.UI.WebControls.LinkButton lb_discipline_edit_student;
}
