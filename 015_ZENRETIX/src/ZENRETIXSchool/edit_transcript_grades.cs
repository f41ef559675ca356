/*
 * Shows one year's transcript grade scale in a grid and, for permitted users, lets one grade row
 * be edited and saved back to the building's Transcript_Grades table. Page_Load fills the year
 * list and binds the grid; RowEditing, RowCancelingEdit and RowUpdating change the grid's
 * EditIndex and then rebind through LoadTranscriptGrades. Saving uses an optimistic concurrency
 * check on the formatted UpdateDate text. When the admin setting allows it, a save also calls the
 * grade routine for each existing school year from the session year up to 2026. edit_allowed is
 * kept in ViewState so the privilege checked on first load still applies on postbacks.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Data.SqlClient;

namespace ZENRETIXSchool {
	public partial class edit_transcript_grades : System.Web.UI.Page {
		#region [ properties ]
		/// <summary>
		/// Privilege flag held in ViewState so it survives postbacks; reads false until Page_Load
		/// assigns it.
		/// </summary>
		public bool edit_allowed {
			get {
				if (ViewState["edit_allowed"] == null) {
					return false;
				}
				else {
					return (bool)ViewState["edit_allowed"];
				}
			}
			set { ViewState["edit_allowed"] = value; }
		}
		#endregion [ properties ]

		#region [ events ]
		#region [ control ]
		/// <summary>
		/// All setup runs only on the first request; later postbacks keep the grid and list state
		/// and are handled by the grid and drop-down events.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e) {
			if (!this.Page.IsPostBack) {
				//Check to see if license on server is for district or building - if district, don't allow user to proceed
				if (Lic_Specs.LoggedIntoDistrict()) {
					pnl_notindistrict.Visible = false;
					pnl_indistrict.Visible = true;
					return;
				}
				else {
					pnl_notindistrict.Visible = true;
					pnl_indistrict.Visible = false;
				}
				// Privilege 3 decides whether rows may be edited; without it the read-only label
				// is shown.
				edit_allowed = CurrentUserSettings.GetCurrentUserPriv(3);
				if (edit_allowed == false) {
					lbl_Read_Only.Visible = true;
				}
				gv_transcript_grades.AutoGenerateEditButton = edit_allowed;

				LoadYears();
				// With no years in the table there is nothing to select, so the grid is left
				// unbound.
				if (ddl_years.Items.Count > 0) {
					LoadTranscriptGrades();
				}
			}
		}
		#endregion [ control ]

		#region [ data ]
		protected void LoadYears() {
			string table_name = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
			// Each distinct Year is shown as a span ending in that year, e.g. Year 2025 is listed
			// as "2024-2025".
			string command_text = "SELECT DISTINCT tc.Year, CAST(CONCAT(tc.Year-1,'-',tc.Year) AS CHAR) AS SchoolYear FROM " + table_name + " tc ORDER BY tc.Year DESC;";
			
			DataTable dt_years = TelmeLio.DataAccess.RunSqlQuerywithDataTable(command_text);
			ddl_years.DataTextField = "SchoolYear";
			ddl_years.DataValueField = "Year";
			ddl_years.DataSource = dt_years;
			ddl_years.DataBind();

			// The list value is the ending year, so the session year is shifted by one, e.g.
			// session 2024 selects "2025".
			string current_year = System.Convert.ToString(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
			ddl_years.SelectedValue = current_year;
			// Runs after Page_Load assigns edit_allowed, so the default current-year view opens
			// without an edit button; ddl_years_SelectedIndexChanged applies the same rule later.
			gv_transcript_grades.AutoGenerateEditButton = false;
		}

		protected void LoadTranscriptGrades() {
			string table_name = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
			// Converting through an integer makes sure only digits are placed in the WHERE clause;
			// a non-numeric value throws FormatException.
			string year = Convert.ToInt32(ddl_years.SelectedValue, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);

			string command_text = "SELECT Year";
			command_text += ", GradeNumber";
			command_text += ", GradeName";
			command_text += ", GradeValue";
			command_text += ", IsGradeInGPA";
			command_text += ", IsGradeInGCR";
			command_text += ", RaisedValue ";
			command_text += ", LoweredValue ";
			command_text += ", UpdateUsername ";
			// RowUpdating reads UpdateDate with this same format string and compares the text, so
			// both queries must keep matching formats.
			command_text += ", DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate";
			command_text += " FROM " + table_name + " WHERE Year=" + year + " ORDER BY GradeNumber ASC;";

			DataTable dt_report = TelmeLio.DataAccess.RunSqlQuerywithDataTable(command_text);
			gv_transcript_grades.DataSource = dt_report;
			gv_transcript_grades.DataBind();
		}
		#endregion [ data ]

		#region [ grid ]
		protected void gv_transcript_grades_RowEditing(object sender, GridViewEditEventArgs e) {
			//disable text boxes from changing, if line number = 1
			gv_transcript_grades.EditIndex = e.NewEditIndex;
			// Rebinding with the new EditIndex creates the edit template controls that are looked
			// up below.
			LoadTranscriptGrades();

			GridViewRow gr_view = gv_transcript_grades.Rows[gv_transcript_grades.EditIndex];

			int line_number = Convert.ToInt32(((TextBox)gr_view.FindControl("txt_line_number")).Text);
			TextBox txt_grade_name = (TextBox)gr_view.FindControl("txt_grade_name");
			TextBox txt_regular_value = (TextBox)gr_view.FindControl("txt_regular_value");
			TextBox txt_raised_value = (TextBox)gr_view.FindControl("txt_raised_value");
			TextBox txt_lowered_value = (TextBox)gr_view.FindControl("txt_lowered_value");
			CheckBox cb_cumulative_gpa = (CheckBox)gr_view.FindControl("cb_cumulative_gpa");
			CheckBox cb_graduate_credit = (CheckBox)gr_view.FindControl("cb_graduate_credit");

			//get checkbox data into check boxes instead of 0 or 1
			TextBox txt_cumulative_gpa = (TextBox)gr_view.FindControl("txt_cumulative_gpa");
			TextBox txt_graduate_credit = (TextBox)gr_view.FindControl("txt_graduate_credit");
			// The hidden text boxes hold the bound flag values; Convert.ToBoolean(string) accepts
			// "True" or "False" in any case.
			cb_cumulative_gpa.Checked = Convert.ToBoolean(txt_cumulative_gpa.Text);
			cb_graduate_credit.Checked = Convert.ToBoolean(txt_graduate_credit.Text);

			if (line_number == 1) {
				txt_regular_value.BorderStyle = BorderStyle.None;
				txt_regular_value.Enabled = false;
				txt_raised_value.BorderStyle = BorderStyle.None;
				txt_raised_value.Enabled = false;
				txt_lowered_value.BorderStyle = BorderStyle.None;
				txt_lowered_value.Enabled = false;
				cb_cumulative_gpa.Enabled = false;
				cb_graduate_credit.Enabled = false;
			}

			string txt_regular_idname = txt_regular_value.ClientID.ToString();
			string txt_raised_idname = txt_raised_value.ClientID.ToString();
			string txt_lowered_idname = txt_lowered_value.ClientID.ToString();

			// Each value box runs the client validateValue function on blur, passing its own
			// rendered ClientID.
			txt_regular_value.Attributes.Add("onblur", "return validateValue('" + txt_regular_idname + "');");
			txt_raised_value.Attributes.Add("onblur", "return validateValue('" + txt_raised_idname + "');");
			txt_lowered_value.Attributes.Add("onblur", "return validateValue('" + txt_lowered_idname + "');");

			//this makes sure the pencil is not in the focus because the grade name cursor should appear when editing
			txt_grade_name.Focus();
		}

		protected void gv_transcript_grades_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
			gv_transcript_grades.EditIndex = -1;
			LoadTranscriptGrades();
		}

		protected void gv_transcript_grades_RowUpdating(object sender, GridViewUpdateEventArgs e) {
			string updated_by = GalmeNia.Common_thread_safe.StringCleaner(((BririVio.CurrentUserSettings)System.Web.HttpContext.Current.Session["currUserObject"]).UserName);
			string table_name = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
			string table_admin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
			
			GridViewRow gr_view = gv_transcript_grades.Rows[e.RowIndex];
			int rowIndex = gr_view.RowIndex;
			// Reset to -1 on each save; it only receives a row index when the concurrency check
			// fails.
			this.hdn_concurrency.Value = "-1";

			int line_number = Convert.ToInt32(((TextBox)gr_view.FindControl("txt_line_number")).Text);
			string txt_grade = ((TextBox)gr_view.FindControl("txt_grade_name")).Text;
			double regular_value = Convert.ToDouble(((TextBox)gr_view.FindControl("txt_regular_value")).Text);
			double raised_value = Convert.ToDouble(((TextBox)gr_view.FindControl("txt_raised_value")).Text);
			double lowered_value = Convert.ToDouble(((TextBox)gr_view.FindControl("txt_lowered_value")).Text);

			bool cumulative_gpa = ((CheckBox)gr_view.FindControl("cb_cumulative_gpa")).Checked;
			bool graduate_credit = ((CheckBox)gr_view.FindControl("cb_graduate_credit")).Checked;
			string update_date = ((TextBox)gr_view.FindControl("txt_update_date")).Text;
			string year = Convert.ToInt32(ddl_years.SelectedValue, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);

			string checking_sql = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_name + " WHERE GradeNumber = " + line_number.ToString() + " AND YEAR = " + year + ";";
			DataTable checking_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(checking_sql);
			// Rows[0] assumes the grade row still exists for this year and grade number; an empty
			// result throws.
			string concurrency_check = checking_dt.Rows[0]["UpdateDate"].ToString();
			//update data in database
			if (update_date == concurrency_check) {
				string update_sql = "UPDATE " + table_name
					+ " SET GradeName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_grade) + "' "
					+ ", GradeValue = " + regular_value.ToString() + " "
					+ ", IsGradeInGCR = " + graduate_credit.ToString() + " "
					+ ", IsGradeInGPA = " + cumulative_gpa.ToString() + " "
					+ ", RaisedValue = " + raised_value.ToString() + " "
					+ ", LoweredValue = " + lowered_value.ToString() + " "
					+ ", UpdateUsername = '" + updated_by + "' "
					+ ", UpdateDate = NOW() "
					+ "WHERE GradeNumber = " + line_number.ToString() + " AND YEAR = " + year + ";";
				TelmeLio.DataAccess.RunNonQueryTransaction(update_sql);

				string sql_check = "SELECT IsEnableTransCumLink FROM " + table_admin + ";";
				DataTable dt_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_check);
				// The single admin row for the year and building decides whether a saved grade is
				// carried into the other years' data.
				bool enable_cum = Convert.ToBoolean(dt_check.Rows[0]["IsEnableTransCumLink"].ToString());

				if (enable_cum) {
					int schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
					string sql_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
					int lic_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
					long Lic_num0 = Lic_Specs.GetClientNumAsLong();
					int Round_GPA_X_places = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_num0);

					MySql.Data.MySqlClient.MySqlConnection mycon1 = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
					int max10SchoolYears = 0;
					int endYear = 0;
					// Both branches give the same range: start at the session school year and end
					// at 2026, e.g. 2023 gives four passes (2023 to 2026); a year after 2026 gives
					// no passes.
					if (2026 - schoolYear <= 5) {
						if (2026 == schoolYear) {
							max10SchoolYears = schoolYear;
							endYear = schoolYear;
						}
						else {
							max10SchoolYears = schoolYear;
							endYear = 2026;
						}
					}
					else {
                        max10SchoolYears = schoolYear;
                        endYear = 2026;
					}
					for (int i = max10SchoolYears; i <= endYear; i++) {
						if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i))) {
							// Builds a four-digit year pair, e.g. i = 2023 gives "2324" and i =
							// 2099 gives "9900".
							string year_string2 = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
							// Only years whose data exists are processed, and every call shares
							// the single connection created above.
							DorneNia.Grades.UseTranscriptDataAll(1, line_number.ToString(), year, i, Lic_num0, Round_GPA_X_places, lic_num, year_string2,mycon1);
						}
					}
				}
			}
			else {
				// The alert is written into the page, the conflicting row's index goes into
				// hdn_concurrency, and the grid is reloaded from the database without saving.
				ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
				this.hdn_concurrency.Value = rowIndex.ToString();
				gv_transcript_grades.EditIndex = -1;
				LoadTranscriptGrades();

				return;
			}
			// After a successful save the row leaves edit mode and the grid is rebound to show the
			// new values and update stamp.
			gv_transcript_grades.EditIndex = -1;
			LoadTranscriptGrades();
		}
		#endregion [ grid ]

		#region [ years ]
		protected void ddl_years_SelectedIndexChanged(object sender, System.EventArgs e) {
			string selected_year = ddl_years.SelectedValue;
			string current_year = System.Convert.ToString(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
			// The current school year, which is the default selection, stays read-only; other
			// years are editable only for users with the privilege.
			if (selected_year == current_year) {
				gv_transcript_grades.AutoGenerateEditButton = false;
			}
			else {
				gv_transcript_grades.AutoGenerateEditButton = edit_allowed;
			}
			LoadTranscriptGrades();
		}
		#endregion [ years ]
		#endregion [ events ]
	}
}
