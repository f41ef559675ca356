/*
 * Lets an administrator pick one student by search list, state id or student ref number, send that
 * student's data to RalvoBex on a background worker, and then review and print the outcome.
 * Page_Load checks privilege and certification, loads the enabled RalvoBex integration row and, on
 * first load, hides the controls when any of its settings is empty. The lookup handlers keep the
 * state id, ref number, building number, name labels and the hidden state-reporting flag in step,
 * and EnableDisableUpdateButton derives the send button state from them. The send click stores a
 * worker in session, and worker_The_Task leaves summary and detail tables in session. Static page
 * methods report or cancel the worker's progress, and the post click binds those tables to
 * repeaters and keeps a ViewState dataset that btn_summary_print_Click prints.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static PrireTia.Common;
using static TelmeLio.DataAccess;
using static IxteZa.Reporting;
using static DalmeVia.Utilities;
using static NorleTro.Student;
using MySql.Data.MySqlClient;
using GarlaVik;
using System.Threading;
using static Lic_Specs;
/// <summary>
/// Admin page that sends one student, chosen by state id or student ref number, to RalvoBex on a
/// background worker. The page polls progress, can cancel, then shows a summary and detail report
/// that can be printed.
/// </summary>
public class MN_RalvoBex_UpdateStudent_Aligned : Page
{
	protected UpdatePanel up_Main;
	protected progress Progress1;
	protected HiddenField hdn_ralvobexReportingPreference;
	protected Panel pnl_precertification;
	protected Label Label3;
	protected Panel pnl_ralvobex_settings;
	protected Label lbl_ralvobex_settings_note;
	protected Panel pnl_controls;
	protected UpdatePanel update_panel_export_info;
	protected HiddenField hdn_profile;
	protected HiddenField hdn_ssepa_enabled;
	protected HiddenField hdn_sturefnum;
	protected HiddenField hdn_IsIncludeInStateReporting;
	protected Label lbl_send_student_note;
	protected Label lbl_RalvoBex_send_student;
	protected Button btn_RalvoBex_send_student;
	protected RadComboBox wc_students;
	protected Label lbl_state_id;
	protected TextBox txt_state_id;
	protected Label lbl_student_name_for_state_id;
	protected Label lbl_stu_ref_num;
	protected TextBox txt_stu_ref_num;
	protected TextBox txt_database_building_number;
	protected Label lbl_student_name_for_stuRefNum;
	protected CheckBox cb_include_attendance_events;
	protected CheckBox cb_do_deletes;
	protected Button btn_RalvoBex_send_student_bkg;
	protected Label lbl_Not_state_reportable;
	protected HiddenField hdn_check_progress;
	protected Panel pnl_ralvobex_events;
	protected Label lbl_ralvobex_events;
	protected Repeater rpt_ralvobex_events;
	protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
	protected UpdatePanel UpdatePanel1;
	protected Label lbl_reloadmessage;
	protected RadProgressBar rpb_progress;
	protected RadProgressBar rpb_progress2;
	protected RadButton rb_cancle;
	protected Button btn_RalvoBex_send_student_post_bkg;
	protected Panel pnl_summary;
	protected UpdatePanel update_panel_student;
	protected Button btn_summary_print;
	protected Button btn_summary_cancel;
	protected Panel pnl_summary_detail;
	protected Label lbl_summary;
	protected Repeater rpt_summary;
	protected Label lbl_details;
	protected Repeater rpt_details;
	/// <summary>
	/// Backed by ViewState under "StuRefNum", so it survives postbacks of this page only; the
	/// getter turns a missing entry into an empty string rather than null.
	/// </summary>
	public string pStuRefNum { get { string sRtn = (string)ViewState["StuRefNum"]; if (sRtn is not null) return sRtn; else return string.Empty; } set { ViewState["StuRefNum"] = value; } }
	/// <summary>
	/// Holds the PDF dataset built by btn_RalvoBex_send_student_bkg_post_Click between postbacks.
	/// It is null until that click runs and is set back to null by btn_cancel_summary_Click, and
	/// btn_summary_print_Click treats null as nothing to print.
	/// </summary>
	private DataSet ds_pdfData { get { return (DataSet)ViewState["ds_pdfData"]; } set { ViewState["ds_pdfData"] = value; } }

	/// <summary>
	/// Runs on every request: the certification panels, script manager settings and privilege check
	/// apply to postbacks too, while loading integration settings, students and attendance options
	/// happens only on the first GET.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// -- Check to see if the current district is state certified;
		short currSyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		pnl_precertification.Visible = !DalmeVia.Certification.IsRalsavioCertified(currSyear);
		pnl_controls.Visible = DalmeVia.Certification.IsRalsavioCertified(currSyear);
		var scriptManager = ScriptManager.GetCurrent(Page);
		// Print and summary-cancel are registered for full postbacks, so they are not sent as
		// partial UpdatePanel requests.
		scriptManager.RegisterPostBackControl(btn_summary_cancel);
		scriptManager.RegisterPostBackControl(btn_summary_print);
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// The timeout comes from the "RalvoBex_AsyncPostBackTimeout" preference, default "900",
		// and is read in seconds, so partial postbacks can wait that long; a non-numeric stored
		// value makes Convert.ToInt32 throw.
		int TimeoutInSecs = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", conn));
		scriptManager.AsyncPostBackTimeout = TimeoutInSecs;
		// Response.Redirect with only a URL ends the response, so a user without the administrator
		// option privilege never reaches the loading below.
		if (!CurrentUserSettings.GetCurrentUserPriv((int)PrireTia.Enums.Privs.AdministratorOPT))
			HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
		if (!Page.IsPostBack)
		{
			// -- Check to see if the current district is state certified;
			pnl_precertification.Visible = !DalmeVia.Certification.IsRalsavioCertified(currSyear);
			pnl_controls.Visible = DalmeVia.Certification.IsRalsavioCertified(currSyear);
			// Restores the last saved ref number and state id into the text boxes before the check
			// below looks for a restored state id.
			Load_RalvoBex_Prefs();
			if (txt_state_id.Text != "")
			{
				// With a restored state id, the name labels, the hidden state-reporting flag and
				// the building number are refilled so the send buttons reflect the saved student.
				SetStudentNameAndGradeFromStateId();
				SetStudentNameAndGradeFromStuRefNum();
				SetDatabaseBuildingNumberFromStateID();
			} // -- end if self looked up
			wc_students.Enabled = true;
			// (rg) Check to see if Ralvobex is enabled for the current school
			string YearXXYY = String.Format("{0:00}{1:00}", currSyear % 100, (currSyear + 1) % 100);
			// YearXXYY keeps the last two digits of the start year and the following year, so 2023
			// gives "2324" and 2099 gives "9900"; it selects the per-year Integrations table.
			var integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", YearXXYY);
			// Only enabled rows for the RalvoBex vendor id are returned; if more than one comes
			// back, only the first row's values are read below.
			DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTableName + $" WHERE IsEnabled=1 AND VendorID={(int)HelperFunctions.Vendor.RalvoBex};", conn);
			String uri = "", apiUrl = "", acl = "", sec = "", profile = "Public";
			var isSSEPA = false;
			if (dt.Rows.Count > 0)
			{
				apiUrl = dt.Rows[0]["ApiUrl"].ToString();
				uri = dt.Rows[0]["OauthUrl"].ToString();
				acl = dt.Rows[0]["ClientKey"].ToString();
				sec = dt.Rows[0]["ClientSecret"].ToString();
				// The result ends up in hdn_ssepa_enabled as "True" or "False", which the send
				// click reads back as text.
				isSSEPA = Convert.ToBoolean(dt.Rows[0]["IsSpecialEdEnabled"]);
			}
			// profile is always "Public" here, so only the four settings from the Integrations row
			// can fail this check. If no enabled RalvoBex row exists, all four stay empty, the
			// settings note is shown and the student list is never loaded.
			if (apiUrl == "" || uri == "" || acl == "" || sec == "" || profile == "")
			{
				lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
				pnl_ralvobex_settings.Visible = true;
				pnl_controls.Visible = false;
				// Returning here skips the student setup, the events list and the attendance
				// checkbox setup below.
				return;
			}
			pnl_controls.Visible = true;
			pnl_ralvobex_settings.Visible = false;
			hdn_profile.Value = profile;
			hdn_ssepa_enabled.Value = isSSEPA.ToString();
			// The combo's items are not bound here; they come from wc_student_ItemsRequested as
			// the user types.
			LoadStudents();
			// Clearing the selection and then calling EnableDisableUpdateButton leaves the send
			// buttons driven by the state id text and the hidden flag set earlier in this load.
			wc_students.SelectedIndex = -1;
			EnableDisableUpdateButton();
			wc_students.Focus();
			// Kept in a hidden field so later postbacks, the repeater item binding and printing
			// all use the level read now; with no stored preference it is "Summary".
			hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
			update_panel_export_info.Update();
			BindRalvoBexEvents(conn);
			// The year's building settings are scanned for two attendance setting names; each
			// matching row's Value is parsed as an integer, where 0 means disabled and any other
			// number means enabled.
			System.Data.DataTable dt_settings = ralvobex_zenretix.LoadBuildingSettingsCache(YearXXYY, conn);
			string expression = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
			DataRow[] foundRows_school = dt_settings.Select(expression);
			expression = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
			DataRow[] foundRows_section = dt_settings.Select(expression);
			bool showCheckBox = false;
			bool showTooltip = false;
			int school_enabled = 0;
			int school_disabled = 0;
			// A single enabled building in either setting is enough to show the attendance
			// checkbox.
			foreach (DataRow dr in foundRows_school)
			{
				if (Convert.ToBoolean(Convert.ToInt32(dr["Value"].ToString())))
				{
					showCheckBox = true;
					school_enabled += 1;
				}
				else
				{
					school_disabled += 1;
				}
			}

			// The tooltip appears only when buildings disagree within one setting: school
			// attendance values 1 and 0 give one enabled and one disabled, so the tooltip is set
			// even if every section attendance row is 0.
			if (school_disabled >= 1 && school_enabled >= 1)
			{
				showTooltip = true;
			}
			// The counters are reset so the section attendance rows are judged on their own, while
			// showCheckBox and showTooltip carry over from the school rows.
			school_enabled = 0;
			school_disabled = 0;
			foreach (DataRow dr in foundRows_section)
			{
				if (Convert.ToBoolean(Convert.ToInt32(dr["Value"].ToString())))
				{
					showCheckBox = true;
					school_enabled += 1;
				}
				else
				{
					school_disabled += 1;
				}
			}

			if (school_disabled >= 1 && school_enabled >= 1)
			{
				showTooltip = true;
			}
			// With no matching setting rows at all, both flags stay false, so the checkbox is
			// hidden and its tooltip empty.
			cb_include_attendance_events.Visible = showCheckBox;
			cb_include_attendance_events.ToolTip = showTooltip ? "Only Attendance for enabled schools will be updated" : "";
		}
	}
	/// <summary>
	/// Derives button state from the state id text box, the hidden IsIncludeInStateReporting value
	/// and the delete checkbox, so it must run after the lookups that refresh them.
	/// </summary>
	protected void EnableDisableUpdateButton()
	{
		var state_id = txt_state_id.Text;
		btn_RalvoBex_send_student.Enabled = state_id != "";
		// The background send needs a state id plus either a student flagged "True" for state
		// reporting or deletes checked; a state id with a "False" or empty flag and deletes
		// unchecked leaves it disabled.
		btn_RalvoBex_send_student_bkg.Enabled = (state_id != "" && hdn_IsIncludeInStateReporting.Value == "True") || (state_id != "" && cb_do_deletes.Checked);
		// Compared as text, so an empty flag left by a failed or empty lookup also shows the
		// not-reportable label.
		lbl_Not_state_reportable.Visible = hdn_IsIncludeInStateReporting.Value != "True";
	}
	/// <summary>
	/// With grade set to "All", the first case runs: it loads district-wide names when logged into
	/// the district, otherwise the building's names, and uses the grade "98" list when that is
	/// empty. It returns the first row's StudentID, or an empty string when no rows come back.
	/// </summary>
	protected string LoadStudents()
	{
		string grade = "All";
		DataTable dt = new();
		bool studentsActive = true;
		bool studentsInactive = true;
		bool studentsAll = true;
		switch (grade)
		{
			case "All":
				// -- Click on All button.
				studentsInactive = true;
				studentsAll = true;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				break;
			case "All Active":
				// -- Click on Active button.
				studentsInactive = true;
				studentsAll = false;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				if (dt.Rows.Count == 0)
				{
					studentsInactive = true;
					studentsAll = true;
					if (Lic_Specs.LoggedIntoDistrict())
					{
						dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, studentsInactive, studentsAll);
					}
					else
					{
						dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, studentsInactive, studentsAll);
					}
				}
				break;
			case "All Inactive":
				// -- Click on Inactive Button
				studentsInactive = false;
				studentsAll = true;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				if (dt.Rows.Count == 0)
				{
					studentsInactive = true;
					studentsAll = true;
					if (Lic_Specs.LoggedIntoDistrict())
					{
						dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, studentsInactive, studentsAll);
					}
					else
					{
						dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, studentsInactive, studentsAll);
					}
				}
				break;
			case "Adults":
				dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				break;
			default:
				studentsAll = true;
				dt = NorleTro.Student.LoadStudentNamesByGrade(grade, studentsActive);
				break;
		}
		update_panel_export_info.Update();
		if (dt.Rows.Count > 0)
		{
			return dt.Rows[0]["StudentID"].ToString();
		}
		return "";
	}
	/// <summary>
	/// Uses the same grade selection as the overload without parameters, but passes the limit and
	/// search expression to the district and building loaders and returns the whole table; the
	/// grade "98" fallback call is given neither.
	/// </summary>
	protected DataTable LoadStudents(string limit, string expression, string grade)
	{
		DataTable dt = new();
		bool studentsActive = true;
		bool studentsInactive = true;
		bool studentsAll = true;
		switch (grade)
		{
			case "All":
				// -- Click on All button.
				studentsInactive = true;
				studentsAll = true;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				break;
			// Unlike the overload without parameters, an empty result here gets no second load
			// with the inactive and all flags reset.
			case "All Active":
				// -- Click on Active button.
				studentsInactive = true;
				studentsAll = false;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				break;
			case "All Inactive":
				// -- Click on Inactive Button
				studentsInactive = false;
				studentsAll = true;
				if (Lic_Specs.LoggedIntoDistrict())
				{
					dt = NorleTro.Student.LoadStudentNamesDistrict(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				else
				{
					dt = NorleTro.Student.LoadStudentNamesBuilding(studentsActive, limit, expression, studentsInactive, studentsAll);
				}
				if (dt.Rows.Count == 0)
				{
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				break;
			case "Adults":
				dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				break;
			default:
				studentsAll = true;
				dt = NorleTro.Student.LoadStudentNamesByGrade(grade, studentsActive);
				break;
		}
		return dt;
	}
	/// <summary>
	/// Telerik calls this for load-on-demand as the user types; the typed text is cleaned and used
	/// as the search expression for the "All" list, capped by the LIMIT clause built from the
	/// Rows_of_students value.
	/// </summary>
	protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		// -- e.Text holds the text typed into the TextBox by the user 
		// -- check if any items exist with StartsWith condition using e.Text
		// -- If yes, then items are populated from the database in the ComboBox
		var limit = $"LIMIT {(Int16)Rows_of_students.FifyPlus}";
		var dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
		// -- "FullName", "StudentID" are column names from the table
		wc_students.DataTextField = "FullName";
		wc_students.DataValueField = "StudentID";
		wc_students.DataSource = dt;
		wc_students.DataBind();
	}
	/// <summary>
	/// Looks up the picked student's MN state id first. Only when one exists are the ref number,
	/// state id, labels and building number refreshed and saved as preferences; otherwise every
	/// field is cleared and an alert is shown.
	/// </summary>
	protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
	{
		var selectedStudent = wc_students.SelectedValue;
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var _YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		if (selectedStudent != "")
		{
			var stateId = DalmeVia.Utilities.GetStateIdFromStudentNum(selectedStudent, "MN");
			if (stateId != "")
			{
				// The ref number comes from the StudentID, and the state id text is then taken
				// from that ref number using the current building's state, not from the MN lookup
				// above.
				txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(selectedStudent);
				SetStudentNameAndGradeFromStuRefNum();
				string tState = Lic_Specs.CurrentBuildingSpecs().lic_State;
				txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(conn, txt_stu_ref_num.Text, _YearXXYY, tState);
				// This runs after the state id text is set, so the hidden state-reporting flag
				// matches the new student before EnableDisableUpdateButton reads it.
				SetStudentNameAndGradeFromStateId();
				SetDatabaseBuildingNumberFromStateID();
				// Saving happens only after both text boxes hold the new values, so a later first
				// load restores this student.
				Save_RalvoBex_Prefs();
				// Clearing the combo text readies it for the next search while the chosen student
				// stays in the text boxes.
				wc_students.Text = "";
				wc_students.Focus();
			}
			else
			{
				System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
				"<script language='javascript'>alert('No state id for this student.'); </script>", false);
				wc_students.Text = "";
				wc_students.SelectedIndex = -1;
				txt_state_id.Text = "";
				SetStudentNameAndGradeFromStateId();
				txt_stu_ref_num.Text = "";
				SetStudentNameAndGradeFromStuRefNum();
			}
		}
		else
		{
			wc_students.Focus();
		}
		// Runs on every path, so the buttons are disabled after the fields are cleared in the
		// no-state-id case.
		EnableDisableUpdateButton();
		wc_students.Focus();
		update_panel_export_info.Update();
	}
	/// <summary>
	/// A typed state id drives the rest: the name label and hidden flag come from it, then the ref
	/// number is looked up from it, and the building number and the second name label are derived
	/// from that ref number.
	/// </summary>
	protected void txt_state_id_text_changed(object sender, EventArgs e)
	{
		SetStudentNameAndGradeFromStateId();
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var _YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		string tState = Lic_Specs.CurrentBuildingSpecs().lic_State;
		txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(conn, txt_state_id.Text, tState, _YearXXYY);
		txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(conn, txt_stu_ref_num.Text, _YearXXYY);
		SetStudentNameAndGradeFromStuRefNum();
		// Must follow SetStudentNameAndGradeFromStateId, which set the hidden flag that this
		// reads.
		EnableDisableUpdateButton();
		update_panel_export_info.Update();
	}
	/// <summary>
	/// Returns the StuRefNum for the given StudentID from the current year's Students table. An
	/// empty or non-numeric input such as "12a" skips the query and gives an empty string, as does
	/// an id with no row.
	/// </summary>
	protected string GetStuRefNumFromStudentNumber(string stuNum)
	{
		var students_table = SqlTableDefinitions.GetAYearTablename("Students");
		string stuRefNum = "";
		if (stuNum != "" && long.TryParse(stuNum, out _))
		{
			using DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"Select s.StuRefNum 
                                                                        FROM {students_table} s 
                                                                        WHERE s.StudentID = {stuNum};");
			if (dt.Rows.Count > 0)
			{
				stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
			}
		}
		return stuRefNum;
	}
	/// <summary>
	/// The lookup key is whatever is in the ref number text box, so callers fill txt_stu_ref_num
	/// before calling this.
	/// </summary>
	protected void SetDatabaseBuildingNumberFromStateID()
	{
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var _YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(conn, txt_stu_ref_num.Text, _YearXXYY);
	}
	/// <summary>
	/// Fills the state-id name label and the hidden IsIncludeInStateReporting value. An empty text
	/// box or no matching row clears both, which disables the background send unless deletes are
	/// checked.
	/// </summary>
	protected void SetStudentNameAndGradeFromStateId()
	{
		var students_table = SqlTableDefinitions.GetAYearTablename("Students");
		// The state id text is escaped with MySqlHelper.EscapeString before it is put inside
		// quotes in the query.
		var sid = MySqlHelper.EscapeString(txt_state_id.Text);
		String fields = "";
		// getStateIDColumn returns the column to match on and fills fields with extra SQL that
		// goes after the FROM table, so the query text depends on both.
		string stateIDColumn = DalmeVia.Utilities.getStateIDColumn("MN", ref fields);
		if (sid != "")
		{
			using DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"Select 
                                                                        s.Grade 
                                                                        , s.LastName 
                                                                        , s.FirstName 
                                                                        , s.IsIncludeInStateReporting 
                                                                        FROM {students_table} s 
                                                                        {fields}
                                                                        WHERE {stateIDColumn} = '{sid}';");
			// When several rows match, the first row's name, grade and flag are used.
			if (dt.Rows.Count > 0)
			{
				lbl_student_name_for_state_id.Text = dt.Rows[0]["LastName"].ToString() + ", " +
				dt.Rows[0]["FirstName"].ToString() +
				"  Grade: " + dt.Rows[0]["Grade"].ToString();
				// The flag is stored as the string form of the column value, and
				// EnableDisableUpdateButton compares it with "True".
				hdn_IsIncludeInStateReporting.Value = dt.Rows[0]["IsIncludeInStateReporting"].ToString();
			}
			else
			{
				lbl_student_name_for_state_id.Text = "";
				hdn_IsIncludeInStateReporting.Value = "";
			}
		}
		else
		{
			lbl_student_name_for_state_id.Text = "";
			hdn_IsIncludeInStateReporting.Value = "";
		}
	}
	/// <summary>
	/// Works in the reverse order to the state id handler. The ref number label is filled first,
	/// then the state id is looked up from the ref number, and the state-id label and hidden flag
	/// are refreshed last so the flag follows the new student.
	/// </summary>
	protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
	{
		SetStudentNameAndGradeFromStuRefNum();
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var _YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		string tState = Lic_Specs.CurrentBuildingSpecs().lic_State;
		txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(conn, txt_stu_ref_num.Text, _YearXXYY, tState);
		txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(conn, txt_stu_ref_num.Text, _YearXXYY);
		SetStudentNameAndGradeFromStateId();
		EnableDisableUpdateButton();
		update_panel_export_info.Update();
	}
	/// <summary>
	/// The ref number must parse as a long before it is used in the query; anything else, or no
	/// matching row, clears the label.
	/// </summary>
	protected void SetStudentNameAndGradeFromStuRefNum()
	{
		var students_table = SqlTableDefinitions.GetAYearTablename("Students");
		var stu_ref_num = txt_stu_ref_num.Text;
		if (stu_ref_num != "" && long.TryParse(stu_ref_num, out _))
		{
			using DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"Select 
                                                                        s.Grade 
                                                                        , s.LastName 
                                                                        , s.FirstName 
                                                                        From {students_table} s 
                                                                        WHERE s.StuRefNum = {stu_ref_num};");
			if (dt.Rows.Count > 0)
			{
				lbl_student_name_for_stuRefNum.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() +
								"  Grade: " + dt.Rows[0]["Grade"].ToString();
			}
			else
			{
				lbl_student_name_for_stuRefNum.Text = "";
			}
		}
		else
		{
			lbl_student_name_for_stuRefNum.Text = "";
		}
	}
	/// <summary>
	/// Restores the text boxes from two preferences, each defaulting to an empty string; Page_Load
	/// calls it only on the first GET.
	/// </summary>
	protected void Load_RalvoBex_Prefs()
	{
		txt_stu_ref_num.Text = LoadPreference("RalvoBex_StuRefNum", "");
		txt_state_id.Text = LoadPreference("RalvoBex_Stateid", "");
	}
	/// <summary>
	/// Called after a student is picked from the combo, so the next first load of the page reopens
	/// that student.
	/// </summary>
	protected void Save_RalvoBex_Prefs()
	{
		SavePreference("RalvoBex_StuRefNum", txt_stu_ref_num.Text);
		SavePreference("RalvoBex_StateId", txt_state_id.Text);
	}
	/// <summary>
	/// Returns from the summary view to the send controls and drops the PDF data, so a print after
	/// this reports that nothing was found.
	/// </summary>
	protected void btn_cancel_summary_Click(object sender, EventArgs e)
	{
		pnl_controls.Visible = true;
		pnl_summary.Visible = false;
		ds_pdfData = null;
	}
	/// <summary>
	/// Static and given its connection and year, so it needs no page state; it returns 0 when the
	/// ref number has no row.
	/// </summary>
	public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
	{
		Int16 retVal = 0;
		var students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
		DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($@"SELECT s.StuRefNum 
                                                                        , s.DbBuildingNumber 
                                                                        FROM {students_table} s 
                                                                        WHERE s.StuRefNum={stuRefNum};", myConnection);
		if (dt.Rows.Count > 0)
		{
			retVal = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);
		}
		return retVal;
	}
	/// <summary>
	/// This overload runs the lookup on a new connection built from the configured connection
	/// string.
	/// </summary>
	public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
	{
		return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
	}
	/// <summary>
	/// Reads YearCapture from the first row that the query on the year- and building-specific
	/// SysInfo_SchoolData table returns, with no ordering applied; an empty table gives an empty
	/// string.
	/// </summary>
	public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
	{
		var sysInfo_SchoolData_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
		DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($@"SELECT s.LineNumber, 
                                                                                s.YearCapture 
                                                                                FROM {sysInfo_SchoolData_table} s;", myConnection);
		var retVal = "";
		if (dt.Rows.Count > 0)
		{
			retVal = Convert.ToString(dt.Rows[0]["YearCapture"]);
		}
		return retVal;
	}
	/// <summary>
	/// Scans every row and overwrites the result on each match, so the last matching row wins. For
	/// rows (1, A), (2, B), (2, C) and day_num "2" the result is "C"; no match returns an empty
	/// string.
	/// </summary>
	public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
	{
		string date = "";
		for (var i = 0; i < dt_days.Rows.Count; i++)
		{
			if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
			{
				date = dt_days.Rows[i]["DayDate"].ToString();

			}
		}
		return date;
	}
	protected void btn_RalvoBex_send_student_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Starts the send for the single state id in the text box. Session, user name and state are
	/// read here on the request thread and handed over as arguments, because the worker body reads
	/// them only from its argument array.
	/// </summary>
	protected void btn_RalvoBex_send_student_bkg_Click(object sender, EventArgs e)
	{
		var profile = hdn_profile.Value;
		var isSpecialEdEnabled = hdn_ssepa_enabled.Value;
		List<string> stateIds = new List<string>();
		stateIds.Add(txt_state_id.Text);
		var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		var UserName = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;
		string tState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
		CancellationTokenSource cts = new CancellationTokenSource();

		// Set up your background job
		var BkgWorker = new GarlaVik.BackgroundWorker_DoubleProgress_withCancel();

		BkgWorker.DoWork += new BackgroundWorker_DoubleProgress_withCancel.DoWorkEventHandlerCancelable(this.worker_The_Task);
		// Stored in session under "RalvoBexWorkerThread" so the static GetProgress and Cancel page
		// methods can find this worker; a later send in the same session replaces it.
		Session["RalvoBexWorkerThread"] = BkgWorker;

		// Run the background job. Parameters passed in correspond to the ones used in do work
		BkgWorker.RunWorker(new object[] { "A", conn, currYear, HttpContext.Current.Session, UserName, tState, cb_do_deletes.Checked, cb_include_attendance_events.Checked, stateIds });
		// Set only after RunWorker has been called, with both bars starting from 0 on a scale of
		// 100.
		hdn_check_progress.Value = "1";
		rpb_progress.MaxValue = 100;
		rpb_progress.Value = 0;
		rpb_progress2.MaxValue = 100;
		rpb_progress2.Value = 0;
	}
	/// <summary>
	/// Runs on the background worker. It receives the session as argument 3 and leaves its results
	/// there under the keys that btn_RalvoBex_send_student_bkg_post_Click reads.
	/// </summary>
	protected void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref Object result, CancellationToken cancellationToken, params Object[] arguments)
	{
		// Parameters 

		String sendType = arguments[0].ToString();
		// The connection, session and user name are the objects captured on the request thread;
		// these casts fail if the argument order in the send click changes.
		var conn = (MySqlConnection)arguments[1];
		var currYear = (short)arguments[2];
		var session = (System.Web.SessionState.HttpSessionState)arguments[3];
		var UserName = (String)arguments[4];
		var tState = arguments[5].ToString();
		var YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		var do_deletes = Convert.ToBoolean(arguments[6]);
		var incl_attnd = Convert.ToBoolean(arguments[7]);
		List<string> stateIds = (List<string>)arguments[8];
		// -- Building Summary Table
		DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
		// -- Detail Table
		DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
		// -- Add School Name to summary
		var summary_row = dt_summary.NewRow();
		// The summary table starts with four rows in the ERROR column: a title, a blank, the
		// joined state ids and another blank. With one id "123", the third row reads "State Ids:
		// 123".
		summary_row["ERROR"] = "RalvoBex Send Students";
		dt_summary.Rows.Add(summary_row);
		summary_row = dt_summary.NewRow();
		summary_row["ERROR"] = "";
		dt_summary.Rows.Add(summary_row);
		summary_row = dt_summary.NewRow();
		summary_row["ERROR"] = $"State Ids: {string.Join(",", stateIds)}";
		dt_summary.Rows.Add(summary_row);
		summary_row = dt_summary.NewRow();
		summary_row["ERROR"] = "";
		dt_summary.Rows.Add(summary_row);
		// -- Now send the students
		ralvobex_mn_2324_aligned.SyncAllStudents(conn, YearXXYY, sendType, do_deletes, incl_attnd, true, ref dt_details, ref dt_summary, ref progress, ref progressmsg, ref progress2, UserName, cancellationToken, stateIds, -1);
		// btn_RalvoBex_send_student_bkg_post_Click reads these two keys. Until this line runs, they
		// hold the tables from an earlier send, or nothing.
		session["ralvobex_UpdateStudent_dt_summary"] = dt_summary;
		// Both tables went to SyncAllStudents by ref, so the objects stored under these keys are
		// whatever that call left in the variables.
		session["ralvobex_UpdateStudent_dt_detail"] = dt_details;
	}

	/// <summary>
	/// Page method called from the page's script. It returns a snapshot of the session worker's
	/// progress, message and second progress, and relies on a worker stored by the send click in
	/// this session.
	/// </summary>
	[WebMethod]
	public static DoubleProgress GetProgress()
	{
		var processWorker = (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];
		return new DoubleProgress { progress = processWorker.Progress, progressmsg = processWorker.ProgressMsg, progress2 = processWorker.Progress2 };
	}
	/// <summary>
	/// Asks the session's worker to cancel and returns the progress read right after that request,
	/// not after the work has stopped.
	/// </summary>
	[WebMethod]
	public static DoubleProgress Cancel()
	{
		var processWorker = (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];
		processWorker.CancelWorker();
		return new DoubleProgress { progress = processWorker.Progress, progressmsg = processWorker.ProgressMsg, progress2 = processWorker.Progress2 };
	}
	/// <summary>
	/// Public-field shape returned by both page methods and serialized for the page's script.
	/// </summary>
	public class DoubleProgress
	{
		public int progress;
		public string progressmsg;
		public int progress2;

	}
	/// <summary>
	/// Rebinds the events repeater for the session's currentSQLYear with the always-true condition
	/// " 1=1 " and the fixed arguments 0 and 1000, then refreshes the export panel.
	/// </summary>
	protected void BindRalvoBexEvents(MySqlConnection myConnection)
	{
		var currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, currentSQLYear, " 1=1 ", 0, 1000);
		rpt_ralvobex_events.DataBind();
		update_panel_export_info.Update();
	}
	/// <summary>
	/// Shows the results once the worker has finished. It takes the tables the worker left in
	/// session, shapes them with ProcessDetailTableForReporting for the detail level in the hidden
	/// field, keeps the PDF dataset in ViewState and switches to the summary panel.
	/// </summary>
	protected void btn_RalvoBex_send_student_bkg_post_Click(object sender, EventArgs e)
	{
		var profile = hdn_profile.Value;
		DataSet ds_errorsForPdf = new DataSet();
		DataTable dt_summary = (DataTable)HttpContext.Current.Session["ralvobex_UpdateStudent_dt_summary"];
		DataTable dt_detail = (DataTable)HttpContext.Current.Session["ralvobex_UpdateStudent_dt_detail"];
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		var YearXXYY = String.Format("{0:00}{1:00}", currYear % 100, (currYear + 1) % 100);
		MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// The report title uses the state-id name label as it stands now, so changing the student
		// before this click changes the title; the tables and dataset are passed by ref and are
		// bound and stored after the call.
		IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "ADVISER Update Student- Student: " + lbl_student_name_for_state_id.Text, ref dt_detail, ref dt_summary, ref ds_errorsForPdf, YearXXYY, "Send");
		ds_pdfData = ds_errorsForPdf;
		rpt_summary.DataSource = dt_summary;
		rpt_summary.DataBind();
		rpt_details.DataSource = dt_detail;
		rpt_details.DataBind();
		pnl_controls.Visible = false;
		pnl_summary.Visible = true;
		// Both update panels are refreshed after rebinding so the panel switch and the new lists
		// appear in a partial postback.
		BindRalvoBexEvents(myConnection);
		update_panel_student.Update();
		up_Main.Update();
	}
	/// <summary>
	/// These three columns are shown only when the level is exactly "Detail"; "Summary" or any
	/// other value hides them. Each item is expected to contain all three controls.
	/// </summary>
	protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
	{
		// Get the label (or whatever control you want to set visibility)
		e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
		e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
	}
	/// <summary>
	/// Items whose IsIncludeInStateReporting is false stay in the list but cannot be selected, so
	/// the bound table must include that column.
	/// </summary>
	protected void wc_students_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
	{
		DataRowView drv = e.Item.DataItem as DataRowView;
		e.Item.Enabled = Convert.ToBoolean(drv["IsIncludeInStateReporting"]);
	}
	/// <summary>
	/// Prints from the ViewState dataset rather than from session, so it prints the results last
	/// processed on this page.
	/// </summary>
	protected void btn_summary_print_Click(object sender, EventArgs e)
	{
		Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// A null dataset, as after cancel or before any results, or a dataset with no tables stops
		// here with an alert.
		if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
		{
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this,
					typeof(Page),
					"NoDataToPrint",
					"<script language='javascript'>alert('No data found to print'); </script>",
					false);
			return;
		}
		var printFileName = "ADVISER_Update_Student_";
		// The detail level chooses the PDF, and "Detail_Report" or "Summary_Report" is appended to
		// the file name. Both use the name of the building at index 0 and the current text of the
		// summary and detail labels.
		if (hdn_ralvobexReportingPreference.Value == "Detail")
		{
			IxteZa.Reporting.PrintDetailPDF(
				ds_pdfData,
				lbl_summary.Text,
				lbl_details.Text,
				GetABuildingSpecsByIndex(0).lic_Name,
				currYear,
				printFileName + "Detail_Report");
		}
		else if (hdn_ralvobexReportingPreference.Value == "Summary")
		{
			IxteZa.Reporting.PrintSummaryPDF(
				ds_pdfData,
				lbl_summary.Text,
				lbl_details.Text,
				GetABuildingSpecsByIndex(0).lic_Name,
				currYear,
				printFileName + "Summary_Report");
		}
		else
		{
			// Any other level, including an empty preference, prints nothing and asks for the
			// detail level to be set.
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this,
					typeof(Page),
					"NoDetailLevelSet",
					"<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>",
					false);
			return;
		}
	}

	/// <summary>
	/// Checking deletes forces attendance events on and locks that checkbox read-only, so the send
	/// click passes true for both. Unchecking deletes also unchecks attendance and unlocks it.
	/// </summary>
	protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
	{
		var Checked = (sender as CheckBox).Checked;
		if (Checked)
		{
			cb_include_attendance_events.Checked = Checked;
			cb_include_attendance_events.Enabled = false;
			cb_include_attendance_events.CssClass = "checkbox_readonly";
			update_panel_export_info.Update();
		}
		else
		{
			cb_include_attendance_events.Checked = Checked;
			cb_include_attendance_events.Enabled = true;
			cb_include_attendance_events.CssClass = "checkbox";
			update_panel_export_info.Update();
		}
		
	}
}
