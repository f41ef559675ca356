/*
 * Edits discipline settings and sends the user to the state-specific page for editing student
 * discipline records. On the first request it loads saved preferences into the controls, picks the
 * edit link's target from the building's state and the session's school year, and shows only the
 * options that apply to that state. Later changes to the dropdown or either checkbox are saved at
 * once by their change handlers. Load and save must build the same year and key names, or saved
 * values will not be read back.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Sql;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using HtmlAgilityPack;
using System.Net.Mail;

public partial class Discipline_Settings : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		ScriptManager.GetCurrent(this.Page);

		// Runs only on the first request; on postbacks the controls keep their values through
		// ViewState, so reloading here would overwrite the user's change before the change handler
		// saves it.
		if (!Page.IsPostBack)
		{
			Load_Settings();

			var state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
			// A missing session value converts to 0, which fails every year check below.
			var schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

			switch (state)
			{
				case "IA":
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_IA.aspx";
					break;
				case "KS":
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_KS.aspx";
					break;
				case "MN":
					// Minnesota changes page by year: 2025 or later goes to the DIRS page, and
					// 2024 goes to the older MN page.
					if (schoolSpecsYear >= 2025)
						lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_MN_DIRS.aspx";
					else
						lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_MN.aspx";
					break;
				case "MO":
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_MO.aspx";
					break;
				case "NE":
					// Before 2022, Nebraska sets no URL here, so the link keeps whatever
					// PostBackUrl it already has.
					if (schoolSpecsYear >= 2022)
						lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_NE.aspx";
					break;
				case "WI":
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_WI.aspx";
					break;
				case "YY":
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_YY.aspx";
					break;
				// Any other state code, including an empty one, falls back to the Minnesota page.
				default:
					lb_discipline_edit_student.PostBackUrl = "~/Discipline_Edit_Student_Records_MN.aspx";
					break;
			}

			// The district-wide numbering option is shown only for NE and WI, and optional fields
			// only for MN.
			ph_auto_assigned_incident_numbers_unique_across_district.Visible = state == "NE" || state == "WI";
			ph_optional_fields.Visible = state == "MN";

		}
	}
	protected void Load_Settings()
	{
		LoadPastYearsDisciplineRecordViewSettings();
		Load_DisciplineEditStudentView_Prefs();
	}




	#region --------------------------------------------------------------------------- MAINTENANCE --------------------------------------------------------------------------
	protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
	{
		SavePastYearsDisciplineRecordViewSettings();
	}
	protected void cb_auto_assigned_incident_numbers_unique_across_district_CheckedChanged(object sender, EventArgs e)
	{
		Save_DisciplineSettings_Prefs();
	}
	protected void cb_optional_field_severity_CheckedChanged(object sender, EventArgs e)
	{
		Save_DisciplineSettings_Prefs();
	}

	#endregion

	#region --------------------------------------------------------------------------- METHODS --------------------------------------------------------------------------
	protected void LoadPastYearsDisciplineRecordViewSettings()
	{
		// The stored value, or the default "Current", must match one of the dropdown's items for
		// the selection to be set.
		ddl_past_year_view_options.SelectedValue = PrireTia.Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
	}
	protected void SavePastYearsDisciplineRecordViewSettings()
	{
		PrireTia.Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue.ToString());
	}
	protected void Load_DisciplineEditStudentView_Prefs()
	{
		// Uses the session year plus one; Save_DisciplineSettings_Prefs adds the same offset, so
		// both refer to the same stored year.
		int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
		MySqlConnection myConnectionDiscipline = new MySqlConnection(DataAccess.ConnectionString());

		string myDistrictKey = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

		cb_auto_assigned_incident_numbers_unique_across_district.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1, "DisciplineIncidentNumbersUniqueAcrossDistrict", "false", myConnectionDiscipline));
		// The severity key is scoped to the district by a three-digit prefix; for example,
		// district 7 gives "007Discipline_OptionalField_Severity".
		cb_optional_field_severity.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1, myDistrictKey.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", myConnectionDiscipline));

	}
	/// <summary>
	/// Writes both checkbox values whenever either one changes, using the same user name and
	/// timestamp for both.
	/// </summary>
	protected void Save_DisciplineSettings_Prefs()
	{
		int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
		// This requires a CurrentUserSettings object in session; the cast fails if it is missing.
		string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		DateTime now = DateTime.Now;
		string myDateTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(now.ToString());
		MySqlConnection myConnectionDiscipline = new MySqlConnection(DataAccess.ConnectionString());

		string myDistrictKey = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

		GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1, "DisciplineIncidentNumbersUniqueAcrossDistrict", cb_auto_assigned_incident_numbers_unique_across_district.Checked ? "true" : "false", myUserName, myDateTime, myConnectionDiscipline);
		GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1, myDistrictKey.PadLeft(3, '0') + "Discipline_OptionalField_Severity", cb_optional_field_severity.Checked ? "true" : "false", myUserName, myDateTime, myConnectionDiscipline);

	}


	#endregion



}
