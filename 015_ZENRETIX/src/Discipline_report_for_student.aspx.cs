/*
 * Builds a discipline report that selects students by a StudentID range, a hand-picked list, a
 * grade range or a homeroom range, with an optional date range, and then shows, exports, prints or
 * emails the matching discipline records. btn_search_Click turns the control values into SQL
 * fragments and runs GetStudentData and GetDisciplineData, plus GetAdvisorData in homeroom mode.
 * It links those tables with DataRelations and binds nested repeaters, whose ItemDataBound
 * handlers fill each lower level. btn_print_Click depends on that bound output:
 * CreateHtmlForTempTable renders the repeaters into per-student, per-contact HTML in a per-user
 * temp table, and GetStudentData reads it back. Each row is then emailed or written to a PDF page,
 * and the temp rows are deleted. btn_export_Click sends GetDataForExport rows to a shared CSV
 * helper through session values, while SqlNumber, SqlEscape and SqlGrade shape the user values
 * placed in the filters.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Data;
using System.Text;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Web;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Mime;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using ZENRETIXCache;
using BririVio;
using TelmeLio;
using TelveRen;
using NorleTro;
using Telerik.Web.UI;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;

public partial class Discipline_report_for_student : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// Registering the print and export buttons as postback controls makes them do full
		// postbacks even inside an update panel, which the file download responses they produce
		// need.
		ScriptManager _smCurrent = ScriptManager.GetCurrent(this.Page);
		_smCurrent.RegisterPostBackControl(btn_print);
		_smCurrent.RegisterPostBackControl(btn_export);

		// Setup runs only on the first request; later postbacks keep the state the controls
		// already hold.
		if (!this.IsPostBack)
		{
			// The setup below runs only when LoggedIntoDistrict returns false; otherwise the
			// in-district panel is shown and the method returns before any control setup.
			if (Lic_Specs.LoggedIntoDistrict() == false)
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
			}

			// Get Privilege Info
			CurrentUserSettings currUser = CurrentUserSettings.GetCurrentUserPriv( (Int16)PrivilegeMethods.eModules.Discipline );

			// Client IDs are used because the browser-side ListBoxFind call needs the rendered
			// element IDs, not the server control names.
			String findclientid = txt_find.ClientID.ToString();
			String studentlistbox = lbox_student_names.ClientID.ToString();

			// Each key press in the find box calls ListBoxFind in the browser with the find box
			// and student list IDs, so no postback happens while typing.
			txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + findclientid + "' , '" + studentlistbox + "');");
			// Grade mode is the default, and LoadSelect is called so the grade panel and both
			// grade lists are prepared for it.
			rbl_select.SelectedValue = "G";
			LoadSelect();

			// The default From date is one month before today, not the first of the month; both
			// dates are written as month/day/year without leading zeros, which is the text later
			// passed to ReformatDateForMySQL.
			DateTime firstOfMonth;
			DateTime today = DateTime.Now.Date;
			firstOfMonth = today.AddMonths(-1);
			string tempFrom = firstOfMonth.Month + "/" + firstOfMonth.Day + "/" + firstOfMonth.Year;
			string tempThrough = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
			txt_From_Date.Text = tempFrom;
			txt_To_Date.Text = tempThrough;

			// Email options stay disabled until a search finds rows; the reply-to box is filled
			// from the preference that btn_print_Click saves whenever it sends mail.
			cb_email.Enabled = false;
			cb_email.Checked = false;
			txt_reply_to.Enabled = false;
			txt_reply_to.CssClass = "textbox_readonly";
			txt_reply_to.Text = PrireTia.Common.LoadPreference("StudentDisciplineRept_ReplyTo", "");
			txt_cc.Enabled = false;
			txt_cc.CssClass = "textbox_readonly";
			txt_cc.Text = "";
			txt_bcc.Enabled = false;
			txt_bcc.CssClass = "textbox_readonly";
			txt_bcc.Text = "";

			// Printing needs the HTML of a bound report, so it stays off until btn_search_Click
			// returns rows.
			btn_print.Enabled = false;
		}
	}

	/// <summary>
	/// Fills the pick list used in list mode with the current building's students who have both
	/// names, each valued by StudentID, which is the column the list-mode filter matches on.
	/// </summary>
	protected void LoadStudents()
	{
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		DataTable sqlTable = new DataTable();
		// The building number is joined into the query text; sorting on LastName with apostrophes
		// removed keeps a name containing an apostrophe beside the same letters without one.
		sqlTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID , StuRefNum , LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName FROM "
																	+ studentstable + " WHERE LastName <> '' AND FirstName <> '' AND DbBuildingNumber = "
																	+ Lic_Specs.CurrentBuildingSpecs().lic_Number + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
		lbox_student_names.DataTextField = "FullName";
		lbox_student_names.DataValueField = "StudentID";
		lbox_student_names.DataSource = sqlTable;
		lbox_student_names.DataBind();
	}

	/// <summary>
	/// Binds both grade dropdowns to one grade table and sets the widest range, the first entry as
	/// From and the last as To; their GradeNumber values later go through SqlGrade.
	/// </summary>
	protected void LoadGrades()
	{
		DataTable sqlTable = new DataTable();
		sqlTable = NorleTro.Student.LoadGradesAllBuilding(false);
		ddl_grade_from.DataTextField = "Grade";
		ddl_grade_from.DataValueField = "GradeNumber";
		ddl_grade_from.DataSource = sqlTable;
		ddl_grade_from.DataBind();
		ddl_grade_from.SelectedIndex = 0;
		ddl_grade_to.DataTextField = "Grade";
		ddl_grade_to.DataValueField = "GradeNumber";
		ddl_grade_to.DataSource = sqlTable;
		ddl_grade_to.DataBind();
		ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count - 1);
	}

	/// <summary>
	/// Switching the selection mode re-runs LoadSelect so only the matching input panel is shown.
	/// </summary>
	protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		LoadSelect();
	}

	/// <summary>
	/// Adds the clicked student to the picked list; there is no check for an entry already present,
	/// so clicking a name twice adds it twice, and this order is the order FIND_IN_SET uses later.
	/// </summary>
	protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
	{
		System.Web.UI.WebControls.ListItem items = new System.Web.UI.WebControls.ListItem();
		items.Value = lbox_student_names.SelectedItem.Value;
		items.Text = lbox_student_names.SelectedItem.Text;
		lbox_student_sub.Items.Add(items);
		lbox_student_sub.DataBind();
	}

	/// <summary>
	/// Removes the clicked entry from the picked list; a new ListItem with the same value and text
	/// is built because Remove finds the item by equality rather than by reference.
	/// </summary>
	protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
	{
		System.Web.UI.WebControls.ListItem items = new System.Web.UI.WebControls.ListItem();
		items.Value = lbox_student_sub.SelectedItem.Value;
		items.Text = lbox_student_sub.SelectedItem.Text;
		lbox_student_sub.Items.Remove(items);
	}

	/// <summary>
	/// Shows the input panel for mode S, R, G or A, sets the data panel height and the CC area, and
	/// sets the date controls from cb_all_dates. Each branch repeats the same date block so a mode
	/// change never enables dates while All Dates is checked.
	/// </summary>
	protected void LoadSelect()
	{
		string selectValue = rbl_select.SelectedValue.ToString();

		// CC and BCC are cleared on every mode change.
		txt_cc.Text = "";
		txt_bcc.Text = "";
		if (selectValue == "S")
		{
			ph_sequential.Visible = true;

			// The StudentID range boxes are emptied so an earlier range is not reused.
			txt_student_from.Text = "";
			txt_student_to.Text = "";
			ph_random.Visible = false;
			ph_grade.Visible = false;
			ph_advisor.Visible = false;
			// Mode S, like G and A, uses a 450 high data panel and hides the CC area.
			pnl_data.Height = new Unit(450);
			ph_cc.Visible = false;

			if (cb_all_dates.Checked == true)
			{
				lbl_From_Date.Enabled = false;
				txt_From_Date.Enabled = false;
				img_btn1.Enabled = false;
				CalendarExtender1.Enabled = false;
				lbl_To_Date.Enabled = false;
				txt_To_Date.Enabled = false;
				img_btn2.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_From_Date.CssClass = "textbox_readonly";
				txt_To_Date.CssClass = "textbox_readonly";
			}
			else
			{
				lbl_From_Date.Enabled = true;
				txt_From_Date.Enabled = true;
				img_btn1.Enabled = true;
				CalendarExtender1.Enabled = true;
				lbl_To_Date.Enabled = true;
				txt_To_Date.Enabled = true;
				img_btn2.Enabled = true;
				CalendarExtender2.Enabled = true;
				txt_From_Date.CssClass = "textbox";
				txt_To_Date.CssClass = "textbox";
			}
		}
		else if (selectValue == "R")
		{
			ph_sequential.Visible = false;
			ph_random.Visible = true;

			// The picked list is cleared and the pick list reloaded each time list mode is chosen,
			// so earlier picks do not carry over.
			lbox_student_sub.Items.Clear();
			LoadStudents();

			ph_grade.Visible = false;
			ph_advisor.Visible = false;
			// List mode uses a shorter panel of 280 and is the only mode that shows the CC area.
			pnl_data.Height = new Unit(280);
			ph_cc.Visible = true;

			if (cb_all_dates.Checked == true)
			{
				lbl_From_Date.Enabled = false;
				txt_From_Date.Enabled = false;
				img_btn1.Enabled = false;
				CalendarExtender1.Enabled = false;
				lbl_To_Date.Enabled = false;
				txt_To_Date.Enabled = false;
				img_btn2.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_From_Date.CssClass = "textbox_readonly";
				txt_To_Date.CssClass = "textbox_readonly";
			}
			else
			{
				lbl_From_Date.Enabled = true;
				txt_From_Date.Enabled = true;
				img_btn1.Enabled = true;
				CalendarExtender1.Enabled = true;
				lbl_To_Date.Enabled = true;
				txt_To_Date.Enabled = true;
				img_btn2.Enabled = true;
				CalendarExtender2.Enabled = true;
				txt_From_Date.CssClass = "textbox";
				txt_To_Date.CssClass = "textbox";
			}
		}
		else if (selectValue == "G")
		{
			ph_sequential.Visible = false;
			ph_random.Visible = false;
			ph_grade.Visible = true;
			ph_advisor.Visible = false;
			// LoadGrades resets both dropdowns to the full range each time grade mode is chosen.
			LoadGrades();

			pnl_data.Height = new Unit(450);
			ph_cc.Visible = false;

			if (cb_all_dates.Checked == true)
			{
				lbl_From_Date.Enabled = false;
				txt_From_Date.Enabled = false;
				img_btn1.Enabled = false;
				CalendarExtender1.Enabled = false;
				lbl_To_Date.Enabled = false;
				txt_To_Date.Enabled = false;
				img_btn2.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_From_Date.CssClass = "textbox_readonly";
				txt_To_Date.CssClass = "textbox_readonly";
			}
			else
			{
				lbl_From_Date.Enabled = true;
				txt_From_Date.Enabled = true;
				img_btn1.Enabled = true;
				CalendarExtender1.Enabled = true;
				lbl_To_Date.Enabled = true;
				txt_To_Date.Enabled = true;
				img_btn2.Enabled = true;
				CalendarExtender2.Enabled = true;
				txt_From_Date.CssClass = "textbox";
				txt_To_Date.CssClass = "textbox";
			}
		}
		else if (selectValue == "A")
		{
			ph_sequential.Visible = false;
			ph_random.Visible = false;
			ph_grade.Visible = false;
			ph_advisor.Visible = true;

			// The homeroom range boxes are emptied on entering homeroom mode.
			txt_advisor_from.Text = "";
			txt_advisor_to.Text = "";

			pnl_data.Height = new Unit(450);
			ph_cc.Visible = false;

			if (cb_all_dates.Checked == true)
			{
				lbl_From_Date.Enabled = false;
				txt_From_Date.Enabled = false;
				img_btn1.Enabled = false;
				CalendarExtender1.Enabled = false;
				lbl_To_Date.Enabled = false;
				txt_To_Date.Enabled = false;
				img_btn2.Enabled = false;
				CalendarExtender2.Enabled = false;
				txt_From_Date.CssClass = "textbox_readonly";
				txt_To_Date.CssClass = "textbox_readonly";
			}
			else
			{
				lbl_From_Date.Enabled = true;
				txt_From_Date.Enabled = true;
				img_btn1.Enabled = true;
				CalendarExtender1.Enabled = true;
				lbl_To_Date.Enabled = true;
				txt_To_Date.Enabled = true;
				img_btn2.Enabled = true;
				CalendarExtender2.Enabled = true;
				txt_From_Date.CssClass = "textbox";
				txt_To_Date.CssClass = "textbox";
			}
		}
	}

	/// <summary>
	/// Exports the GetDataForExport rows as comma-separated text through
	/// PrireTia.Common.ExportFile_To_Text, which takes its inputs from the session keys set below.
	/// </summary>
	protected void btn_export_Click(object sender, EventArgs e)
	{
		DataTable rptData = GetDataForExport();

		// Remove Contraints
		for (int i = 1; i <= rptData.Constraints.Count; i++)
		{
			// Constraints are removed by their default names Constraint1, Constraint2 and so on; a
			// DataTable throws when asked to remove a column a constraint still uses, so this has
			// to come before StuRefNum is dropped.
			string constraintName = "Constraint" + i;
			rptData.Constraints.Remove(constraintName);
		}

		// Remove StuRefNum column
		rptData.Columns.Remove("StuRefNum");

		// The header row count "0", the data table, the file name and the comma delimiter must all
		// be in the session before the export helper runs.
		HttpContext.Current.Session["ExportFileHeaderRowCount"] = "0";
		HttpContext.Current.Session["ExportFileDataTable"] = rptData;
		HttpContext.Current.Session["ExportFileName"] = "Discipline_Student_Report.csv";
		HttpContext.Current.Session["ExportFileDelimiter"] = ",";
		PrireTia.Common.ExportFile_To_Text();
	}

	/// <summary>
	/// Returns one row per student and contact for students with discipline rows matching DateRange
	/// and SQLfilter, sorted by OrderBy. DateRange and SQLfilter must be empty or start with AND,
	/// because they are appended to the WHERE clause, and OrderBy carries the closing semicolon.
	/// </summary>
	protected DataTable GetStudentData(string DateRange, string SQLfilter, string OrderBy)
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		// The contact, link and phone tables have fixed names, while the student and discipline
		// tables are resolved per year and building.
		string scrtable = "StuContactRef";
		string contactstable = "Contacts";
		string conphonestable = "ContactsPhones";
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string kindergartengroupstable = "static_kindergartengroups";
		// The temp report table is per year and building and holds the rows written by
		// CreateHtmlForTempTable.
		string emaildisciplinereportstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp");

		// The session user's ID selects only this user's rows in the temp report table.
		int UserRecordNumber = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserID;
		// Contact subquery: one row per linked contact whose IsIncludeInMailings, RecordType and
		// IsUsed are all 1. Students with no such link get one placeholder row with FamRefNum 0
		// and NULL contact fields, except students with Grade 98. This gives nearly every student
		// a FamRefNum to key the relations on.
		string scr2_table = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
							+ ",c.FamRefNum ,c.Title ,c.FirstName ,c.LastName ,c.Address ,c.Address2 ,c.City ,c.State ,c.Zip ,c.Email ,c.Email2 ,c.Email3 ,c.Email4 ,c.Email5 ,c.Email6 ,c.Email7 ,c.Email8 ,c.ParentPassword ,c.UpdateDate "
							+ "FROM " + studentstable + " s2 "
							+ "JOIN " + scrtable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
							+ "JOIN " + contactstable + " c ON scr2.FamRefNum = c.FamRefNum "
							+ "WHERE scr2.IsIncludeInMailings = 1 "
							+ "AND scr2.RecordType = 1 "
							+ "AND scr2.IsUsed = 1 "
							+ "UNION "
							+ "SELECT StuRefNum , 0 AS FamilyNumber , 0 AS IsIncludeInMailings , 0 AS RecordType , 0 AS IsUsed "
							+ ", 0 AS FamRefNum , NULL AS Title , NULL AS FirstName , NULL AS LastName , NULL AS Address , NULL AS Address2 "
							+ ", NULL AS City , NULL AS State , NULL AS Zip , NULL AS Email , NULL AS Email2 , NULL AS Email3 , NULL AS Email4 "
							+ ", NULL AS Email5 , NULL AS Email6 , NULL AS Email7 , NULL AS Email8 , NULL AS ParentPassword , NULL AS UpdateDate "
							+ "FROM " + studentstable + " WHERE StuRefNum NOT IN "
							+ "(SELECT s.StuRefNum FROM " + studentstable + " s "
							+ "JOIN " + scrtable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.IsIncludeInMailings = 1 "
							+ "AND scr.RecordType = 1 AND scr.IsUsed = 1) AND Grade <> 98";


		// The discipline join keeps only students with discipline rows, and DISTINCT folds them to
		// one row per contact, so the (StuRefNum, FamRefNum) pair can be unique for the
		// StuFamRefNum relation. The kindergarten table is inner joined, so a student whose group
		// has no match is dropped. EmailSent 0 and a 40-space Reason are slots btn_print_Click
		// fills. The phone is the first by Rank, then by ID. DisciplineReportHTML comes from this
		// user's temp rows, or is 5 spaces when none exists.
		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			  "SELECT DISTINCT "
			+ "s.StuRefNum "
			+ ", s.StudentID "
			+ ", s.FirstName "
			+ ", s.LastName "
			+ ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
			+ ", DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS DateOfBirth "
			+ ", CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeString "
			+ ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
			+ ", CAST(IFNULL(s.Homeroom, 0) AS UNSIGNED INTEGER) AS Homeroom "
			+ ", CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName "
			+ ", scr.FamRefNum "
			+ ", scr.Email AS ContactEmail1 "
			+ ", scr.Email2 AS ContactEmail2 "
			+ ", scr.Email3 AS ContactEmail3 "
			+ ", scr.Email4 AS ContactEmail4 "
			+ ", scr.Email5 AS ContactEmail5 "
			+ ", scr.Email6 AS ContactEmail6 "
			+ ", scr.Email7 AS ContactEmail7 "
			+ ", scr.Email8 AS ContactEmail8 "
			+ ", 0 AS EmailSent "
			+ ", SPACE(40) AS Reason "
			+ ", cph.Number AS Phone "
			+ ", IFNULL(r.DisciplineReportHTML, SPACE(5)) AS DisciplineReportHTML "
			+ "FROM " + studentstable + " s "
			+ "JOIN " + disciplinetable + " d ON s.StuRefNum = d.StuRefNum "
			+ "JOIN " + kindergartengroupstable + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup "
			+ "LEFT JOIN (" + scr2_table + ") scr ON s.StuRefNum = scr.StuRefNum "
			+ "LEFT JOIN " + conphonestable + " cph ON cph.FamRefNum = scr.FamRefNum "
			+ "AND cph.ID = (SELECT ID FROM " + conphonestable + " WHERE FamRefNum = scr.FamRefNum ORDER BY `Rank`,ID LIMIT 1) "
			+ "LEFT JOIN " + emaildisciplinereportstable + " r ON s.StuRefNum = r.StuRefNum "
			+ "AND scr.FamRefNum = r.FamRefNum "
			+ "AND r.UserRecordNumber = " + UserRecordNumber + " "
			+ "WHERE s.LastName <> '' "
			+ "AND s.FirstName <> '' "
			+ "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
			+ DateRange + " "
			+ SQLfilter + OrderBy + "");
		return sqlTable;
	}

	/// <summary>
	/// Returns finished discipline rows (IsFinished = 1) for the same filters, one per record and
	/// contact, sorted by last name, first name and date. Violation, location and consequence text
	/// comes from lookup tables that TelveRen.Discipline picks from the state of building index 0
	/// and the session school year.
	/// </summary>
	protected DataTable GetDisciplineData(string DateRange, string SQLfilter)
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		string contactstable = "Contacts";
		string scrtable = "StuContactRef";
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string consequencestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
		string violationstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

		// The school year comes from the session and the state from the first building's specs;
		// both select which lookup tables the three calls below return.
		Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

		string behaviorTablename = "";
		string behaviorFieldname = "";
		string customBehaviorName = "";
		string customBehaviorTablename = "";
		string customBehaviorFieldFilter = "";
		string customBehaviorFieldname = "";
		TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateID, schoolYear, ref behaviorTablename, ref behaviorFieldname, ref customBehaviorName, ref customBehaviorTablename, ref customBehaviorFieldFilter, ref customBehaviorFieldname, "");

		// Violation text is a scalar subquery: the state behavior table by BehaviorCode, unioned
		// with this building's Violations table by number. UNION drops a repeated name, but
		// together the two parts must still yield at most one row per code.
		string violations = ", (SELECT "
				  + customBehaviorName + " "
				  + "FROM " + behaviorTablename + " "
				  + "WHERE BehaviorCode=d.ViolationCode " + customBehaviorFieldFilter + " "
				  + "UNION "
				  + "SELECT Violation FROM " + violationstable + " WHERE ViolationNumber=d.ViolationCode) "
				  + " AS Violation ";

		string locationTablename = "";
		string locationFieldname = "";
		string locationName = "";
		TelveRen.Discipline.GetLocationsTableAndFieldNames(stateID, schoolYear, ref locationTablename, ref locationFieldname, ref locationName);

		// Location text is found by looking up d.IncidentLocation in the location table chosen
		// above.
		string locations = ", (SELECT "
						 + locationName + " "
						 + "FROM " + locationTablename + " "
						 + "WHERE d.IncidentLocation = LocationCode) AS Location";

		string actionTablename = "";
		string actionFieldname = "";
		string actionName = "";
		string customActionTablename = "";
		string customActionFieldFilter = "";
		TelveRen.Discipline.GetActionTableAndFieldNames(stateID, schoolYear, ref actionTablename, ref actionFieldname, ref actionName, ref customActionTablename, ref customActionFieldFilter, "");
		// Consequence1 and Consequence2 follow the violation pattern: the action table by
		// ActionCode with the custom filter, unioned with the local Consequences table by number.
		string consequences = ", (SELECT "
				  + actionName + " "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode1 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode1) AS Consequence1 "
				  + ", (SELECT "
				  + actionName + "  "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode2 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode2) AS Consequence2 ";

		string commentField = "";
		// The comment column exists only when comments are printed; newlines become <br/> so they
		// break lines both on screen and in the report HTML later stored for email and PDF.
		if (cb_print_comments.Checked == true)
		{
			commentField = ", REPLACE(d.Comment1, '\n','<br/>') AS Comment1 ";
		}


		// This is the same contact subquery as in GetStudentData, so each discipline row gets the
		// same FamRefNum as its student row, placeholder 0 included, and can match it through
		// StuFamRefNum.
		string scrTable = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
						  + ",c.FamRefNum ,c.Title ,c.FirstName ,c.LastName ,c.Address ,c.Address2 ,c.City ,c.State ,c.Zip ,c.Email ,c.Email2 ,c.Email3 ,c.Email4 ,c.Email5 ,c.Email6 ,c.Email7 ,c.Email8 ,c.ParentPassword ,c.UpdateDate "
						  + "FROM " + studentstable + " s2 "
						  + "JOIN " + scrtable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
						  + "JOIN " + contactstable + " c ON scr2.FamRefNum = c.FamRefNum "
						  + "WHERE scr2.IsIncludeInMailings = 1 "
						  + "AND scr2.RecordType = 1 "
						  + "AND scr2.IsUsed = 1 "
						  + "UNION "
						  + "SELECT StuRefNum , 0 AS FamilyNumber , 0 AS IsIncludeInMailings , 0 AS RecordType , 0 AS IsUsed "
						  + ", 0 AS FamRefNum , NULL AS Title , NULL AS FirstName , NULL AS LastName , NULL AS Address , NULL AS Address2 "
						  + ", NULL AS City , NULL AS State , NULL AS Zip , NULL AS Email , NULL AS Email2 , NULL AS Email3 , NULL AS Email4 "
						  + ", NULL AS Email5 , NULL AS Email6 , NULL AS Email7 , NULL AS Email8 , NULL AS ParentPassword , NULL AS UpdateDate "
						  + "FROM " + studentstable + " WHERE StuRefNum NOT IN "
						  + "(SELECT s.StuRefNum FROM " + studentstable + " s "
						  + "JOIN " + scrtable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.IsIncludeInMailings = 1 "
						  + "AND scr.RecordType = 1 AND scr.IsUsed = 1) AND Grade <> 98";

		// There is no DISTINCT here, so a discipline record appears once for each contact of its
		// student.
		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			 "SELECT "
			+ "s.StuRefNum "
			+ ", scr.FamRefNum "
			+ violations
			+ consequences
			+ ", DATE_FORMAT(d.DateAndTime, '%m/%d/%Y') AS Violation_Date "
			+ ", d.PerpetratorOrVictim "
			+ ", d.Locations AS LocationDetail "
			+ locations
			+ ", d.ReportingPerson AS Referred_By "
			+ commentField
			+ "FROM "
			+ studentstable + " s "
			+ "JOIN " + disciplinetable + " d ON s.StuRefNum = d.StuRefNum "
			+ "LEFT JOIN (" + scrTable + ") scr ON s.StuRefNum = scr.StuRefNum "
			+ "WHERE s.LastName <> '' "
			+ "AND s.FirstName <> '' "
			+ "AND d.IsFinished = 1 "
			+ "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
			+ DateRange + " "
			+ SQLfilter
			+ " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, DATE(d.DateAndTime);");
		return sqlTable;
	}

	/// <summary>
	/// Builds a flat table for the CSV export, one row per finished discipline record and contact,
	/// holding student, contact, address, phone, eight email columns, the included range and the
	/// incident details. It reads the form controls itself and rebuilds the same student filter as
	/// btn_search_Click.
	/// </summary>
	protected DataTable GetDataForExport()
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string consequencestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
		string violationstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
		string contactstable = "Contacts";
		string scrtable = "StuContactRef";


		string conphonestable = "ContactsPhones";
		string kindergartengroupstable = "static_kindergartengroups";
		string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
		Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		string behaviorTablename = "";
		string behaviorFieldname = "";
		string customBehaviorName = "";
		string customBehaviorTablename = "";
		string customBehaviorFieldFilter = "";
		string customBehaviorFieldname = "";
		TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateID, schoolYear, ref behaviorTablename, ref behaviorFieldname, ref customBehaviorName, ref customBehaviorTablename, ref customBehaviorFieldFilter, ref customBehaviorFieldname, "");

		string violations = ", (SELECT "
								+ customBehaviorName + " "
								+ "FROM " + behaviorTablename + " "
								+ "WHERE BehaviorCode=d.ViolationCode " + customBehaviorFieldFilter + " "
								+ "UNION "
								+ "SELECT Violation FROM " + violationstable + " WHERE ViolationNumber=d.ViolationCode) "
								+ " AS Violation ";

		string locationTablename = "";
		string locationFieldname = "";
		string locationName = "";
		TelveRen.Discipline.GetLocationsTableAndFieldNames(stateID, schoolYear, ref locationTablename, ref locationFieldname, ref locationName);

		string locations = ", (SELECT "
						 + locationName + " "
						 + "FROM " + locationTablename + " "
						 + "WHERE d.IncidentLocation = LocationCode) AS Location";

		string actionTablename = "";
		string actionFieldname = "";
		string actionName = "";
		string customActionTablename = "";
		string customActionFieldFilter = "";
		TelveRen.Discipline.GetActionTableAndFieldNames(stateID, schoolYear, ref actionTablename, ref actionFieldname, ref actionName, ref customActionTablename, ref customActionFieldFilter, "");
		string consequences = ", (SELECT "
				  + actionName + " "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode1 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode1) AS Consequence1 "
				  + ", (SELECT "
				  + actionName + "  "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode2 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode2) AS Consequence2 ";

		string studentStringdate = txt_From_Date.Text;
		string studentEndDate = txt_To_Date.Text;
		string studentGradeFrom = ddl_grade_from.SelectedValue;
		string studentGradeTo = ddl_grade_to.SelectedValue;
		string studentFrom = txt_student_from.Text;
		string studentTo = txt_student_to.Text;
		string advisorFrom = txt_advisor_from.Text;
		string advisorTo = txt_advisor_to.Text;

		string ListValue = "";
		string lbox = "";

		// The picked StudentIDs are joined into a comma list, each passed through SqlNumber; picks
		// 105, 42 and 7 build "105,42,7," and Remove drops the final comma.
		if (lbox_student_sub.Items.Count > 0)
		{
			for (int i = 0; i < lbox_student_sub.Items.Count; i++)
			{
				ListValue = lbox_student_sub.Items[i].Value;
				lbox = lbox + SqlNumber(ListValue) + ",";
			}
			lbox = lbox.Remove(lbox.Length - 1, 1);
		}

		// SqlGrade keeps a value such as K3 and sends anything else through SqlNumber, so a value
		// that is neither becomes NULL and the BETWEEN below matches no student.
		studentGradeFrom = SqlGrade(studentGradeFrom);
		studentGradeTo = SqlGrade(studentGradeTo);

		string selectValue = rbl_select.SelectedValue;
		string dataRange = "";
		string selectStudents = "";

		// Unless All Dates is checked, records are limited to calendar days from the From date
		// through the To date inclusive, each date converted by ReformatDateForMySQL and then
		// escaped.
		if (cb_all_dates.Checked != true)
		{
			dataRange = "AND DATE(d.DateAndTime) BETWEEN '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentStringdate)) + "' "
						+ "AND '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentEndDate)) + "'  ";
		}

		if (selectValue == "S")
		{
			selectStudents = "AND s.StudentID BETWEEN " + SqlNumber(studentFrom) + " AND " + SqlNumber(studentTo) + " ";
		}
		else if (selectValue == "R")
		{
			selectStudents = "AND s.StudentID IN (" + lbox + ") ";
		}
		else if (selectValue == "G")
		{
			// When both ends start with K: K2 to K0 gives kindergarten group 0 or groups 2 through
			// 6, and K2 to K4 gives groups 2 through 4, always with Grade 0. Substring(1, 1) takes
			// only the one character after the K.
			if (studentGradeFrom.Contains("K") && studentGradeTo.Contains("K"))
			{
				string kindergartenFrom = studentGradeFrom.Substring(1, 1);
				string kindergartenTo = studentGradeTo.Substring(1, 1);

				if (kindergartenFrom != "0" && kindergartenTo == "0")
				{
					selectStudents = selectStudents + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6) AND s.Grade = 0 ";
				}
				else
				{
					selectStudents = selectStudents + "AND s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND " + kindergartenTo + " AND s.Grade = 0 ";
				}
			}
			else
			{
				// Mixed range: K2 to 3 takes Grade 0 students in groups 2 through 6 or in group 0,
				// plus grades 1 through 3, while K0 to 3 takes Grade 0 group 0 plus grades 1
				// through 3. Two plain numbers, such as 4 to 8, give Grade between 4 and 8.
				if (studentGradeFrom.Contains("K") && !studentGradeTo.Contains("K"))
				{
					string kindergartenFrom = studentGradeFrom.Substring(1, 1);
					if (kindergartenFrom != "0")
					{
						selectStudents = selectStudents + "AND (((s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
					else
					{
						selectStudents = selectStudents + "AND ((s.KindergartenGroup = " + kindergartenFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
				}
				else
				{
					selectStudents = selectStudents + "AND s.Grade BETWEEN " + studentGradeFrom + " AND " + studentGradeTo + " ";
				}
			}
		}
		else if (selectValue == "A")
		{
			// Homeroom mode filters on s.Homeroom between the two numbers passed through
			// SqlNumber.
			selectStudents = "AND s.Homeroom BETWEEN " + SqlNumber(advisorFrom) + " AND " + SqlNumber(advisorTo) + " ";
		}

		// The Included column repeats the chosen range, or the word All, on every exported row.
		string startDateView = "";
		// Concatenate start/end dates.
		if (cb_all_dates.Checked != true)
		{
			startDateView = txt_From_Date.Text + " to " + txt_To_Date.Text;
		}
		else
		{
			startDateView = "All";
		}

		string commentField = "";
		if (cb_print_comments.Checked == true)
		{
			// Comments keep their raw newlines here, unlike GetDisciplineData, which turns them
			// into <br/> for HTML.
			commentField = ", d.Comment1 AS Comment1 ";
		}
		// This contact subquery has no placeholder part, so a student without a mailing contact
		// still gets one row, with NULL contact, address and email columns, through the LEFT JOIN.
		string scrTable = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
						  + ",c.FamRefNum ,c.Title ,c.FirstName ,c.LastName ,c.Address ,c.Address2 ,c.City ,c.State ,c.Zip ,c.Email ,c.Email2 ,c.Email3 ,c.Email4 ,c.Email5 ,c.Email6 ,c.Email7 ,c.Email8 ,c.ParentPassword ,c.UpdateDate "
						  + "FROM " + studentstable + " s2 "
						  + "JOIN " + scrtable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
						  + "JOIN " + contactstable + " c ON scr2.FamRefNum = c.FamRefNum "
						  + "WHERE scr2.IsIncludeInMailings = 1 "
						  + "AND scr2.RecordType = 1 "
						  + "AND scr2.IsUsed = 1 ";
		// Kindergarten groups are LEFT JOINed here, so no student is lost for an unmatched group;
		// Date is month/day/year without padding and Time uses a 12-hour clock with AM or PM.
		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			  	 "SELECT "
				+ "s.StudentID "
				+ ", s.StuRefNum "
				+ ", CONCAT(s.LastName, ', ', s.FirstName) AS Name "
				+ ", CAST((CASE WHEN s.Grade = 0 THEN s_kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS Grade "
				+ ", CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS PrimaryContact "
				+ ", scr.Address, scr.Address2, CONCAT(scr.City,', ',scr.State,'  ',scr.Zip) AS 'City State Zip', cph.Number AS Phone "

				+ ", scr.Email AS Email1 "
				+ ", scr.Email2 AS Email2 "
				+ ", scr.Email3 AS Email3 "
				+ ", scr.Email4 AS Email4 "
				+ ", scr.Email5 AS Email5 "
				+ ", scr.Email6 AS Email6 "
				+ ", scr.Email7 AS Email7 "
				+ ", scr.Email8 AS Email8 "
				+ ", ' " + startDateView + " ' AS Included "
				+ ", DATE_FORMAT(d.DateAndTime, '%c/%e/%Y') AS Date "
				+ ", DATE_FORMAT(d.DateAndTime, '%h:%i %p') AS Time "
				+ ", d.PerpetratorOrVictim "
				+ violations
				+ consequences
				+ ", d.Locations AS LocationDetail "
				+ locations
				+ ", d.ReportingPerson AS Referred_By "
				+ commentField

				+ "FROM " + studentstable + " s "

				+ "JOIN " + disciplinetable + " d ON s.StuRefNum = d.StuRefNum "
					+ "AND d.IsFinished = 1 "
				+ "LEFT JOIN " + kindergartengroupstable + " s_kg ON s_kg.KindergartenGroupType = s.KindergartenGroup "
				+ "LEFT JOIN (" + scrTable + ") scr ON s.StuRefNum = scr.StuRefNum "
				+ "LEFT JOIN " + conphonestable + " cph ON cph.FamRefNum = scr.FamRefNum "
					+ "AND cph.ID = (SELECT ID FROM " + conphonestable + " WHERE FamRefNum = scr.FamRefNum ORDER BY `Rank`,ID LIMIT 1) "
				+ "WHERE s.LastName <> '' "
				+ "AND s.FirstName <> '' "
				+ "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
				+ selectStudents + " "
				+ dataRange
				+ " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, DATE(d.DateAndTime);");
		return sqlTable;
	}

	/// <summary>
	/// Returns the distinct homerooms of students with discipline rows matching the filters, used
	/// as the top level in homeroom mode. TeacherNumber is cast to unsigned integer, like Homeroom
	/// in GetStudentData, because a DataRelation needs both key columns to have the same type. When
	/// Teacher is empty, the number is shown as the name.
	/// </summary>
	protected DataTable GetAdvisorData(string DateRange, string SQLfilter)
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		// The teacher table is resolved per year only, while the discipline table is per year and
		// building.
		string teacherstable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			 "SELECT "
			+ "DISTINCT CAST(IFNULL(t.TeacherNumber, 0) AS UNSIGNED INTEGER) AS TeacherNumber "
			+ ", (CASE WHEN t.Teacher = '' THEN CAST(t.TeacherNumber as CHAR) ELSE t.Teacher END) AS Teacher "
			+ "FROM " + studentstable + " s "
			+ "LEFT JOIN " + teacherstable + " t ON s.HomeRoom = t.TeacherNumber "

			+ "JOIN " + disciplinetable + " d ON "
			+ "s.StuRefNum = d.StuRefNum "

			+ "WHERE s.LastName <> '' "
			+ "AND s.FirstName <> '' "
			+ "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
			+ DateRange + " "
			+ SQLfilter + " ORDER BY t.TeacherNumber;");
		return sqlTable;
	}

	/// <summary>
	/// Counts discipline rows per student, contact and violation text for the subtotal repeaters,
	/// highest count first. A student with three rows of one violation and one row of another gets
	/// two rows, with ViolationTotal 3 and then 1. This query has no IsFinished filter, so
	/// unfinished records are counted too.
	/// </summary>
	protected DataTable GetViolationTotals_alt(string DateRange, string SQLfilter)
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string scrtable = "StuContactRef";
		string contactstable = "Contacts";

		string consequencestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
		string violationstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

		Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

		string behaviorTablename = "";
		string behaviorFieldname = "";
		string customBehaviorName = "";
		string customBehaviorTablename = "";
		string customBehaviorFieldFilter = "";
		string customBehaviorFieldname = "";
		TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateID, schoolYear, ref behaviorTablename, ref behaviorFieldname, ref customBehaviorName, ref customBehaviorTablename, ref customBehaviorFieldFilter, ref customBehaviorFieldname, "");

		// Here the behavior lookup matches on behaviorFieldname rather than BehaviorCode; the
		// outer alias Violation is the name the GROUP BY uses.
		string violations = ", (SELECT "
				  + customBehaviorName + " AS BehaviorType "
				  + "FROM " + behaviorTablename + " "
				  + "WHERE " + behaviorFieldname + "=d.ViolationCode " + customBehaviorFieldFilter + " "
				  + "UNION "
				  + "SELECT Violation FROM " + violationstable + " "
				  + "WHERE ViolationNumber=d.ViolationCode) "
				  + "AS Violation ";

		string locationTablename = "";
		string locationFieldname = "";
		string locationName = "";
		TelveRen.Discipline.GetLocationsTableAndFieldNames(stateID, schoolYear, ref locationTablename, ref locationFieldname, ref locationName);

		string locations = ", (SELECT "
						 + locationName + " AS LocationType "
						 + "FROM " + locationTablename + " "
						 + "WHERE d.IncidentLocation = LocationCode ) AS Location";

		string actionTablename = "";
		string actionFieldname = "";
		string actionName = "";
		string customActionTablename = "";
		string customActionFieldFilter = "";
		TelveRen.Discipline.GetActionTableAndFieldNames(stateID, schoolYear, ref actionTablename, ref actionFieldname, ref actionName, ref customActionTablename, ref customActionFieldFilter, "");
		string consequences = ", (SELECT "
				  + actionName + " "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode1 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode1) AS Consequence1 "
				  + ", (SELECT "
				  + actionName + "  "
				  + "FROM " + actionTablename + " "
				  + "WHERE ActionCode=d.ConsequenceCode2 " + customActionFieldFilter + " "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode2) AS Consequence2 ";

		string commentField = "";
		if (cb_print_comments.Checked == true)
		{
			commentField = ", d.Comment1 AS Comment1 ";
		}

		string scrTable = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
						  + ",c.FamRefNum ,c.Title ,c.FirstName ,c.LastName ,c.Address ,c.Address2 ,c.City ,c.State ,c.Zip ,c.Email ,c.Email2 ,c.Email3 ,c.Email4 ,c.Email5 ,c.Email6 ,c.Email7 ,c.Email8 ,c.ParentPassword ,c.UpdateDate "
						  + "FROM " + studentstable + " s2 "
						  + "JOIN " + scrtable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
						  + "JOIN " + contactstable + " c ON scr2.FamRefNum = c.FamRefNum "
						  + "WHERE scr2.IsIncludeInMailings = 1 "
						  + "AND scr2.RecordType = 1 "
						  + "AND scr2.IsUsed = 1 "
						  + "UNION "
						  + "SELECT StuRefNum , 0 AS FamilyNumber , 0 AS IsIncludeInMailings , 0 AS RecordType , 0 AS IsUsed "
						  + ", 0 AS FamRefNum , NULL AS Title , NULL AS FirstName , NULL AS LastName , NULL AS Address , NULL AS Address2 "
						  + ", NULL AS City , NULL AS State , NULL AS Zip , NULL AS Email , NULL AS Email2 , NULL AS Email3 , NULL AS Email4 "
						  + ", NULL AS Email5 , NULL AS Email6 , NULL AS Email7 , NULL AS Email8 , NULL AS ParentPassword , NULL AS UpdateDate "
						  + "FROM " + studentstable + " WHERE StuRefNum NOT IN "
						  + "(SELECT s.StuRefNum FROM " + studentstable + " s "
						  + "JOIN " + scrtable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.IsIncludeInMailings = 1 "
						  + "AND scr.RecordType = 1 AND scr.IsUsed = 1) AND Grade <> 98";
		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
				"SELECT "
			  + "s.StuRefNum "
			  + ", COUNT(s.StuRefNum) AS ViolationTotal "
			  + ", scr.FamRefNum "
			  + violations
			  + consequences
			  + ", DATE_FORMAT(d.DateAndTime, '%m/%d/%Y') AS Violation_Date "
			  + ", d.Locations AS LocationDetail "
			  + locations
			  + ", d.ReportingPerson AS Referred_By "
			  + commentField
			  + "FROM "
			  + studentstable + " s "
			  + "JOIN " + disciplinetable + " d ON s.StuRefNum = d.StuRefNum "
			  + "LEFT JOIN (" + scrTable + ") scr ON s.StuRefNum = scr.StuRefNum "
			  + "WHERE s.LastName <> '' "
			  + "AND s.FirstName <> '' "
			  + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
			  + DateRange + " "
			  + SQLfilter
			  + " GROUP BY s.StuRefNum, FamRefNum, Violation ORDER BY ViolationTotal DESC;");
		return sqlTable;
	}

	/// <summary>
	/// Groups and orders like GetViolationTotals_alt, but its violation and consequence lookups
	/// match through behaviorFieldname and actionFieldname without the custom field filters.
	/// </summary>
	protected DataTable GetViolationTotals(string DateRange, string SQLfilter)
	{
		// Build Database Table Names
		string studentstable = SqlTableDefinitions.GetAYearTablename("Students");
		string contactstable = "Contacts";
		string scrtable = "StuContactRef";
		string disciplinetable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
		string consequencestable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
		string violationstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

		Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		string stateID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

		string behaviorTablename = "";
		string behaviorFieldname = "";
		string customBehaviorName = "";
		string customBehaviorTablename = "";
		string customBehaviorFieldFilter = "";
		string customBehaviorFieldname = "";
		TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateID, schoolYear, ref behaviorTablename, ref behaviorFieldname, ref customBehaviorName, ref customBehaviorTablename, ref customBehaviorFieldFilter, ref customBehaviorFieldname, "");

		string violations = ", (SELECT "
				  + customBehaviorName + " AS BehaviorType "
				  + "FROM " + behaviorTablename + " "
				  + "WHERE " + behaviorFieldname + " = d.ViolationCode "
				  + "UNION "
				  + "SELECT Violation FROM " + violationstable + " WHERE ViolationNumber=d.ViolationCode) "
				  + "AS Violation ";

		string locationTablename = "";
		string locationFieldname = "";
		string locationName = "";
		TelveRen.Discipline.GetLocationsTableAndFieldNames(stateID, schoolYear, ref locationTablename, ref locationFieldname, ref locationName);

		string locations = ", (SELECT "
						 + locationName + " AS LocationType "
						 + "FROM " + locationTablename + " "
						 + "WHERE d.IncidentLocation = "
						 + locationFieldname + " ";

		string actionTablename = "";
		string actionFieldname = "";
		string actionName = "";
		string customActionTablename = "";
		string customActionFieldFilter = "";
		TelveRen.Discipline.GetActionTableAndFieldNames(stateID, schoolYear, ref actionTablename, ref actionFieldname, ref actionName, ref customActionTablename, ref customActionFieldFilter, "");
		string consequences = ", (SELECT "
				  + actionName + " AS ActionType "
				  + "FROM " + actionTablename + " "
				  + "WHERE " + actionFieldname + " = d.ConsequenceCode1 "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode1) AS Consequence1 "
				  + ", (SELECT "
				  + actionName + " AS ActionType "
				  + "FROM " + actionTablename + " "
				  + "WHERE " + actionFieldname + " = d.ConsequenceCode2 "
				  + "UNION "
				  + "SELECT Consequence FROM " + consequencestable + " WHERE ConsequenceNumber=d.ConsequenceCode2) AS Consequence2 ";

		string commentField = "";
		if (cb_print_comments.Checked == true)
		{
			commentField = ", d.Comment1 AS Comment1 ";
		}

		string scrTable = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed "
						  + ",c.FamRefNum ,c.Title ,c.FirstName ,c.LastName ,c.Address ,c.Address2 ,c.City ,c.State ,c.Zip ,c.Email ,c.Email2 ,c.Email3 ,c.Email4 ,c.Email5 ,c.Email6 ,c.Email7 ,c.Email8 ,c.ParentPassword ,c.UpdateDate "
						  + "FROM " + studentstable + " s2 "
						  + "JOIN " + scrtable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
						  + "JOIN " + contactstable + " c ON scr2.FamRefNum = c.FamRefNum "
						  + "WHERE scr2.IsIncludeInMailings = 1 "
						  + "AND scr2.RecordType = 1 "
						  + "AND scr2.IsUsed = 1 "
						  + "UNION "
						  + "SELECT StuRefNum , 0 AS FamilyNumber , 0 AS IsIncludeInMailings , 0 AS RecordType , 0 AS IsUsed "
						  + ", 0 AS FamRefNum , NULL AS Title , NULL AS FirstName , NULL AS LastName , NULL AS Address , NULL AS Address2 "
						  + ", NULL AS City , NULL AS State , NULL AS Zip , NULL AS Email , NULL AS Email2 , NULL AS Email3 , NULL AS Email4 "
						  + ", NULL AS Email5 , NULL AS Email6 , NULL AS Email7 , NULL AS Email8 , NULL AS ParentPassword , NULL AS UpdateDate "
						  + "FROM " + studentstable + " WHERE StuRefNum NOT IN "
						  + "(SELECT s.StuRefNum FROM " + studentstable + " s "
						  + "JOIN " + scrtable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.IsIncludeInMailings = 1 "
						  + "AND scr.RecordType = 1 AND scr.IsUsed = 1) AND Grade <> 98";
		DataTable sqlTable =
			TelmeLio.DataAccess.RunSqlQuerywithDataTable(
				"SELECT "
			  + "s.StuRefNum "
			  + ", COUNT(s.StuRefNum) AS ViolationTotal "
			  + ", scr.FamRefNum "
			  + violations
			  + consequences
			  + ", DATE_FORMAT(d.DateAndTime, '%m/%d/%Y') AS Violation_Date "
			  + ", d.Locations AS LocationDetail "
			  + locations
			  + ", d.ReportingPerson AS Referred_By "
			  + commentField
			  + "FROM "
			  + studentstable + " s "
			  + "JOIN " + disciplinetable + " d ON s.StuRefNum = d.StuRefNum "
			  + "LEFT JOIN (" + scrTable + ") scr ON s.StuRefNum = scr.StuRefNum "
			  + "WHERE s.LastName <> '' "
			  + "AND s.FirstName <> '' "
			  + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
			  + DateRange + " "
			  + SQLfilter
			  + " GROUP BY s.StuRefNum, FamRefNum, Violation ORDER BY ViolationTotal DESC;");
		return sqlTable;
	}

	/// <summary>
	/// Runs the on-screen report. It turns the controls into a date fragment, a student filter and
	/// a sort order, and picks which of the four output areas shows: students or homerooms, each
	/// with or without comments. It then loads and links the tables and binds the top repeater,
	/// leaving the nested levels to the ItemDataBound handlers.
	/// </summary>
	protected void btn_search_Click(object sender, EventArgs e)
	{
		string studentStringdate = txt_From_Date.Text;
		string studentEndDate = txt_To_Date.Text;
		string studentGradeFrom = ddl_grade_from.SelectedValue;
		string studentGradeTo = ddl_grade_to.SelectedValue;
		string studentFrom = txt_student_from.Text;
		string studentTo = txt_student_to.Text;
		string advisorFrom = txt_advisor_from.Text;
		string advisorTo = txt_advisor_to.Text;

		string ListValue = "";
		string lbox = "";

		if (lbox_student_sub.Items.Count > 0)
		{
			for (int i = 0; i < lbox_student_sub.Items.Count; i++)
			{
				ListValue = lbox_student_sub.Items[i].Value;
				lbox = lbox + SqlNumber(ListValue) + ",";
			}
			lbox = lbox.Remove(lbox.Length - 1, 1);
		}

		studentGradeFrom = SqlGrade(studentGradeFrom);
		studentGradeTo = SqlGrade(studentGradeTo);

		string selectValue = rbl_select.SelectedValue.ToString();
		string dataRange = "";
		string selectStudents = "";
		string dataOrderBy = "";

		if (cb_all_dates.Checked != true)
		{
			dataRange = "AND DATE(d.DateAndTime) BETWEEN '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentStringdate)) + "' "
						+ "AND '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentEndDate)) + "' ";
		}

		// isStudents picks the top level: the S, R and G modes bind students first, while homeroom
		// mode binds homerooms with their students beneath them.
		bool isStudents = false;

		if (selectValue == "S")
		{
			selectStudents = "AND s.StudentID BETWEEN " + SqlNumber(studentFrom) + " AND " + SqlNumber(studentTo) + " ";
			// StudentID range output is sorted by last name without apostrophes, then by first and
			// middle name.
			dataOrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
			if (cb_print_comments.Checked == false)
			{
				ph_student_output.Visible = true;
				ph_student_outputc.Visible = false;
			}
			else
			{
				ph_student_output.Visible = false;
				ph_student_outputc.Visible = true;
			}
			ph_advisor_output.Visible = false;
			isStudents = true;
		}
		else if (selectValue == "R")
		{
			selectStudents = "AND s.StudentID IN (" + lbox + ") ";
			// FIND_IN_SET returns each StudentID's position in the picked list, so output follows
			// the pick order: with "105,42,7", student 105 comes first and 7 last.
			dataOrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + lbox + "');";
			if (cb_print_comments.Checked == false)
			{
				ph_student_output.Visible = true;
				ph_student_outputc.Visible = false;
			}
			else
			{
				ph_student_output.Visible = false;
				ph_student_outputc.Visible = true;
			}

			ph_advisor_output.Visible = false;
			isStudents = true;
		}
		else if (selectValue == "G")
		{
			// This grade filter is repeated in GetDataForExport and btn_print_Click; all three
			// must change together, or the screen, the export and the print will select different
			// students.
			if (studentGradeFrom.Contains("K") && studentGradeTo.Contains("K"))
			{
				string kindergartenFrom = studentGradeFrom.Substring(1, 1);
				string kindergartenTo = studentGradeTo.Substring(1, 1);

				if (kindergartenFrom != "0" && kindergartenTo == "0")
				{
					selectStudents = selectStudents + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6) AND s.Grade = 0 ";
				}
				else
				{
					selectStudents = selectStudents + "AND s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND " + kindergartenTo + " AND s.Grade = 0 ";
				}
			}
			else
			{
				if (studentGradeFrom.Contains("K") && !studentGradeTo.Contains("K"))
				{
					string kindergartenFrom = studentGradeFrom.Substring(1, 1);
					if (kindergartenFrom != "0")
					{
						selectStudents = selectStudents + "AND (((s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
					else
					{
						selectStudents = selectStudents + "AND ((s.KindergartenGroup = " + kindergartenFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
				}
				else
				{
					selectStudents = selectStudents + "AND s.Grade BETWEEN " + studentGradeFrom + " AND " + studentGradeTo + " ";
				}
			}
			// Grade mode sorts by grade first, then by name.
			dataOrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
			if (cb_print_comments.Checked == false)
			{
				ph_student_output.Visible = true;
				ph_student_outputc.Visible = false;
			}
			else
			{
				ph_student_output.Visible = false;
				ph_student_outputc.Visible = true;
			}

			ph_advisor_output.Visible = false;
			isStudents = true;
		}
		else if (selectValue == "A")
		{
			selectStudents = "AND s.Homeroom BETWEEN " + SqlNumber(advisorFrom) + " AND " + SqlNumber(advisorTo) + " ";
			// Homeroom mode sorts by homeroom so that students group under their homeroom.
			dataOrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
			ph_student_output.Visible = false;
			if (cb_print_comments.Checked == false)
			{
				ph_advisor_output.Visible = true;
				ph_advisor_outputc.Visible = false;
			}
			else
			{
				ph_advisor_output.Visible = false;
				ph_advisor_outputc.Visible = true;
			}
			isStudents = false;
		}

		// Both queries get the same date and student filters so that the discipline keys line up
		// with the student rows for the relation.
		DataTable studentSqlTable = GetStudentData(dataRange, selectStudents, dataOrderBy);
		DataTable disciplineSqlTable = GetDisciplineData(dataRange, selectStudents);

		if (isStudents == true)
		{
			// Student mode puts Student at index 0 and Discipline at index 1; the relation columns
			// and the binding below are taken by these indexes.
			DataSet ds = new DataSet();
			ds.Tables.Add(studentSqlTable);
			ds.Tables[0].TableName = "Student";
			ds.Tables.Add(disciplineSqlTable);
			ds.Tables[1].TableName = "Discipline";

			// Both sides are keyed on (StuRefNum, FamRefNum); adding the relation also adds
			// constraints, so the student pair must be unique and each discipline pair needs a
			// student row, or Add throws.
			DataColumn[] stufam = new DataColumn[]
			{
				ds.Tables[0].Columns["StuRefNum"]
				, ds.Tables[0].Columns["FamRefNum"]
			};

			DataColumn[] conFam = new DataColumn[]
			{
				ds.Tables[1].Columns["StuRefNum"]
				, ds.Tables[1].Columns["FamRefNum"]
			};

			DataRelation relcustOrder = new DataRelation(
				"StuFamRefNum"
				, stufam
				, conFam);

			ds.Relations.Add(relcustOrder);

			// The Totals table and its StuRefNum relation, on the same key, are added only when
			// subtotals are checked; the ItemDataBound handlers ask for that relation under the
			// same condition.
			if (cb_subtotals.Checked)
			{
				DataTable totalSqlTable = GetViolationTotals_alt(dataRange, selectStudents);
				ds.Tables.Add(totalSqlTable);
				ds.Tables[2].TableName = "Totals";
				DataColumn[] totals = new DataColumn[]
				{
					ds.Tables[2].Columns["StuRefNum"]
					, ds.Tables[2].Columns["FamRefNum"]
				};

				DataRelation relstuTotal = new DataRelation(
					"StuRefNum"
					, stufam
					, totals);

				ds.Relations.Add(relstuTotal);
			}

			// The repeater bound here must be the one CreateHtmlForTempTable renders later, which
			// it picks with the same checkbox.
			if (cb_print_comments.Checked == false)
			{
				// DefaultView is bound so each item's DataItem is a DataRowView that can call
				// CreateChildView.
				rpt_student_parent.DataSource = ds.Tables[0].DefaultView;
				rpt_student_parent.DataBind();
			}
			else
			{
				rpt_student_parentc.DataSource = ds.Tables[0].DefaultView;
				rpt_student_parentc.DataBind();
			}
		}
		else
		{
			// Homeroom mode has three levels: homerooms, students linked by Homeroom through
			// advisor_id, and discipline rows linked by StuFamRefNum.
			DataTable advisorSqlTable = GetAdvisorData(dataRange, selectStudents);

			DataSet ds = new DataSet();
			ds.Tables.Add(advisorSqlTable);
			ds.Tables[0].TableName = "Advisor";
			ds.Tables.Add(studentSqlTable);
			ds.Tables[1].TableName = "Student";
			ds.Tables.Add(disciplineSqlTable);
			ds.Tables[2].TableName = "Discipline";

			// advisor_id links TeacherNumber to Homeroom, so both must be the same unsigned type
			// from their queries.
			DataRelation rel = new DataRelation(
				"advisor_id"
				, ds.Tables[0].Columns["TeacherNumber"]
				, ds.Tables[1].Columns["Homeroom"]);

			DataColumn[] stufam = new DataColumn[]
			{
				ds.Tables[1].Columns["StuRefNum"]
				, ds.Tables[1].Columns["FamRefNum"]
			};

			DataColumn[] conFam = new DataColumn[]
			{
				ds.Tables[2].Columns["StuRefNum"]
				, ds.Tables[2].Columns["FamRefNum"]
			};

			DataRelation relstuFam = new DataRelation(
				"StuFamRefNum"
				, stufam
				, conFam);

			ds.Relations.Add(rel);
			ds.Relations.Add(relstuFam);

			// In homeroom mode the Totals table is the fourth table, at index 3.
			if (cb_subtotals.Checked)
			{
				DataTable totalSqlTable = GetViolationTotals_alt(dataRange, selectStudents);
				ds.Tables.Add(totalSqlTable);
				ds.Tables[3].TableName = "Totals";
				DataColumn[] totals = new DataColumn[]
				{
					ds.Tables[3].Columns["StuRefNum"]
					, ds.Tables[3].Columns["FamRefNum"]
				};

				DataRelation relstuTotal = new DataRelation(
					"StuRefNum"
					, stufam
					, totals);

				ds.Relations.Add(relstuTotal);
			}

			if (cb_print_comments.Checked == false)
			{
				rpt_advisors_parent.DataSource = ds.Tables[0].DefaultView;
				rpt_advisors_parent.DataBind();
			}
			else
			{
				rpt_advisors_parentc.DataSource = ds.Tables[0].DefaultView;
				rpt_advisors_parentc.DataBind();
			}
		}

		// Print and email are enabled only when the student query returned rows; either way, email
		// is reset to off and CC and BCC are emptied after each search.
		if (studentSqlTable.Rows.Count > 0)
		{
			btn_print.Enabled = true;
			cb_email.Enabled = true;
			cb_email.Checked = false;
			txt_reply_to.Enabled = false;
			txt_reply_to.CssClass = "textbox_readonly";
			txt_cc.Enabled = false;
			txt_cc.CssClass = "textbox_readonly";
			txt_cc.Text = "";
			txt_bcc.Enabled = false;
			txt_bcc.CssClass = "textbox_readonly";
			txt_bcc.Text = "";
		}
		else
		{
			btn_print.Enabled = false;
			cb_email.Enabled = false;
			cb_email.Checked = false;
			txt_reply_to.Enabled = false;
			txt_reply_to.CssClass = "textbox_readonly";
			txt_cc.Enabled = false;
			txt_cc.CssClass = "textbox_readonly";
			txt_cc.Text = "";
			txt_bcc.Enabled = false;
			txt_bcc.CssClass = "textbox_readonly";
			txt_bcc.Text = "";
		}

		// Each of the four output areas has its own date header labels; all of them are set, so
		// whichever area is visible shows the range or All Days.
		if (cb_all_dates.Checked != true)
		{
			lbl_day_from_s1.Text = "From: ";
			lbl_day_from_s1c.Text = "From: ";
			lbl_day_from_a1.Text = "From: ";
			lbl_day_from_a1c.Text = "From: ";
			lbl_day_to_s1.Text = "Through: ";
			lbl_day_to_s1c.Text = "Through: ";
			lbl_day_to_a1.Text = "Through: ";
			lbl_day_to_a1c.Text = "Through: ";
			lbl_day_from_s.Text = txt_From_Date.Text;
			lbl_day_to_s.Text = txt_To_Date.Text;
			lbl_day_from_sc.Text = txt_From_Date.Text;
			lbl_day_to_sc.Text = txt_To_Date.Text;
			lbl_day_from_a.Text = txt_From_Date.Text;
			lbl_day_to_a.Text = txt_To_Date.Text;
			lbl_day_from_ac.Text = txt_From_Date.Text;
			lbl_day_to_ac.Text = txt_To_Date.Text;
		}
		else
		{
			lbl_day_from_s1.Text = "All Days";
			lbl_day_from_s1c.Text = "All Days";
			lbl_day_from_a1.Text = "All Days";
			lbl_day_from_a1c.Text = "All Days";
			lbl_day_to_s1.Text = "";
			lbl_day_to_s1c.Text = "";
			lbl_day_to_a1.Text = "";
			lbl_day_to_a1c.Text = "";
			lbl_day_from_s.Text = "";
			lbl_day_to_s.Text = "";
			lbl_day_from_sc.Text = "";
			lbl_day_to_sc.Text = "";
			lbl_day_from_a.Text = "";
			lbl_day_to_a.Text = "";
			lbl_day_from_ac.Text = "";
			lbl_day_to_ac.Text = "";
		}
		// Update sends the new output back through the update panel.
		update_panel_data.Update();
	}

	/// <summary>
	/// Prints or emails the report last shown by a search. It rebuilds the filters, stores the
	/// rendered report per student and contact in the temp table and reads it back with
	/// GetStudentData. Each row with a valid contact address is emailed when email is on; other
	/// rows go one per page into a PDF. The email run is logged, the temp rows are deleted and the
	/// PDF is sent as a download.
	/// </summary>
	protected void btn_print_Click(object sender, EventArgs e)
	{
		// Get the user name
		CurrentUserSettings currUser = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
		// The user name is recorded in the email log.
		string print_user = currUser.UserName;

		string print_building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;

		bool email_isEmailChecked = cb_email.Checked;

		string studentStringdate = txt_From_Date.Text;
		string studentEndDate = txt_To_Date.Text;
		string studentGradeFrom = ddl_grade_from.SelectedValue;
		string studentGradeTo = ddl_grade_to.SelectedValue;
		string studentFrom = txt_student_from.Text;
		string studentTo = txt_student_to.Text;
		string advisorFrom = txt_advisor_from.Text;
		string advisorTo = txt_advisor_to.Text;

		string ListValue = "";
		string lbox = "";

		if (lbox_student_sub.Items.Count > 0)
		{
			for (int i = 0; i < lbox_student_sub.Items.Count; i++)
			{
				ListValue = lbox_student_sub.Items[i].Value;
				lbox = lbox + SqlNumber(ListValue) + ",";
			}
			lbox = lbox.Remove(lbox.Length - 1, 1);
		}

		studentGradeFrom = SqlGrade(studentGradeFrom);
		studentGradeTo = SqlGrade(studentGradeTo);

		string selectValue = rbl_select.SelectedValue.ToString();
		string dataRange = "";
		string selectStudents = "";
		string dataOrderBy = "";
		if (cb_all_dates.Checked != true)
		{
			dataRange = "AND DATE(d.DateAndTime) BETWEEN '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentStringdate)) + "' "
						+ "AND '" + SqlEscape(GalmeNia.Common_thread_safe.ReformatDateForMySQL(studentEndDate)) + "' ";
		}
		if (selectValue == "S")
		{
			selectStudents = "AND s.StudentID BETWEEN " + SqlNumber(studentFrom) + " AND " + SqlNumber(studentTo) + " ";
			dataOrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		}
		else if (selectValue == "R")
		{
			selectStudents = "AND s.StudentID IN (" + lbox + ") ";
			dataOrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + lbox + "');";
		}
		else if (selectValue == "G")
		{
			if (studentGradeFrom.Contains("K") && studentGradeTo.Contains("K"))
			{
				string kindergartenFrom = studentGradeFrom.Substring(1, 1);
				string kindergartenTo = studentGradeTo.Substring(1, 1);

				if (kindergartenFrom != "0" && kindergartenTo == "0")
				{
					selectStudents = selectStudents + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6) AND s.Grade = 0 ";
				}
				else
				{
					selectStudents = selectStudents + "AND s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND " + kindergartenTo + " AND s.Grade = 0 ";
				}
			}
			else
			{
				if (studentGradeFrom.Contains("K") && !studentGradeTo.Contains("K"))
				{
					string kindergartenFrom = studentGradeFrom.Substring(1, 1);
					if (kindergartenFrom != "0")
					{
						selectStudents = selectStudents + "AND (((s.KindergartenGroup BETWEEN " + kindergartenFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
					else
					{
						selectStudents = selectStudents + "AND ((s.KindergartenGroup = " + kindergartenFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + studentGradeTo + ")) ";
					}
				}
				else
				{
					selectStudents = selectStudents + "AND s.Grade BETWEEN " + studentGradeFrom + " AND " + studentGradeTo + " ";
				}
			}
			dataOrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		}
		else if (selectValue == "A")
		{
			selectStudents = "AND s.Homeroom BETWEEN " + SqlNumber(advisorFrom) + " AND " + SqlNumber(advisorTo) + " ";
			dataOrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
		}

		// Save report html to temp table to get it ready for printing
		CreateHtmlForTempTable();

		// The temp rows written just before by CreateHtmlForTempTable fill this query's
		// DisciplineReportHTML column, so those two calls must stay in this order; the filters
		// must also match the search that bound the repeaters.
		DataTable studentSqlTable = GetStudentData(dataRange, selectStudents, dataOrderBy);

		string print_school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		string print_address = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
		// The school year label is the session year and the next one, so a year N reads as
		// N-(N+1).
		string print_schoolyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
		string print_run_date = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
		string exportFilename = "DisciplineReportForStudent.pdf";
		// The PDF is written to a temporary file on disk and streamed to the client at the end.
		Document doc = new Document(PageSize.LETTER);
		string sOutFile = System.IO.Path.GetTempFileName();
		System.IO.FileStream outStream = new System.IO.FileStream(sOutFile, System.IO.FileMode.Create);
		PdfWriter wri = PdfWriter.GetInstance(doc, outStream);
		doc.Open();
		// Fonts in the site's fonts folder are registered so GetCurrentFont can find Arial by
		// name.
		FontFactory.RegisterDirectory(Server.MapPath("fonts\\"));
		float bottomSlug = 42f;
		float row = bottomSlug;
		float rowIncr = 0f;
		rowIncr = 8 * 1.3f;
		if (studentSqlTable.Rows.Count > 0)
		{
			int successCount = 0;
			string theErrors = "";
			string theSubject = "";
			string success = "";
			string emailAddress = "";
			string cc = "";
			string bcc = "";
			if (email_isEmailChecked)
			{
				// Get Contact Info
				success = txt_reply_to.Text;
				// Saving the reply-to address lets Page_Load fill it in on the next visit.
				PrireTia.Common.SavePreference("StudentDisciplineRept_ReplyTo", success);
				cc = txt_cc.Text;
				bcc = txt_bcc.Text;
				theSubject = "Discipline Report";
				bool html = true;
				// The sender is the SendFromEmailAddress admin setting; when that fails the
				// address check, the reply-to address is used instead.
				emailAddress = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
				if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(emailAddress))
				{
					emailAddress = success;
				}
				// Check email addresses for any errors. Enter data into table.
				for (int i = 0; i < studentSqlTable.Rows.Count; i++)
				{
					// Each student row is one contact, and the message goes to every valid address
					// among that contact's eight email columns.
					string contactEmail1 = studentSqlTable.Rows[i]["ContactEmail1"].ToString();
					string contactEmail2 = studentSqlTable.Rows[i]["ContactEmail2"].ToString();
					string contactEmail3 = studentSqlTable.Rows[i]["ContactEmail3"].ToString();
					string contactEmail4 = studentSqlTable.Rows[i]["ContactEmail4"].ToString();
					string contactEmail5 = studentSqlTable.Rows[i]["ContactEmail5"].ToString();
					string contactEmail6 = studentSqlTable.Rows[i]["ContactEmail6"].ToString();
					string contactEmail7 = studentSqlTable.Rows[i]["ContactEmail7"].ToString();
					string contactEmail8 = studentSqlTable.Rows[i]["ContactEmail8"].ToString();

					// Convert from iso-8859-1 encoding
					Byte[] temp = (Byte[])studentSqlTable.Rows[i]["DisciplineReportHTML"];
					// The stored report bytes are taken as ISO-8859-1, converted to UTF-8 bytes
					// and then decoded as UTF-8 text.
					temp = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, temp);
					string m_body = System.Text.Encoding.UTF8.GetString(temp);
					int currentUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
					MySqlConnection currMySQLconn = new MySqlConnection(DataAccess.ConnectionString());
					// The sending user's signature is appended below the report body.
					String sigTable = Common_thread_safe.GetEmailSignatureOffice(currentUserId, currMySQLconn);
					m_body += "<br/>" + sigTable;

					MailMessage theMessage = new MailMessage();
					theMessage.From = new MailAddress(emailAddress, Common.GetSenderDisplayName(Convert.ToInt16(building_number)));
					theMessage.ReplyToList.Add(success);
					theMessage.Subject = theSubject;
					theMessage.Body = m_body;
					theMessage.IsBodyHtml = html;
					theMessage.Priority = MailPriority.Normal;
					// A message is sent only when at least one of the eight addresses passes the
					// check; rows with none keep EmailSent 0 and a blank Reason, so they end up in
					// the PDF.
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail1) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail2) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail3) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail4) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail5) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail6) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail7) || GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail8))
					{
						if (cc != "")
						{
							// CC and BCC are comma-separated lists; each entry is checked after
							// trimming, and entries that fail are skipped.
							string[] emails = cc.Split(',');
							foreach (string email in emails)
							{
								string trimmedValue = email.ToString();
								if (GalmeNia.Common_thread_safe.IsValidEmailAddress(trimmedValue.Trim()))
								{
									theMessage.CC.Add(trimmedValue);
								}
							}
						}
						if (bcc != "")
						{
							string[] emails = bcc.Split(',');
							foreach (string email in emails)
							{
								string trimmedValue = email.ToString();
								if (GalmeNia.Common_thread_safe.IsValidEmailAddress(trimmedValue.Trim()))
								{
									theMessage.Bcc.Add(trimmedValue);
								}
							}
						}

						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail1)) { theMessage.To.Add(contactEmail1); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail2)) { theMessage.To.Add(contactEmail2); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail3)) { theMessage.To.Add(contactEmail3); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail4)) { theMessage.To.Add(contactEmail4); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail5)) { theMessage.To.Add(contactEmail5); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail6)) { theMessage.To.Add(contactEmail6); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail7)) { theMessage.To.Add(contactEmail7); }
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactEmail8)) { theMessage.To.Add(contactEmail8); }

						// On success the row is marked EmailSent and counted; on failure the error
						// text is stored in Reason for the log.
						if (PrireTia.Common.SendEmail(theMessage, ref theErrors))
						{
							studentSqlTable.Rows[i]["EmailSent"] = 1;
							successCount++;
						}
						else
						{
							studentSqlTable.Rows[i]["Reason"] = theErrors;
						}
					}
				}
			}
			// Arial at size 8 is used throughout the emailed summary page.
			Font fontArial8 = GetCurrentFont("Arial", 8, false, false, false);
			fontArial8.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8f);
			// The separator is drawn 6 points below its line of text.
			LineSeparator line = new LineSeparator();
			line.Offset = -6f;

			// Print report of emailed students if emailing
			if (email_isEmailChecked)
			{
				// When emailing, the PDF starts with a summary page listing each emailed student,
				// contact and addresses.
				doc.Open();
				Paragraph pr = new Paragraph(print_school_name + "          "
						+ print_address + "          "
						+ print_schoolyear + "          "
						+ print_run_date + "          "
						+ "Discipline Reports (Emailed)", fontArial8);
				pr.Alignment = 0;
				doc.Add(new Paragraph(pr));
				Paragraph pr2 = new Paragraph();
				pr2 = new Paragraph("Emailed " + successCount.ToString() + " discipline reports.", fontArial8);
				pr2.Alignment = 0;
				pr2.Add(line);
				doc.Add(new Paragraph(pr2));
				doc.Add(new Paragraph("\n"));
				// A 30-column table with three cells spanning 10 columns each gives three equal
				// columns.
				PdfPTable table = new PdfPTable(30);
				table.HorizontalAlignment = 0;
				PdfPCell cell = new PdfPCell(new Phrase("Student Name", fontArial8));
				cell.Colspan = 10;
				cell.Border = 0;
				table.AddCell(cell);
				PdfPCell cell1 = new PdfPCell(new Phrase("Contact Name", fontArial8));
				cell1.Colspan = 10;
				cell1.Border = 0;
				table.AddCell(cell1);
				PdfPCell cell2 = new PdfPCell(new Phrase("Email Address", fontArial8));
				cell2.Colspan = 10;
				cell2.Border = 0;
				table.AddCell(cell2);
				for (int i = 0; i < studentSqlTable.Rows.Count; i++)
				{
					if (Convert.ToBoolean(studentSqlTable.Rows[i]["EmailSent"]))
					{
						string allEmails = "";
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail1"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail1"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail2"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail2"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail3"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail3"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail4"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail4"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail5"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail5"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail6"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail6"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail7"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail7"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[i]["ContactEmail8"].ToString()))
						{
							allEmails = allEmails + studentSqlTable.Rows[i]["ContactEmail8"].ToString() + ";";
						}
						// A row reaches here only when EmailSent was set, which needs a valid
						// address, so allEmails holds at least one address and a trailing
						// semicolon for Remove to drop.
						allEmails = allEmails.Remove(allEmails.Length - 1, 1);

						string stuname = studentSqlTable.Rows[i]["FullName"].ToString();
						string priContact = studentSqlTable.Rows[i]["ContactName"].ToString();

						PdfPCell cell3 = new PdfPCell(new Phrase(stuname, fontArial8));
						cell3.Colspan = 10;
						cell3.Border = 0;
						table.AddCell(cell3);
						PdfPCell cell4 = new PdfPCell(new Phrase(priContact, fontArial8));
						cell4.Colspan = 10;
						cell4.Border = 0;
						table.AddCell(cell4);
						PdfPCell cell5 = new PdfPCell(new Phrase(allEmails, fontArial8));
						cell5.Colspan = 10;
						cell5.Border = 0;
						table.AddCell(cell5);
					}
				}
				doc.Add(table);
				doc.NewPage();
			}

			// Each row not emailed, because email was off, no address passed or sending failed,
			// gets its stored report HTML on a page of its own.
			for (int i = 0; i < studentSqlTable.Rows.Count; i++)
			{
				if (!Convert.ToBoolean(studentSqlTable.Rows[i]["EmailSent"]))
				{
					// Convert from iso-8859-1 encoding
					Byte[] temp = (Byte[])studentSqlTable.Rows[i]["DisciplineReportHTML"];
					temp = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, temp);
					string m_body = System.Text.Encoding.UTF8.GetString(temp).Replace("<hr />", "<br/>");// Replace created because the itextsharp library does not recognize <hr/> elements.

					StyleSheet styles = new StyleSheet();
					styles.LoadTagStyle("td", "size", "1");
					// HTMLWorker turns the report HTML into PDF elements, with table cells given
					// the small size set above.
					ArrayList p = HTMLWorker.ParseToList(new StringReader(m_body), styles);
					for (int k = 0; k < p.Count; k++)
					{
						doc.Add((IElement)p[k]);
					}
					row += rowIncr;
					doc.NewPage();
					row = bottomSlug;
				}
			}
			doc.Close();
			System.IO.FileInfo reportPath = new System.IO.FileInfo(sOutFile);

			if (email_isEmailChecked) // Insert email records into email log table
			{
				// selectType starts with the radio button text and adds the chosen range or the
				// picked StudentIDs.
				string selectType = rbl_select.SelectedItem.Text;
				string selectTypeValue = rbl_select.SelectedValue;
				switch (selectTypeValue)
				{
					case "S":
						selectType = selectType + " - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
						break;
					case "R":

						string sublistValue = "";
						string sublistStudentID = "";
						if (lbox_student_sub.Items.Count > 0)
						{
							for (int i = 0; i < lbox_student_sub.Items.Count; i++)
							{
								sublistValue = lbox_student_sub.Items[i].Value;
								sublistStudentID = sublistStudentID + sublistValue + ",";
							}
							sublistStudentID = sublistStudentID.Remove(sublistStudentID.Length - 1, 1);
						}

						selectType = selectType + " - StudentIDs:  " + sublistStudentID;
						break;
					case "G":
						selectType = selectType + " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
						break;
					case "A":
						selectType = selectType + " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
						break;
					default:
						break;
				}
				string dateHeader = "";
				// The date line in the log shows All Dates or the From and To texts as entered.
				if (cb_all_dates.Checked == true)
				{
					dateHeader = "<b>All Dates</b>";
				}
				else
				{
					dateHeader = "<b>From:  </b>" + txt_From_Date.Text + " <b>to: </b>" + txt_To_Date.Text;
				}

				string notEmailed = "";
				string Emailed = "";
				for (int k = 0; k < studentSqlTable.Rows.Count; k++)
				{
					string allEmails = "";
					string name = studentSqlTable.Rows[k]["ContactName"].ToString();
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail1"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail1"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail2"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail2"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail3"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail3"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail4"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail4"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail5"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail5"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail6"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail6"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail7"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail7"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(studentSqlTable.Rows[k]["ContactEmail8"].ToString()))
					{
						allEmails = allEmails + studentSqlTable.Rows[k]["ContactEmail8"].ToString() + ";";
					}
					bool isEmailed = System.Convert.ToBoolean(studentSqlTable.Rows[k]["EmailSent"]);
					string reason = studentSqlTable.Rows[k]["Reason"].ToString().Trim();
					// Reason starts as 40 spaces and trims to empty unless a send error was
					// stored; a contact with no valid address appears in neither list.
					if (allEmails != "")
					{
						if (isEmailed && reason == "")
						{
							Emailed = Emailed + "<tr><td>" + name + ": " + allEmails + "</td></tr>";
						}

						if (!isEmailed && reason != "")
						{
							notEmailed = notEmailed + "<tr><td>" + name + ": " + allEmails + " - Reason: " + reason + "</td></tr>";
						}
					}
				}
				// Log
				string logHtml = "<table>"
								 + "<tr><td><b>" + print_schoolyear + " " + print_building_name + "(" + building_number.PadLeft(3, '0') + ") Discipline Report - For Student Email sent by user: </b>"
								 + print_user + ". </td></tr>"
								 + "<tr><td><b>Selected:  </b>" + selectType + "</td></tr>"
								 + "<tr><td>" + dateHeader + "</td></tr>"
								 + "<tr><td><b>" + cb_print_comments.Text + ":  </b>" + cb_print_comments.Checked.ToString() + "</td></tr>"
								 + "<tr><td><b>From:  </b>" + emailAddress + "</td></tr>"
								 + "<tr><td><b>Reply To Address:  </b>" + success + "</td></tr>"
								 + "<tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr>"
								 + "<tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr>"
								 + "<tr><td><b>Subject:  </b>" + theSubject + "</td></tr>"
								 + "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>"
								 + notEmailed
								 + "<tr><td><b>Listed names were emailed:  </b></td></tr>"
								 + Emailed
								 + "</table>";
				// The building number is padded to three digits in the log, so 7 becomes 007.
				PrireTia.SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, building_number.PadLeft(3, '0'), print_schoolyear, logHtml, (short)PrivilegeMethods.eModules.Discipline, currUser.UserName);
			}
			// Remove records from temp table
			string emailDisciplineReportsTempName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp");
			int UserRecordNumber = currUser.UserID;
			// This user's temp rows are removed once the PDF is built, so the next print starts
			// from newly rendered HTML.
			DataAccess.RunNonQueryTransaction("DELETE FROM " + emailDisciplineReportsTempName + " "
											  + " WHERE UserRecordNumber = " + UserRecordNumber + ";");

			// The PDF is sent as an attachment, and the temp file is deleted after flushing and
			// before Response.End stops the request.
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + exportFilename);
			Response.ContentType = "application/pdf";
			Response.WriteFile(reportPath.FullName);
			Response.Flush();
			reportPath.Delete();
			Response.End();
		}
		else
		{
			// With no matching rows, an alert is shown and no file is sent.
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
			// One paragraph is added because iTextSharp will not close a document with no pages;
			// the empty temp file is then deleted.
			doc.Add(new Paragraph("."));
			doc.Close();
			System.IO.FileInfo tempPath = new System.IO.FileInfo(sOutFile);
			tempPath.Delete();
		}
	}

	/// <summary>
	/// Writes text into a fixed rectangle on a PDF canvas through ColumnText, with strAlign mapped
	/// by GetElementAlignment.
	/// </summary>
	protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
	{
		ColumnText txt = new ColumnText(canvas);
		txt.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, GetElementAlignment(strAlign));
		txt.Go();
	}

	/// <summary>
	/// Looks up a registered font by name and applies the size and styles; the flags are ORed, so
	/// bold plus underline gives Font.BOLD | Font.UNDERLINE.
	/// </summary>
	protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
	{
		Font currentFont = FontFactory.GetFont(currentFontName);

		currentFont.SetStyle((bold ? Font.BOLD : 0) | (italic ? Font.ITALIC : 0) | (underline ? Font.UNDERLINE : 0));
		currentFont.Size = currentFontSize;
		return currentFont;
	}

	/// <summary>
	/// Maps "Right" and "Center" to iTextSharp alignments; any other string, null included, falls
	/// to left.
	/// </summary>
	protected int GetElementAlignment(string fontAlignment)
	{
		int align = 0;
		switch (fontAlignment)
		{
			case "Right":
				align = Element.ALIGN_RIGHT;
				break;
			case "Center":
				align = Element.ALIGN_CENTER;
				break;
			default:
				align = Element.ALIGN_LEFT;
				break;
		}
		return align;
	}

	/// <summary>
	/// In the footer of a homeroom student's discipline repeater, shows the no-data label when no
	/// discipline item was bound; Items holds only data items, and by the footer all of them are
	/// bound, so the count is final.
	/// </summary>
	protected void rpt_advisor_discipline_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
		{
			Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
			lbl_no_data.Visible = true;
		}
	}

	/// <summary>
	/// For each homeroom, binds the student repeater of the current comment variant to that
	/// homeroom's students through advisor_id.
	/// </summary>
	protected void rpt_advisors_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			if (cb_print_comments.Checked == false)
			{
				Repeater re2 = e.Item.FindControl("rpt_advisor_students_child") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("advisor_id");
				re2.DataBind();
			}
			else
			{
				Repeater re2 = e.Item.FindControl("rpt_advisor_students_childc") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("advisor_id");
				re2.DataBind();
			}
		}
	}

	/// <summary>
	/// For each student under a homeroom, binds the discipline repeater through StuFamRefNum and,
	/// when subtotals are on, the totals repeater through StuRefNum, showing or hiding the totals
	/// labels to match. The StuRefNum relation exists only when cb_subtotals was checked, and the
	/// search reads the same checkbox in the same request.
	/// </summary>
	protected void rpt_advisor_students_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			if (cb_print_comments.Checked == false)
			{
				Repeater re2 = e.Item.FindControl("rpt_advisor_discipline_child") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuFamRefNum");
				re2.DataBind();
				if (cb_subtotals.Checked)
				{
					Repeater re3 = e.Item.FindControl("rpt_advisor_totals") as Repeater;
					re3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
					re3.DataBind();
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_advisor_totals");
					lbl.Visible = true;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_advisor_totals2");
					lbl2.Visible = true;
				}
				else
				{
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_advisor_totals");
					lbl.Visible = false;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_advisor_totals2");
					lbl2.Visible = false;
				}
			}
			else
			{
				Repeater re2 = e.Item.FindControl("rpt_advisor_discipline_childc") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuFamRefNum");
				re2.DataBind();
				if (cb_subtotals.Checked)
				{
					Repeater re3 = e.Item.FindControl("rpt_advisor_totalsc") as Repeater;
					re3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
					re3.DataBind();
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_advisor_totalsc");
					lbl.Visible = true;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_advisor_totalsc2");
					lbl2.Visible = true;
				}
				else
				{
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_advisor_totalsc");
					lbl.Visible = false;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_advisor_totalsc2");
					lbl2.Visible = false;
				}
			}
		}
	}


	/// <summary>
	/// Works like the homeroom student handler, but for the student-first output and its own
	/// repeater and label IDs.
	/// </summary>
	protected void rpt_student_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			if (cb_print_comments.Checked == false)
			{
				Repeater re2 = e.Item.FindControl("rpt_discipline_child") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuFamRefNum");
				re2.DataBind();
				if (cb_subtotals.Checked)
				{
					Repeater re3 = e.Item.FindControl("rpt_totals") as Repeater;
					re3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
					re3.DataBind();
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_totals");
					lbl.Visible = true;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_totals2");
					lbl2.Visible = true;
				}
				else
				{
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_totals");
					lbl.Visible = false;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_totals2");
					lbl2.Visible = false;
				}
			}
			else
			{
				Repeater re2 = e.Item.FindControl("rpt_discipline_childc") as Repeater;
				re2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuFamRefNum");
				re2.DataBind();
				if (cb_subtotals.Checked)
				{
					Repeater re3 = e.Item.FindControl("rpt_totalsc") as Repeater;
					re3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
					re3.DataBind();
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_totalsc");
					lbl.Visible = true;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_totalsc2");
					lbl2.Visible = true;
				}
				else
				{
					HtmlControl lbl = (HtmlControl)e.Item.FindControl("lbl_totalsc");
					lbl.Visible = false;
					HtmlControl lbl2 = (HtmlControl)e.Item.FindControl("lbl_totalsc2");
					lbl2.Visible = false;
				}
			}
		}
	}

	/// <summary>
	/// Shows the no-data label in the footer when a student has no bound discipline items, choosing
	/// the label of the comments variant.
	/// </summary>
	protected void rpt_discipline_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
		{
			if (cb_print_comments.Checked == false)
			{
				Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_s");
				lbl_no_data.Visible = true;
			}
			else
			{
				Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_sc");
				lbl_no_data.Visible = true;
			}
		}
	}

	/// <summary>
	/// Checking email enables reply-to, CC and BCC; unchecking it clears CC and BCC but keeps the
	/// reply-to text.
	/// </summary>
	protected void cb_email_CheckedChanged(Object sender, EventArgs e)
	{
		if (cb_email.Checked == true)
		{
			txt_reply_to.CssClass = "textbox";
			txt_reply_to.Enabled = true;
			txt_cc.CssClass = "textbox";
			txt_cc.Enabled = true;
			txt_bcc.CssClass = "textbox";
			txt_bcc.Enabled = true;
		}
		else
		{
			txt_reply_to.CssClass = "textbox_readonly";
			txt_reply_to.Enabled = false;
			txt_cc.CssClass = "textbox_readonly";
			txt_cc.Enabled = false;
			txt_cc.Text = "";
			txt_bcc.CssClass = "textbox_readonly";
			txt_bcc.Enabled = false;
			txt_bcc.Text = "";
		}
	}

	/// <summary>
	/// Turning All Dates on disables and empties both dates; turning it off re-enables them but
	/// leaves them empty.
	/// </summary>
	protected void cb_all_dates_CheckedChanged(Object sender, EventArgs e)
	{
		if (cb_all_dates.Checked != true)
		{
			lbl_From_Date.Enabled = true;
			txt_From_Date.Enabled = true;
			img_btn1.Enabled = true;
			CalendarExtender1.Enabled = true;
			lbl_To_Date.Enabled = true;
			txt_To_Date.Enabled = true;
			img_btn2.Enabled = true;
			CalendarExtender2.Enabled = true;
			txt_From_Date.CssClass = "textbox";
			txt_To_Date.CssClass = "textbox";
		}
		else
		{
			lbl_From_Date.Enabled = false;
			txt_From_Date.Enabled = false;
			img_btn1.Enabled = false;
			CalendarExtender1.Enabled = false;
			lbl_To_Date.Enabled = false;
			txt_To_Date.Enabled = false;
			img_btn2.Enabled = false;
			CalendarExtender2.Enabled = false;

			txt_From_Date.Text = "";
			txt_To_Date.Text = "";

			txt_From_Date.CssClass = "textbox_readonly";
			txt_To_Date.CssClass = "textbox_readonly";
		}
	}

	/// <summary>
	/// Renders the report repeater for the current mode and comment setting into HTML, cuts it into
	/// one block per record between the start and end div markers, and inserts each block with its
	/// StuRefNum and FamRefNum into the user's temp table. btn_print_Click reads these rows back
	/// through GetStudentData.
	/// </summary>
	protected void CreateHtmlForTempTable()
	{
		// The table name and the user ID must match the ones GetStudentData joins on and
		// btn_print_Click deletes by.
		string emailDisciplineReportsTempName = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailDisciplineReports_Temp");
		int UserRecordNumber = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserID;

		string selectValue = rbl_select.SelectedValue;
		bool isStudent = false;
		// Modes S, R and G render the student repeater; A, and any other value, render the
		// homeroom repeater.
		switch (selectValue)
		{
			case "S":
				isStudent = true;
				break;
			case "R":
				isStudent = true;
				break;
			case "G":
				isStudent = true;
				break;
			case "A":
				isStudent = false;
				break;
		}

		// Get html for printing a PDF to attach to email
		StringBuilder stringBuilder = new StringBuilder();

		// RenderControl writes the repeater's HTML into the StringBuilder instead of the response.
		HtmlTextWriter htmlWriter = new HtmlTextWriter(new StringWriter(stringBuilder));

		if (isStudent == true)
		{
			if (cb_print_comments.Checked == false)
			{
				this.rpt_student_parent.RenderControl(htmlWriter);
			}
			else
			{
				this.rpt_student_parentc.RenderControl(htmlWriter);
			}
		}
		else
		{
			if (cb_print_comments.Checked == false)
			{
				this.rpt_advisors_parent.RenderControl(htmlWriter);
			}
			else
			{
				this.rpt_advisors_parentc.RenderControl(htmlWriter);
			}
		}
		string sweetTalk = stringBuilder.ToString();

		// The start marker is only the opening of a div tag, so each piece after the split begins
		// with the rest of that tag.
		string startDelimiter = "<div id=\"div_start_record\"";
		string endDelimiter = "<div id=\"div_end_record\" style=\"display:none\"></div>";

		string[] stringSeparators = new string[] { startDelimiter, endDelimiter };
		string[] result;
		// Empty pieces are dropped, and pieces without both numbers, such as text between records,
		// are skipped below.
		result = sweetTalk.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
		foreach (string s in result)
		{
			string fixedValue = s.ToString();
			// Extract StuRefNum and FamRefNum values for each record
			string pattern = "StuRefNum='(?<StuRefNum>[0-9]+)' FamRefNum='(?<FamRefNum>[0-9]+)'";
			// A piece containing StuRefNum='12' FamRefNum='34' yields 12 and 34; FamRefNum='0'
			// also matches and lines up with the placeholder 0 from GetStudentData.
			Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
			Match m = regex.Match(fixedValue);

			string stu = m.Groups["StuRefNum"].ToString();
			string fam = m.Groups["FamRefNum"].ToString();
			if (stu != "" && fam != "")
			{
				long StuRefNum = Convert.ToInt64(stu);
				// The markers are put back around the block and the HTML is escaped before being
				// joined into the insert; each block becomes one row stamped with this user and
				// the current time.
				long FamRefNum = Convert.ToInt64(fam);
				// Build delimited with start/end
				string htmlDoc = startDelimiter + " " + fixedValue + endDelimiter;
				// Escape the html to be ready for database insert
				htmlDoc = SqlEscape(htmlDoc);
				// Enter item into temp table
				DataAccess.RunNonQueryTransaction("INSERT INTO " + emailDisciplineReportsTempName + " (StuRefNum, FamRefNum, DisciplineReportHTML, UserRecordNumber, UpdateDate) "
											   + "VALUES ("
											   + StuRefNum + ", "
											   + FamRefNum + ", '"
											   + htmlDoc + "', "
											   + UserRecordNumber + ", "
											   + "Now());");
			}
		}
	}

	/// <summary>
	/// Returns the trimmed input when it parses as an invariant-culture decimal with optional
	/// surrounding spaces, sign and decimal point, and otherwise the word NULL: " 42 " gives "42"
	/// and "-3.5" stays, while "1,000", "12a", "" and null give NULL.
	/// </summary>
	protected static string SqlNumber(string value)
	{
		decimal number;
		if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
		{
			return value.Trim();
		}
		return "NULL";
	}

	/// <summary>
	/// Null becomes an empty string, and other text goes through MySqlHelper.EscapeString so quotes
	/// and backslashes can sit inside a single-quoted SQL literal.
	/// </summary>
	protected static string SqlEscape(string value)
	{
		if (value == null)
		{
			return "";
		}
		return MySqlHelper.EscapeString(value);
	}

	/// <summary>
	/// Keeps K followed by digits, such as K3, unchanged for the kindergarten checks; any other
	/// value goes through SqlNumber.
	/// </summary>
	private static string SqlGrade(string value)
	{
		if (value != null && Regex.IsMatch(value, "^K[0-9]+$"))
		{
			return value;
		}
		return SqlNumber(value);
	}
}
