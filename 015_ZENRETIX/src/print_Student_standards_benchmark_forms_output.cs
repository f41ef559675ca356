/*
 * Produces the standards and benchmarks report-card PDF for students picked on a web form and,
 * when asked, emails each student's form to family contacts and to the students.
 * Do_print_standards_benchmark_forms_output reads the form controls, rewrites the stored term
 * ending days, loads grades, comments and attendance into tables, then calls CreatePDF once per
 * student, either into a per-student in-memory PDF for email or into one combined PDF. Fields of
 * the partial class, such as the student table, course rows and current StuRefNum, are filled
 * before those calls. The combined PDF is streamed to the browser and the request is ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using System.Net.Mail;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using MySql.Data.MySqlClient;
using RalraTo;
using PrireTia;
using GalmeNia;

public partial class print_Student_standards_benchmark_forms_output
{
	/// <summary>
	/// Runs the whole report in one pass. It reads the criteria, writes the term ending days back
	/// to the database, builds the course and attendance tables, sends any emails, and finally
	/// writes the combined PDF into the HTTP response and ends it. The placeholder must hold every
	/// control looked up below: FindControl yields null for a missing ID, and the first member
	/// access on that null throws.
	/// </summary>
	public void Do_print_standards_benchmark_forms_output(ContentPlaceHolder incph)
	{
		//
		cph = incph;

		CurrentUserSettings.GetCurrentUserPriv(13);

		// The session must hold a CurrentUserSettings object under currUserObject. The user name
		// read here goes only into the email log heading and the log entry written near the end.
		string strUserDescr = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

		// Used only in the email log heading; the headers of the downloaded PDF read the same
		// license name again into buildingNameString.
		string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;

		ElsaVo.Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);

		//Get the students
		_dtStudents = GetMasterStudentTable();

		//Fill the ContactsDataSet
		_dsContacts = FillContactsDataSet();

		//Build SQL table names used in this report

		//this is an annual table
		string sqlStudent_sb_forms = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");

		//This is the Templates table name
		string sqlTableTemplates = "Templates_StandardsBenchmarkForms";

		//Get the forms info for this building and year
		string sqlTemplates = "SELECT sbf.Name, sbf.Content " +
			"FROM " + sqlTableTemplates + " sbf " +
			"JOIN " + sqlStudent_sb_forms + " ssbf ON " +
			"ssbf.FormName = sbf.Name " +
			"GROUP BY sbf.Name " +
			"ORDER BY sbf.Name;";
		// Lists each template name that this year's per-student form table references at least
		// once. The GROUP BY keeps one row per name, the rows come sorted by name, and the result
		// is kept in a field of the partial class rather than a local.
		dt_Forms_Templates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlTemplates);

		//Store the report criteria variables
		DropDownList ddlGradeFrom = (DropDownList)cph.FindControl("ddl_grade_from");
		// Every control is found by its ID and cast directly. A control of another type under that
		// ID would throw InvalidCastException here, before any database work starts.
		DropDownList ddlGradeTo = (DropDownList)cph.FindControl("ddl_grade_to");
		TextBox txtStudentFrom = (TextBox)cph.FindControl("txt_student_from");
		TextBox txtStudentTo = (TextBox)cph.FindControl("txt_student_to");
		TextBox txtAdvisorFrom = (TextBox)cph.FindControl("txt_advisor_from");
		TextBox txtAdvisorTo = (TextBox)cph.FindControl("txt_advisor_to");
		ListBox lbStudentSubset = (ListBox)cph.FindControl("lbox_student_sub");
		RadioButtonList rblDataSelection = (RadioButtonList)cph.FindControl("rbl_select");
		RadioButtonList rblPaperSize = (RadioButtonList)cph.FindControl("rbl_paper_size");
		// The paper-size value is passed on unchanged, as a string, to every CreatePDF call below.
		string isPapersizeSmall = rblPaperSize.SelectedValue;

		DropDownList ddlTermType = (DropDownList)cph.FindControl("ddl_term_types");

		// Only the radio list of the chosen term family is read. It is read once in the term
		// switch below and again when the email log builds its Term line.
		RadioButtonList rblTermQuarters = (RadioButtonList)cph.FindControl("rbl_Quarters");
		RadioButtonList rblTermSemesters = (RadioButtonList)cph.FindControl("rbl_Semesters");
		RadioButtonList rblTermTrimesters = (RadioButtonList)cph.FindControl("rbl_Trimesters");
		RadioButtonList rblTermWeeks = (RadioButtonList)cph.FindControl("rbl_Weeks");
		RadioButtonList rblTermSummer = (RadioButtonList)cph.FindControl("rbl_Summer");

		// isEmail decides the whole flow. When it is false, no messages are sent, no summary pages
		// are written and no communication log entry is made, so the combined PDF is built from
		// the student rows alone.
		var isEmail = ((CheckBox)cph.FindControl("cb_email")).Checked;

		var cbEmailStudent = (CheckBox)cph.FindControl("cb_email_student");
		var isEmailStudent = cbEmailStudent.Checked;
		// The reply-to text is added to every outgoing message. It also becomes the sender address
		// when the admin settings hold no valid sender.
		var replyTo = ((TextBox)cph.FindControl("txt_reply_to")).Text;

		var txtCC = (TextBox)cph.FindControl("txt_cc");
		var ccEmails = txtCC.Text;

		var txtBCC = (TextBox)cph.FindControl("txt_bcc");
		var bccEmails = txtBCC.Text;

		// Both uploads are optional. HasFile decides whether each one counts toward the size limit
		// and whether it is attached to each message.
		var fileUpload1 = (FileUpload)cph.FindControl("FileUpload1");
		var fileUpload2 = (FileUpload)cph.FindControl("FileUpload2");

		var radEditor = (RadEditor)cph.FindControl("rad_editor_email_body");
		// The editor's HTML is read once and placed at the top of every message body, followed by
		// a fixed line and the sending user's office signature.
		var editorContent = radEditor.Content;

		// Table names are resolved once here. The two helpers choose between year-only and
		// year-and-building names, while the static schemes table and the two contact tables keep
		// fixed names.
		string sqlTableStudents = SqlTableDefinitions.GetAYearTablename("Students");
		string sqlTableScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string sqlTableScheduleGradesOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
		string sqlTableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string sqlTableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string sqlTableGradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
		string sqlTableGradingSchemes = "static_gradingschemes";
		string sqlTableTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string sqlTableEndingDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
		string sqlTableAttendanceView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		string sqlTableComments = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
		string sqlTableContacts = "Contacts";
		string sqlTableStuContactRef = "StuContactRef";
		SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
		SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
		SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
		SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
		// The standards and benchmarks table names are used only when the building license enables
		// standards and benchmarks, further down.
		string sqlTableStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
		string sqlTableBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
		string sqlTableDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
		string sqlTableTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
		// The building number is concatenated straight into several WHERE clauses. Padded to three
		// digits, it also goes into the email log.
		string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

		string studentID_Sub_temp = "";
		string studentIDsStr = "";

		//collect the selected student IDs
		if (lbStudentSubset.Items.Count > 0)
		{
			// Builds the comma-separated ID list for the "R" selection from the SqlNumber form of
			// each item. Items "101" and "7x" give "101,NULL", because text that is not a whole
			// number turns into NULL.
			for (int i = 0; i < lbStudentSubset.Items.Count; i++)
			{
				studentID_Sub_temp = SqlNumber(lbStudentSubset.Items[i].Value);
				studentIDsStr = studentIDsStr + studentID_Sub_temp + ",";
			}
			// Drops the trailing comma. This runs only when the list had at least one item, so
			// studentIDsStr stays empty when nothing was picked.
			studentIDsStr = studentIDsStr.Remove(studentIDsStr.Length - 1, 1);
		}

		// The data-selection code is matched against S, R, G and A in the switch that builds
		// dataSelectionSQLStr. Any other value leaves that filter empty.
		string chosenTabledata = rblDataSelection.SelectedValue;
		string dataSelectionSQLStr = "";

		//get the grade values
		DataTable dt_TermNames = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue " +
			"FROM " + sqlTableGradeValues + ";");

		//
		int selectedTermType = Convert.ToInt32(ddlTermType.SelectedItem.Value);

		// selectedID comes from the radio list of whichever term family is chosen, and later picks
		// the term codes added to the course query. It stays 0 if the term type matches no case.
		int selectedID = 0;

		//get the ending day of each term
		string sqlEndDaysQuery = "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber , " +
			"DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate " +
			"FROM " + sqlTableTermDates + " td " +
			"LEFT JOIN " + sqlTableDayNames + " d ON " +
			"td.EndDate = d.DayDate;";
		// Returns one row per entry of the term-dates table. The LEFT JOIN keeps terms whose end
		// date has no day-name row; for those, IFNULL makes DayNumber 0, and the null DayDate
		// later converts to an empty string.
		DataTable dtEndDaysbyTermCode = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlEndDaysQuery);

		// Clearing the text matters. If the chosen term type matches none of the cases below, this
		// empty string is what reaches RunNonQueryTransaction.
		sqlEndDaysQuery = "";

		switch (selectedTermType)
		{
			case 4:		//ddl_term_types text = Quarter

				//get the index of the Term Code and assign the selected value to it
				selectedID = Convert.ToInt32(rblTermQuarters.SelectedItem.Value);

				// Each Select must find at least one row. If a term code is missing from the
				// term-dates table, indexing [0] throws IndexOutOfRangeException and the report
				// stops.
				DataRow[] dr1 = dtEndDaysbyTermCode.Select("TermCode = 4");
				DataRow[] dr2 = dtEndDaysbyTermCode.Select("TermCode = 5");
				DataRow[] dr3 = dtEndDaysbyTermCode.Select("TermCode = 6");
				DataRow[] dr4 = dtEndDaysbyTermCode.Select("TermCode = 7");

				// The day numbers feed the UPDATE built below. The formatted dates are kept in
				// fields for the email log's Term line.
				end_day_1 = Convert.ToInt32(dr1[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(dr2[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(dr3[0]["DayNumber"]);
				end_day_4 = Convert.ToInt32(dr4[0]["DayNumber"]);

				end_date_1 = dr1[0]["DayDate"].ToString();
				end_date_2 = dr2[0]["DayDate"].ToString();
				end_date_3 = dr3[0]["DayDate"].ToString();
				end_date_4 = dr4[0]["DayDate"].ToString();


				sqlEndDaysQuery = "UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_1 + " WHERE LineNumber = 2;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_2 + " WHERE LineNumber = 4;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_3 + " WHERE LineNumber = 6;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_4 + " WHERE LineNumber = 8;";
				break;

			case 2:		//ddl_term_types text = semester

				selectedID = Convert.ToInt32(rblTermSemesters.SelectedItem.Value);

				dr1 = dtEndDaysbyTermCode.Select("TermCode = 2");
				dr2 = dtEndDaysbyTermCode.Select("TermCode = 3");

				end_day_1 = Convert.ToInt32(dr1[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(dr2[0]["DayNumber"]);

				end_date_1 = dr1[0]["DayDate"].ToString();
				end_date_2 = dr2[0]["DayDate"].ToString();

				//update the ending days for each reporting period
				sqlEndDaysQuery = "UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_1 + " WHERE LineNumber = 4;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_2 + " WHERE LineNumber = 8;";

				break;

			case 8:		//ddl_term_types text = trimester

				//get the index of the Term Code and assign the selected value to it
				selectedID = Convert.ToInt32(rblTermTrimesters.SelectedItem.Value);

				dr1 = dtEndDaysbyTermCode.Select("TermCode = 8");
				dr2 = dtEndDaysbyTermCode.Select("TermCode = 9");
				dr3 = dtEndDaysbyTermCode.Select("TermCode = 10");

				end_day_1 = Convert.ToInt32(dr1[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(dr2[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(dr3[0]["DayNumber"]);


				end_date_1 = dr1[0]["DayDate"].ToString();
				end_date_2 = dr2[0]["DayDate"].ToString();
				end_date_3 = dr3[0]["DayDate"].ToString();

				//update the ending days for each reporting period
				sqlEndDaysQuery = "UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_1 + " WHERE LineNumber = 3;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_2 + " WHERE LineNumber = 5;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_3 + " WHERE LineNumber = 8;";

				break;

			case 11:	//ddl_term_types text = weekly

				//get the index of the Term Code and assign the selected value to it
				selectedID = Convert.ToInt32(rblTermWeeks.SelectedItem.Value);

				dr1 = dtEndDaysbyTermCode.Select("TermCode = 11");
				dr2 = dtEndDaysbyTermCode.Select("TermCode = 12");
				dr3 = dtEndDaysbyTermCode.Select("TermCode = 13");
				dr4 = dtEndDaysbyTermCode.Select("TermCode = 14");
				DataRow[] dr5 = dtEndDaysbyTermCode.Select("TermCode = 15");
				DataRow[] dr6 = dtEndDaysbyTermCode.Select("TermCode = 16");

				end_day_1 = Convert.ToInt32(dr1[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(dr2[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(dr3[0]["DayNumber"]);
				end_day_4 = Convert.ToInt32(dr4[0]["DayNumber"]);
				end_day_5 = Convert.ToInt32(dr5[0]["DayNumber"]);
				end_day_6 = Convert.ToInt32(dr6[0]["DayNumber"]);

				end_date_1 = dr1[0]["DayDate"].ToString();
				end_date_2 = dr2[0]["DayDate"].ToString();
				end_date_3 = dr3[0]["DayDate"].ToString();
				end_date_4 = dr4[0]["DayDate"].ToString();
				end_date_5 = dr5[0]["DayDate"].ToString();
				end_date_6 = dr6[0]["DayDate"].ToString();

				//update the ending days for each reporting period
				sqlEndDaysQuery = "UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_1 + " WHERE LineNumber = 1;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_2 + " WHERE LineNumber = 3;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_3 + " WHERE LineNumber = 4;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_4 + " WHERE LineNumber = 5;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_5 + " WHERE LineNumber = 7;" +
					"UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_6 + " WHERE LineNumber = 8;";

				break;

			case 35:	//ddl_term_types text = Summer

				//get the index of the Term Code and assign the selected value to it
				selectedID = Convert.ToInt32(rblTermSummer.SelectedItem.Value);

				DataRow[] drSummer = dtEndDaysbyTermCode.Select("TermCode = 35");

				end_day_1 = Convert.ToInt32(drSummer[0]["DayNumber"]);

				end_date_1 = drSummer[0]["DayDate"].ToString();

				//update the ending days for each reporting period
				sqlEndDaysQuery = "UPDATE " + sqlTableEndingDays + " SET Value = " + end_day_1 + " WHERE LineNumber = 9;";

				break;
		}

		//update the ending days of the reporting periods every time the report is run in case there were 
		//changes since the last time the report was run.
		TelmeLio.DataAccess.RunNonQueryTransaction(sqlEndDaysQuery);

		//Build the SQL to pull the students that are going 
		//to have their reports made
		switch (chosenTabledata)
		{
			// Student-ID range: members only, with grade 98 left out. From 100 and To 250 give
			// "BETWEEN 100 AND 250". A non-numeric bound becomes NULL, and under SQL comparison
			// rules a BETWEEN with NULL matches no rows.
			case "S":
				dataSelectionSQLStr = "AND s.StudentID BETWEEN " + SqlNumber(txtStudentFrom.Text) + " AND " + SqlNumber(txtStudentTo.Text) +
					" AND s.IsMember = 1 AND s.Grade <> 98 ";
				break;
			// Specific records add no membership or grade filter. This matches the email and
			// download loops, which let non-members through only when "R" is selected.
			case "R":
				dataSelectionSQLStr = "AND s.StudentID IN (" + studentIDsStr + ") ";
				break;

			// Grade-list values that contain K carry a kindergarten group in their second
			// character, which Substring(1, 1) takes, so "K2" yields "2". Every branch below
			// starts from the membership filter added here.
			case "G":
				dataSelectionSQLStr = "AND s.IsMember = 1 ";
				if (ddlGradeFrom.SelectedValue.Contains("K") && ddlGradeTo.SelectedValue.Contains("K"))
				{
					string gradeFrom01 = SqlNumber(ddlGradeFrom.SelectedValue.Substring(1, 1));
					string gradeTo02 = SqlNumber(ddlGradeTo.SelectedValue.Substring(1, 1));

					// Both ends in kindergarten. A From of "K2" with a To of "K0" selects grade 0
					// with KindergartenGroup 0 or 2 through 6, so a To group of 0 is read as
					// open-ended. Any other pair becomes a plain BETWEEN of the two groups.
					if (gradeFrom01 != "0" && gradeTo02 == "0")
					{
						dataSelectionSQLStr += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " +
							gradeFrom01 + " AND " + "6" + ") AND s.Grade = 0 ";
					}
					else
					{
						dataSelectionSQLStr += "AND s.KindergartenGroup BETWEEN " + gradeFrom01 + " AND " + gradeTo02 + " AND s.Grade = 0 ";
					}
				}
				else if (ddlGradeFrom.SelectedValue.Contains("K") && !ddlGradeTo.SelectedValue.Contains("K"))
				{
					string gradeFrom04 = SqlNumber(ddlGradeFrom.SelectedValue.Substring(1, 1));
					string gradeTo04 = SqlNumber(ddlGradeTo.SelectedValue);

					// From kindergarten into numbered grades. With From "K3" and To 2, the filter
					// takes grade-0 students in groups 3 to 6 or group 0, plus grades 1 to 2. A
					// From of "K0" takes only group 0 of grade 0, plus grades 1 to the To grade.
					if (gradeFrom04 != "0")
					{
						dataSelectionSQLStr +=
							"AND (((s.KindergartenGroup BETWEEN " + gradeFrom04 + " AND 6 AND s.Grade = 0) " +
							"OR (s.KindergartenGroup = 0 AND s.Grade = 0)) " +
							"OR (s.Grade BETWEEN 1 AND " + gradeTo04 + ")) ";

					}
					else
					{
						dataSelectionSQLStr += "AND ((s.KindergartenGroup = " + gradeFrom04 + " AND s.Grade = 0) " +
							"OR (s.Grade BETWEEN 1 AND " + gradeTo04 + ")) ";

					}
				}
				else
				{
					// Otherwise both list values go through SqlNumber into a plain grade BETWEEN.
					dataSelectionSQLStr += "AND s.Grade BETWEEN " + SqlNumber(ddlGradeFrom.SelectedValue) + " AND " + SqlNumber(ddlGradeTo.SelectedValue) + " ";
				}

				break;

			// The advisor range filters on Homeroom, with the same member and grade-98 conditions
			// as the student-ID range.
			case "A":
				dataSelectionSQLStr =
					"AND s.Homeroom BETWEEN " + SqlNumber(txtAdvisorFrom.Text) + " AND " + SqlNumber(txtAdvisorTo.Text) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
				break;
		}

		string sqlContactsHelperStr = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
			"FROM " + sqlTableStudents + " s2 " +
			"JOIN " + sqlTableStuContactRef + " scr2 ON " +
			"s2.StuRefNum = scr2.StuRefNum " +
			"JOIN " + sqlTableContacts + " c ON " +
			"scr2.FamRefNum = c.FamRefNum " +
			"WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

		string sqlScheduleGradesSummary_str =
			"SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
			"s.Grade , s.IsInHonorRoll , t.Teacher , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , " +
			"(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , sgo.Earned AS PrevCreditEarned , " +
			"sgo.Attempted AS PrevCreditAttempted , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades , " +
			"CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , " +
			"scr.Address AS ContactAddress1 , " +
			"CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactAddress2 " +
			"FROM " + sqlTableStudents + " s " +
			"JOIN " + sqlTableScheduleGradesOther + " sgo ON " +
			"s.StuRefNum = sgo.StuRefNum " +
			"LEFT JOIN " + sqlTableTeachers + " t ON " +
			"t.TeacherNumber = s.Homeroom " +
			"LEFT JOIN (" + sqlContactsHelperStr + ") scr ON s.StuRefNum = scr.StuRefNum " +
			"WHERE s.DbBuildingNumber = " + buildingNum + " " +
			dataSelectionSQLStr + ";";
		TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlScheduleGradesSummary_str);

		//add the columns of the student attendance data table
		DataColumn dcAttendance;
		// The attendance field gets one Int64 key, a text label, Double columns for every term
		// slot of each family, and Total. Columns.Add throws on a repeated name, so _dtAttendance
		// must be without these columns when the method starts.
		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Int64");
		dcAttendance.ColumnName = "StuRefNum";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.String");
		dcAttendance.ColumnName = "RowName";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Sem1";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Sem2";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Qtr1";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Qtr2";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Qtr3";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Qtr4";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Tri1";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Tri2";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Tri3";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex1";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex2";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex3";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex4";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex5";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Hex6";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Summer";
		_dtAttendance.Columns.Add(dcAttendance);

		dcAttendance = new DataColumn();
		dcAttendance.DataType = System.Type.GetType("System.Double");
		dcAttendance.ColumnName = "Total";
		_dtAttendance.Columns.Add(dcAttendance);

		//get the end days
		DataTable dtEndDay = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + sqlTableEndingDays + ";");

		//if atleast some end days in sysinfo db
		int totalTermsExpected = 8;
		// A table with fewer than eight rows only triggers the programmer prompt. The loop below
		// still runs over the rows that exist, and end-day fields for absent lines keep whatever
		// values they already held.
		if (dtEndDay.Rows.Count < totalTermsExpected)
		{
			SqlGenericFunctions.PromptProgrammer("Not enough records in table "
				+ sqlTableEndingDays + ". Has " + dtEndDay.Rows.Count + " but should have " + totalTermsExpected + ".");
		}

		// Reads each stored line back into the per-family end-day fields. Each call passes the
		// previous term's end day for the same family (0 for a first term) and that family's
		// continue flag by reference. A call sees its predecessor only if the lower line was read
		// earlier; the query has no ORDER BY, so the rows come in the order the query returns
		// them.
		for (int i = 0; i < dtEndDay.Rows.Count; i++)
		{
			short lineNumber = Convert.ToInt16(dtEndDay.Rows[i]["LineNumber"]);
			short termEndDay = Convert.ToInt16(dtEndDay.Rows[i]["Value"]);
			if (lineNumber == 1)
			{
				end_day_hex_1 = GetValidatedEndDay(0, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 2)
			{
				end_day_qtr_1 = GetValidatedEndDay(0, termEndDay, ref continue_validating_qtr);
			}
			else if (lineNumber == 3)
			{
				end_day_tri_1 = GetValidatedEndDay(0, termEndDay, ref continue_validating_tri);
				end_day_hex_2 = GetValidatedEndDay(end_day_hex_1, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 4)
			{
				end_day_sem_1 = GetValidatedEndDay(0, termEndDay, ref continue_validating_sem);
				end_day_qtr_2 = GetValidatedEndDay(end_day_qtr_1, termEndDay, ref continue_validating_qtr);
				end_day_hex_3 = GetValidatedEndDay(end_day_hex_2, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 5)
			{
				end_day_tri_2 = GetValidatedEndDay(end_day_tri_1, termEndDay, ref continue_validating_tri);
				end_day_hex_4 = GetValidatedEndDay(end_day_hex_3, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 6)
			{
				end_day_qtr_3 = GetValidatedEndDay(end_day_qtr_2, termEndDay, ref continue_validating_qtr);
			}
			else if (lineNumber == 7)
			{
				end_day_hex_5 = GetValidatedEndDay(end_day_hex_4, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 8)
			{
				end_day_sem_2 = GetValidatedEndDay(end_day_sem_1, termEndDay, ref continue_validating_sem);
				end_day_qtr_4 = GetValidatedEndDay(end_day_qtr_3, termEndDay, ref continue_validating_qtr);
				end_day_tri_3 = GetValidatedEndDay(end_day_tri_2, termEndDay, ref continue_validating_tri);
				end_day_hex_6 = GetValidatedEndDay(end_day_hex_5, termEndDay, ref continue_validating_hex);
			}
			else if (lineNumber == 9)
			{
				// Summer has a single term, so its own current value is passed as the predecessor.
				end_day_summer = GetValidatedEndDay(end_day_summer, termEndDay, ref continue_validating_summer);
			}
		}

		// Restricts the course query to the term codes returned for selectedID. The string is
		// appended after dataSelectionSQLStr and before ORDER BY.
		string joinTermCodesHelper = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(selectedID) + ")";

		//get the list of comments
		DataTable dtComment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " +
			sqlTableComments + ";");

		// Returns one row per student course section in the chosen terms, excluding a term code of
		// 0 or null and a period of 255 or null. Every GradeName column starts as two spaces,
		// every term ExamGrade as 0 and TheComment as 40 spaces. The loop below overwrites these,
		// so values with no match stay as those blanks.
		string sqlScheduleGradesDetail = "SELECT s.StuRefnum, " +
			"CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , " +
			"c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , cs.SectionID , " +
			"cs.Period , cs.TermCode , t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , " +
			"gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , SPACE(2) AS ExamGradeName , " +
			"0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName , sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , 0 AS Qtr2ExamGrade , " +
			"SPACE(2) AS Qtr2ExamGradeName , sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName , 0 AS Qtr3ExamGrade , " +
			"SPACE(2) AS Qtr3ExamGradeName , sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , 0 AS Qtr4ExamGrade , " +
			"SPACE(2) AS Qtr4ExamGradeName , sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , 0 AS Sem1ExamGrade , " +
			"SPACE(2) AS Sem1ExamGradeName , sg.Sem1Grade , SPACE(2) AS Sem1GradeName , 0 AS Sem2ExamGrade , " +
			"SPACE(2) AS Sem2ExamGradeName , sg.Sem2Grade , SPACE(2) AS Sem2GradeName , 0 AS Tri1ExamGrade , " +
			"SPACE(2) AS Tri1ExamGradeName , sg.Tri1Grade , SPACE(2) AS Tri1GradeName , 0 AS Tri2ExamGrade , " +
			"SPACE(2) AS Tri2ExamGradeName , sg.Tri2Grade , SPACE(2) AS Tri2GradeName , 0 AS Tri3ExamGrade , " +
			"SPACE(2) AS Tri3ExamGradeName , sg.Tri3Grade , SPACE(2) AS Tri3GradeName , 0 AS Hex1ExamGrade , " +
			"SPACE(2) AS Hex1ExamGradeName , sg.Hex1Grade , SPACE(2) AS Hex1GradeName , 0 AS Hex2ExamGrade , " +
			"SPACE(2) AS Hex2ExamGradeName , sg.Hex2Grade , SPACE(2) AS Hex2GradeName , 0 AS Hex3ExamGrade , " +
			"SPACE(2) AS Hex3ExamGradeName , sg.Hex3Grade , SPACE(2) AS Hex3GradeName , 0 AS Hex4ExamGrade , " +
			"SPACE(2) AS Hex4ExamGradeName , sg.Hex4Grade , SPACE(2) AS Hex4GradeName , 0 AS Hex5ExamGrade , " +
			"SPACE(2) AS Hex5ExamGradeName , sg.Hex5Grade , SPACE(2) AS Hex5GradeName , 0 AS Hex6ExamGrade , " +
			"SPACE(2) AS Hex6ExamGradeName , sg.Hex6Grade , SPACE(2) AS Hex6GradeName , 0 AS SummerExamGrade , " +
			"SPACE(2) AS SummerExamGradeName , sg.SummerGrade , SPACE(2) AS SummerGradeName , 0 AS YearExamGrade , " +
			"SPACE(2) AS YearExamGradeName , sg.YearGrade , SPACE(2) AS YearGradeName , sg.TermComment , SPACE(40) AS TheComment , " +
			"IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
			"FROM " + sqlTableStudents + " s " +
			"JOIN " + sqlTableScheduleGrades + " sg ON " +
			"s.StuRefNum = sg.StuRefNum " +
			"JOIN " + sqlTableCourseSections + " cs ON " +
			"cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
			"JOIN " + sqlTableCourses + " c ON " +
			"c.CourseNum = cs.CourseNum " +
			"LEFT JOIN " + sqlTableTeachers + " t ON " +
			"t.TeacherNumber = cs.Teacher " +
			"JOIN " + sqlTableGradingSchemes + " gs ON " +
			"gs.GradingSchemeID = c.GradingSchemeID " +
			"WHERE s.DbBuildingNumber = " + buildingNum + " AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL AND " +
			"cs.Period<>255 AND cs.Period IS NOT NULL " +
			dataSelectionSQLStr +
			joinTermCodesHelper +	//adds in the term codes of the selected term
			"ORDER BY s.StuRefNum;";
		// Kept in a field of the partial class, so the converted names and placed exam grades
		// remain on these rows when the later CreatePDF calls run.
		dt_course_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlScheduleGradesDetail);

		//get the comment per each class
		for (int i = 0; i < dt_course_info.Rows.Count; i++)
		{
			// TermComment is converted to int with no null check, so each course row needs a
			// numeric value here. The same holds for every grade column the loop reads.
			int termComment = Convert.ToInt32(dt_course_info.Rows[i]["TermComment"]);
			int currentTermCode;
			int currentCourseTermType;
			int currentExamGrade;
			string currentExamGradeName = "";
			bool isCurrentCourseYearGrade = false;
			
			//GRADE CONVERSIONS BEGIN
			
			//First, Condition the grades from their value to their name
			int gradeCode;
			string gradeName;

			//loop thru grade values
			for (int j = 0; j < dt_TermNames.Rows.Count; j++)
			{
				// Each grade-value row is compared with all eighteen grade columns of the current
				// course row, so every name resolves in one pass over the grade values. For
				// example, if Qtr1Grade is 5 and the grade-value row with LineNumber 5 has Name
				// "B", Qtr1GradeName becomes "B". If two rows shared a LineNumber, the later one's
				// name would win.
				gradeCode = Convert.ToInt32(dt_TermNames.Rows[j]["LineNumber"]);
				gradeName = dt_TermNames.Rows[j]["Name"].ToString();

				//For each of the kinds of grades a student could have,
				//compare the grade code and store the grade name

				if (Convert.ToInt32(dt_course_info.Rows[i]["ExamGrade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["ExamGradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["YearGrade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["YearGradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Qtr1Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Qtr1GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Qtr2Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Qtr2GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Qtr3Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Qtr3GradeName"] = gradeName;
				}

				if (Convert.ToInt32(dt_course_info.Rows[i]["Qtr4Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Qtr4GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Sem1Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Sem1GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Sem2Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Sem2GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Tri1Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Tri1GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Tri2Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Tri2GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Tri3Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Tri3GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex1Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex1GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex2Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex2GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex3Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex3GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex4Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex4GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex5Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex5GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["Hex6Grade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["Hex6GradeName"] = gradeName;
				}


				if (Convert.ToInt32(dt_course_info.Rows[i]["SummerGrade"]) == gradeCode)
				{
					dt_course_info.Rows[i]["SummerGradeName"] = gradeName;
				}
			}
			//GRADE CONVERSIONS END

			//COMMENTS BEGIN
			//loop thru comment dt and condition the numeric comments into text
			for (int j = 0; j < dtComment.Rows.Count; j++)
			{
				int commentCode = Convert.ToInt32(dtComment.Rows[j]["CommentNumber"]);
				string commentVal = dtComment.Rows[j]["Comment"].ToString();

				// A matching comment number replaces the 40-space placeholder with the comment
				// text. A number not in the comments table leaves the placeholder, and with
				// duplicate numbers the last match wins.
				if (termComment == commentCode)
				{
					dt_course_info.Rows[i]["TheComment"] = commentVal;
				}
			}
			//COMMENTS END

			//populate the rows with the proper values depending on the 
			//values held within other rows

			//current table data row
			currentTermCode = Convert.ToInt32(dt_course_info.Rows[i]["TermCode"]);
			currentCourseTermType = Convert.ToInt32(dt_course_info.Rows[i]["CourseTermType"]);
			currentExamGrade = Convert.ToInt32(dt_course_info.Rows[i]["ExamGrade"]);
			currentExamGradeName = dt_course_info.Rows[i]["ExamGradeName"].ToString();
			// The exam grade and its already converted name go into the exam slot of the course's
			// own term. Which slots are available depends on the course term type and the grading
			// scheme's IsYearSem1Gr flag.
			isCurrentCourseYearGrade = Convert.ToBoolean(dt_course_info.Rows[i]["IsYearSem1Gr"]);

			// Course term types 1 and 17 use a reduced mapping. With IsYearSem1Gr set, the exam
			// lands in the Year slot, and only for term codes 3 and 10. Without it, only semester,
			// trimester and summer codes get a slot, so quarter and hex codes leave every exam
			// slot at 0.
			if (currentCourseTermType == 1 || currentCourseTermType == 17)
			{
				if (isCurrentCourseYearGrade)
				{
					//If whole school year, then only store in these two terms
					if (currentTermCode == 3 || currentTermCode == 10)
					{
						dt_course_info.Rows[i]["YearExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["YearExamGradeName"] = currentExamGradeName;
					}
				}
				else
				{
					switch (currentTermCode)
					{
						case 1:
							break;
						case 2:
							dt_course_info.Rows[i]["Sem1ExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["Sem1ExamGradeName"] = currentExamGradeName;
							break;
						case 3:
							dt_course_info.Rows[i]["Sem2ExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["Sem2ExamGradeName"] = currentExamGradeName;
							break;
						case 8:
							dt_course_info.Rows[i]["Tri1ExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["Tri1ExamGradeName"] = currentExamGradeName;
							break;
						case 9:
							dt_course_info.Rows[i]["Tri2ExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["Tri2ExamGradeName"] = currentExamGradeName;
							break;
						case 10:
							dt_course_info.Rows[i]["Tri3ExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["Tri3ExamGradeName"] = currentExamGradeName;
							break;
						case 35:
							dt_course_info.Rows[i]["SummerExamGrade"] = currentExamGrade;
							dt_course_info.Rows[i]["SummerExamGradeName"] = currentExamGradeName;
							break;
					}
				}
			}
			else  //is independent course
			{
				// All other term types map each term code to its own slot: 2 and 3 to semesters, 4
				// to 7 to quarters, 8 to 10 to trimesters, 11 to 16 to hexes, and 35 to summer.
				// Term code 1, like any unlisted code, stores nothing.
				switch (currentTermCode)
				{
					case 1:
						break;
					case 2:
						dt_course_info.Rows[i]["Sem1ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Sem1ExamGradeName"] = currentExamGradeName;
						break;
					case 3:
						dt_course_info.Rows[i]["Sem2ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Sem2ExamGradeName"] = currentExamGradeName;
						break;
					case 4:
						dt_course_info.Rows[i]["Qtr1ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Qtr1ExamGradeName"] = currentExamGradeName;
						break;
					case 5:
						dt_course_info.Rows[i]["Qtr2ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Qtr2ExamGradeName"] = currentExamGradeName;
						break;
					case 6:
						dt_course_info.Rows[i]["Qtr3ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Qtr3ExamGradeName"] = currentExamGradeName;
						break;
					case 7:
						dt_course_info.Rows[i]["Qtr4ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Qtr4ExamGradeName"] = currentExamGradeName;
						break;
					case 8:
						dt_course_info.Rows[i]["Tri1ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Tri1ExamGradeName"] = currentExamGradeName;
						break;
					case 9:
						dt_course_info.Rows[i]["Tri2ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Tri2ExamGradeName"] = currentExamGradeName;
						break;
					case 10:
						dt_course_info.Rows[i]["Tri3ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Tri3ExamGradeName"] = currentExamGradeName;
						break;
					case 11:
						dt_course_info.Rows[i]["Hex1ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex1ExamGradeName"] = currentExamGradeName;
						break;
					case 12:
						dt_course_info.Rows[i]["Hex2ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex2ExamGradeName"] = currentExamGradeName;
						break;
					case 13:
						dt_course_info.Rows[i]["Hex3ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex3ExamGradeName"] = currentExamGradeName;
						break;
					case 14:
						dt_course_info.Rows[i]["Hex4ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex4ExamGradeName"] = currentExamGradeName;
						break;
					case 15:
						dt_course_info.Rows[i]["Hex5ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex5ExamGradeName"] = currentExamGradeName;
						break;
					case 16:
						dt_course_info.Rows[i]["Hex6ExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["Hex6ExamGradeName"] = currentExamGradeName;
						break;
					case 35:
						dt_course_info.Rows[i]["SummerExamGrade"] = currentExamGrade;
						dt_course_info.Rows[i]["SummerExamGradeName"] = currentExamGradeName;
						break;
				}
			}
		}

		//populate an attendance table that will be used to display a particular students attendance in the PDF
		DataTable dt_Attendance = Attendance.CalcAttendanceSpecialDays(
			"SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber , a.AmCode , a.PmCode " +
			"FROM " + sqlTableStudents + " s " +
			"JOIN " + sqlTableAttendanceView + " a ON " +
			"s.StuRefNum = a.StuRefNum " +
			"WHERE s.DbBuildingNumber = " + buildingNum + " AND s.IncludeInAttendance = 1 " +
			dataSelectionSQLStr + ";");

		// The admin table is resolved with an extra argument of 0 and must have at least one row,
		// since Rows[0] is read without a check. The first school day number is handed to every
		// CreatePDF call.
		string sqlTableAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
		string sqlFirstSchooldayNumber = "SELECT FirstSchoolDayNumber FROM " + sqlTableAdminInfo + ";";
		DataTable dtFirstSchoolDayNumber = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlFirstSchooldayNumber);
		int firstSchoolDayNumber = Convert.ToInt32(dtFirstSchoolDayNumber.Rows[0]["FirstSchoolDayNumber"]);

		//subTotal Sem Calc
		DataTable dt_Attendance_sem1 = null;
		DataTable dt_Attendance_sem2 = null;
		DataTable dt_Attendance_sem3 = null;
		DataTable dt_Attendance_sem4 = null;
		DataTable dt_Attendance_sem5 = null;
		DataTable dt_Attendance_sem6 = null;

		//subTotal Qtr calc
		DataTable dt_Attendance_qtr1 = null;
		DataTable dt_Attendance_qtr2 = null;
		DataTable dt_Attendance_qtr3 = null;
		DataTable dt_Attendance_qtr4 = null;
		DataTable dt_Attendance_qtr5 = null;
		DataTable dt_Attendance_qtr6 = null;

		//subTotal Tri calc
		DataTable dt_Attendance_tri1 = null;
		DataTable dt_Attendance_tri2 = null;
		DataTable dt_Attendance_tri3 = null;
		DataTable dt_Attendance_tri4 = null;
		DataTable dt_Attendance_tri5 = null;
		DataTable dt_Attendance_tri6 = null;

		//subTotal Hex calc
		DataTable dt_Attendance_hex1 = null;
		DataTable dt_Attendance_hex2 = null;
		DataTable dt_Attendance_hex3 = null;
		DataTable dt_Attendance_hex4 = null;
		DataTable dt_Attendance_hex5 = null;
		DataTable dt_Attendance_hex6 = null;

		//subTotal Summer calc
		DataTable dt_Attendance_summer1 = null;

		//End Days must be cast as an int for the calling of the following subroutine.
		int[] endDays = { end_day_sem_1, end_day_sem_2, end_day_sem_3_dummy, end_day_sem_4_dummy, end_day_sem_5_dummy, end_day_sem_6_dummy };
		// Each ObtainAttendanceByTerm call gets the first and last term code of one family plus
		// six end days, and fills up to six per-term tables through its ref arguments. Semesters
		// pass codes 2 to 3, with their two end days first in the array.
		Attendance_thread_safe.ObtainAttendanceByTerm((short)2, (short)3, endDays,
			ref dt_Attendance,
			ref dt_Attendance_sem1, ref dt_Attendance_sem2, ref dt_Attendance_sem3,
			ref dt_Attendance_sem4, ref dt_Attendance_sem5, ref dt_Attendance_sem6);

		endDays = new int[] { end_day_qtr_1, end_day_qtr_2, end_day_qtr_3, end_day_qtr_4, end_day_qtr_5_dummy, end_day_qtr_6_dummy };
		// Quarters pass codes 4 to 7, with the four quarter end days in the first four positions.
		Attendance_thread_safe.ObtainAttendanceByTerm((short)4, (short)7, endDays,
			ref dt_Attendance,
			ref dt_Attendance_qtr1, ref dt_Attendance_qtr2, ref dt_Attendance_qtr3,
			ref dt_Attendance_qtr4, ref dt_Attendance_qtr5, ref dt_Attendance_qtr6);

		endDays = new int[] { end_day_tri_1, end_day_tri_2, end_day_tri_3, end_day_tri_4_dummy, end_day_tri_5_dummy, end_day_tri_6_dummy };
		Attendance_thread_safe.ObtainAttendanceByTerm((short)8, (short)10, endDays,
			ref dt_Attendance,
			ref dt_Attendance_tri1, ref dt_Attendance_tri2, ref dt_Attendance_tri3,
			ref dt_Attendance_tri4, ref dt_Attendance_tri5, ref dt_Attendance_tri6);

		endDays = new int[] { end_day_hex_1, end_day_hex_2, end_day_hex_3, end_day_hex_4, end_day_hex_5, end_day_hex_6 };
		// Hexes are the only family whose six end days all come from the read-back loop.
		Attendance_thread_safe.ObtainAttendanceByTerm((short)11, (short)16, endDays,
			ref dt_Attendance,
			ref dt_Attendance_hex1, ref dt_Attendance_hex2, ref dt_Attendance_hex3,
			ref dt_Attendance_hex4, ref dt_Attendance_hex5, ref dt_Attendance_hex6);

		endDays = new int[] { end_day_summer, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy, end_day_summer_dummy };
		// Summer passes code 35 as both first and last, with end_day_summer first. Of the tables
		// this call fills, only dt_Attendance_summer1 is passed on to CreatePDF.
		Attendance_thread_safe.ObtainAttendanceByTerm((short)35, (short)35, endDays,
			ref dt_Attendance,
			ref dt_Attendance_summer1, ref dt_Attendance_tri4, ref dt_Attendance_tri5,
			ref dt_Attendance_tri6, ref dt_Attendance_qtr5, ref dt_Attendance_qtr6);

		DataTable dtStandardsDescriptions = new DataTable();
		// Standards data loads only when the building license enables it. Otherwise
		// dtStandardsDescriptions stays an empty table, and the two description fields keep
		// whatever they held before.
		if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
		{
			string sqlTableResultDefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
			// Result definitions come ordered by subject area, then by cutoff from highest to
			// lowest.
			string sqlSB_ResultDefs = "SELECT SubjectAreaID , ID , Cutoff AS CutoffMod " +
				"FROM " + sqlTableResultDefs + " " +
				"ORDER BY SubjectAreaID, Cutoff DESC;";
			dtStandardsDescriptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlSB_ResultDefs);

			string alltermsQuery = "SELECT SubjectAreaID, ID, Name FROM " + sqlTableStandards + ";";
			_dtStandardsDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(alltermsQuery);
			// CaseSensitive makes Select filters on these tables compare strings with case, so IDs
			// that differ only in case stay distinct.
			_dtStandardsDesc.CaseSensitive = true;

			alltermsQuery = "SELECT SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name FROM " + sqlTableBenchmarks + ";";
			_dtBenchmarksDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(alltermsQuery);
			_dtBenchmarksDesc.CaseSensitive = true;
		}


		Document doc = new Document();
		Font font1 = GetCurrentFont("Arial", 8, false, false, false);
		LineSeparator lineSeparator = new LineSeparator();
		// A negative offset moves the rule below the text of the paragraph it is added to.
		lineSeparator.Offset = -6f;

		//temporary file for the PDF sent to the client
		string temporaryPDFFileLocation = Path.GetTempFileName();
		// This file stream backs the combined download. Its writer keeps the default CloseStream
		// setting, so doc.Close() later also closes the file before it is read back and deleted.
		FileStream temporaryPDFFileLocation_FS = new FileStream(temporaryPDFFileLocation, FileMode.Create);

		PdfWriter writer = PdfWriter.GetInstance(doc, temporaryPDFFileLocation_FS);

		string buildingNameString = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		// City, state and zip are joined for the summary headers, with two spaces before the zip.
		string buildingCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City
			+ " "
			+ Lic_Specs.CurrentBuildingSpecs().lic_State
			+ "  "
			+ Lic_Specs.CurrentBuildingSpecs().lic_Zip;
		// The school-year label pairs the session year with the next year, so a session value Y
		// gives "Y-(Y+1)".
		string schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" +
			(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
		// Month, day and year are joined without zero padding, so month 3 and day 7 print as
		// "3/7/" followed by the year.
		string printDateMixedTsyDate = DateTime.Now.Date.Month.ToString() + '/' + DateTime.Now.Date.Day.ToString() + '/' + DateTime.Now.Date.Year.ToString();

		string emailSender = "";

		// An empty student table skips everything below. The user sees only the browser alert, and
		// no PDF is returned.
		if (_dtStudents.Rows.Count > 0)
		{
			//provide path for the custom fonts that get stored on the server
			FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

			//set some vars used for the message / email delivery
			string attachPDFfileName = "Standards_Benchmarks_Form.pdf";
			// These counts grow only on successful sends and are printed on the summary pages.
			int numOfEmailsSentToContacts = 0;
			int numOfEmailsSentToStudents = 0;

			string attachmentFileName1 = "";
			string attachmentFileName2 = "";

			// The limit is 20,000,000 bytes for the two uploads together; the generated PDF is not
			// counted.
			float maxAttachmentSize = 20000000;
			float totalAttachmentSizes = 0;

			if (isEmail)
			{
				// The SMTP client and the counter i are shared by the contact pass and the student
				// pass, so the per-connection limit counts messages across both.
				SmtpClient sharedClient = null;

				short i = 0;

				// The admin settings table must have a row. Its sender address is used when valid;
				// otherwise the reply-to text becomes the sender.
				emailSender = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
				if (!Common_thread_safe.IsValidEmailAddress(emailSender))
				{
					emailSender = replyTo;
				}

				if (fileUpload1.HasFile)
				{
					var size2 = fileUpload1.PostedFile.ContentLength;
					totalAttachmentSizes += size2;
				}

				if (fileUpload2.HasFile)
				{
					var size3 = fileUpload2.PostedFile.ContentLength;
					totalAttachmentSizes += size3;
				}

				// Uploads of 12,000,000 and 9,000,000 bytes total 21,000,000, which is over the
				// limit. The alert is registered, and the method returns before any mail is sent
				// or any PDF is streamed.
				if (totalAttachmentSizes > maxAttachmentSize)
				{
					System.Web.UI.ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder),
						"Attachment(s) Too Large", "<script language='javascript'>" +
						"alert('The attachment(s) total size limit is 20MB.');" +
						"</script>", false);
					return;
				}

				// Contact pass: for each qualifying row, CreatePDF builds one in-memory PDF, which
				// is then emailed to all valid contact addresses on that row.
				foreach (DataRow rowStudent in _dtStudents.Rows)
				{
					//Students that are not members are skipped unless specific records were selected
					if (Convert.ToBoolean(rowStudent["IsMember"].ToString()) || rblDataSelection.SelectedValue.Equals("R"))
					{
						//Create the individual student PDF file to be emailed
						Document docEmailPerson = new Document();
						// Each message gets its own Document, MemoryStream and writer, kept apart
						// from the combined download document.
						MemoryStream mem = new MemoryStream();
						PdfWriter writerEmailPerson = PdfWriter.GetInstance(docEmailPerson, mem);

						// Both fields are refreshed for each row right before CreatePDF runs, so
						// they always describe the row being rendered.
						_stuRefNum = rowStudent["StuRefNum"].ToString();
						_famRefNum = rowStudent["FamRefNum"].ToString();
						var fullname = rowStudent["LFName"].ToString();

						docEmailPerson.Open();
						var wasUserAdded = CreatePDF(_stuRefNum, dtStandardsDescriptions, ref docEmailPerson, writerEmailPerson, isPapersizeSmall,
							dt_Attendance_sem1, dt_Attendance_sem2,
							dt_Attendance_qtr1, dt_Attendance_qtr2, dt_Attendance_qtr3, dt_Attendance_qtr4,
							dt_Attendance_tri1, dt_Attendance_tri2, dt_Attendance_tri3,
							dt_Attendance_hex1, dt_Attendance_hex2, dt_Attendance_hex3,
							dt_Attendance_hex4, dt_Attendance_hex5, dt_Attendance_hex6,
							dt_Attendance_summer1,
							selectedID,
							firstSchoolDayNumber);

						// Closing the document would otherwise also close the memory stream, and
						// the PDF attachment below could not read it.
						writerEmailPerson.CloseStream = false;   //keep the memory stream open
						// When CreatePDF reports that nothing was added, no message is built and
						// the row's ContactEmailSent is left unchanged.
						if (!wasUserAdded)
						{
							//ok's iTextSharps requirement of at least one page to be added
							docEmailPerson.Add(new iTextSharp.text.Paragraph("."));
							// Close still runs on the placeholder page so the per-student writer
							// is finished.
							docEmailPerson.Close();
						}
						else
						{
							//Close the ready-to-be-sent PDF
							docEmailPerson.Close();

							//rewind the stream so it can be attached
							mem.Position = 0;

							string memErrorReasonMsg = "";
							string memContactEmail1 = rowStudent["ContactEmail1"].ToString();
							string memContactEmail2 = rowStudent["ContactEmail2"].ToString();
							string memContactEmail3 = rowStudent["ContactEmail3"].ToString();
							string memContactEmail4 = rowStudent["ContactEmail4"].ToString();
							string memContactEmail5 = rowStudent["ContactEmail5"].ToString();
							string memContactEmail6 = rowStudent["ContactEmail6"].ToString();
							string memContactEmail7 = rowStudent["ContactEmail7"].ToString();
							string memContactEmail8 = rowStudent["ContactEmail8"].ToString();

							//student name in the subject line
							string emailSubject = "Student Report Card" + " - " + fullname;

							//Prepare the e mail;
							var loggedUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
							// A new connection object is created for each message and passed to
							// the signature lookup.
							MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
							string signatureOffice = Common_thread_safe.GetEmailSignatureOffice(loggedUserId, conn);
							string esultMessage = editorContent + "<br/><br/>" + @"Please see attached. <br><br>" + signatureOffice;
							bool result = true;

							MailMessage msg = new MailMessage();
							// The display name is looked up by building number, which must parse
							// as a 16-bit integer for Convert.ToInt16.
							msg.From = new MailAddress(emailSender, Common.GetSenderDisplayName(Convert.ToInt16(buildingNum)));
							msg.ReplyToList.Add(replyTo);
							msg.Subject = emailSubject;
							msg.Body = esultMessage;
							msg.IsBodyHtml = result;
							msg.Priority = MailPriority.Normal;

							//Add the attachments to the email if any, before the pdf attachment
							if (fileUpload1.HasFile)
							{
								attachmentFileName1 = Path.GetFileName(fileUpload1.PostedFile.FileName);

								var attach2 = new Attachment(fileUpload1.FileContent, attachmentFileName1);
								msg.Attachments.Add(attach2);
								// The upload streams are shared by every message built in these
								// loops. Rewinding after each Attachment is created makes each
								// send read the file from its start.
								fileUpload1.FileContent.Position = 0;
							}

							if (fileUpload2.HasFile)
							{
								attachmentFileName2 = Path.GetFileName(fileUpload2.PostedFile.FileName);

								var attach3 = new Attachment(fileUpload2.FileContent, attachmentFileName2);
								msg.Attachments.Add(attach3);
								fileUpload2.FileContent.Position = 0;
							}

							//now add the created pdf to the email
							Attachment attPdf = new Attachment(mem, attachPDFfileName, "application/pdf");
							// The generated form is attached last, after any uploads, with a fixed
							// file name and the PDF content type.
							msg.Attachments.Add(attPdf);

							//populate the recepients
							if (Common_thread_safe.IsValidEmailAddress(memContactEmail1) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail2) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail3) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail4) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail5) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail6) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail7) ||
								Common_thread_safe.IsValidEmailAddress(memContactEmail8)
								)
							{
								// Recipients, Cc and Bcc are filled only when at least one of the
								// eight contact addresses is valid; otherwise nothing is sent and
								// no reason is stored. Cc and Bcc text is split on commas and each
								// piece is checked after trimming, so invalid pieces are dropped.
								// Cc and Bcc are used only for contact messages, never for student
								// messages.
								if (ccEmails != "")
								{
									foreach (string ccEmail in ccEmails.Split(','))
									{
										string ccAddress = ccEmail.ToString();
										if (Common_thread_safe.IsValidEmailAddress(ccAddress.Trim()))
										{
											msg.CC.Add(ccAddress);
										}
									}
								}
								if (bccEmails != "")
								{
									foreach (string bccEmail in bccEmails.Split(','))
									{
										string bccAddress = bccEmail.ToString();
										if (Common_thread_safe.IsValidEmailAddress(bccAddress.Trim()))
										{
											msg.Bcc.Add(bccAddress);
										}
									}
								}

								// Each valid contact address becomes a separate To recipient on
								// the same message.
								if (Common_thread_safe.IsValidEmailAddress(memContactEmail1))
								{
									msg.To.Add(memContactEmail1);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail2))
								{
									msg.To.Add(memContactEmail2);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail3))
								{
									msg.To.Add(memContactEmail3);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail4))
								{
									msg.To.Add(memContactEmail4);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail5))
								{
									msg.To.Add(memContactEmail5);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail6))
								{
									msg.To.Add(memContactEmail6);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail7))
								{
									msg.To.Add(memContactEmail7);
								}

								if (Common_thread_safe.IsValidEmailAddress(memContactEmail8))
								{
									msg.To.Add(memContactEmail8);
								}

								// The client is created on first need, so a run where no row has a
								// valid address opens no SMTP connection.
								if (sharedClient == null)
								{
									//create client connection from abstracted function 
									sharedClient = Common.New_SmtpClient();
								}

								//use shared client object if calling SendEmail many times in sequence				
								if (Common_thread_safe.SendEmail(msg, sharedClient, ref memErrorReasonMsg))
								{
									//record the send status on the student row
									rowStudent["ContactEmailSent"] = 1;
									// The success mark later decides both the contact summary
									// table and whether the student is left out of the downloaded
									// PDF.
									numOfEmailsSentToContacts++;

									//close the client after the maximum number of messages per connection
									i++;

									// The counter is compared with > after it is incremented, so a
									// connection carries MAX_MESSAGES_PER_CONNECTION + 1 messages
									// before it is disposed. With a limit of 3, the fourth send
									// closes it.
									if (i > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
									{
										sharedClient.Dispose();
										sharedClient = null;
										i = 0;
									}
								}
								else
								{
									//record the failure reason on the student row
									rowStudent["ContactReason"] = memErrorReasonMsg;
									// On failure, the reason is stored on the row for the email
									// log and the client is dropped, so the next send starts on a
									// fresh connection.
									sharedClient.Dispose();
									sharedClient = null;
									i = 0;
								}
							}
						}
					}
				}

				if (isEmailStudent)
				{
					// Student pass: studentRefNum_temp01 starts at "0" and holds the last
					// StuRefNum handled. Only back-to-back rows with the same StuRefNum are
					// skipped; a repeat separated by another student gets a second form and
					// message.
					string studentRefNum_temp01 = "0";
					foreach (DataRow rowStudent in _dtStudents.Rows)
					{
						//Students that are not members are skipped unless specific records were selected
						if (Convert.ToBoolean(rowStudent["IsMember"].ToString()) || rblDataSelection.SelectedValue.Equals("R"))
						{
							//Create the individual student PDF file to be emailed
							Document docEmailPerson = new Document();
							MemoryStream mem = new MemoryStream();
							PdfWriter writerEmailPerson = PdfWriter.GetInstance(docEmailPerson, mem);

							_stuRefNum = rowStudent["StuRefNum"].ToString();
							if (_stuRefNum != studentRefNum_temp01)
							{
								var fullName = rowStudent["LFName"].ToString();

								docEmailPerson.Open();
								var wasUserAdded = CreatePDF(_stuRefNum, dtStandardsDescriptions, ref docEmailPerson, writerEmailPerson,
									isPapersizeSmall,
									dt_Attendance_sem1, dt_Attendance_sem2,
									dt_Attendance_qtr1, dt_Attendance_qtr2, dt_Attendance_qtr3, dt_Attendance_qtr4,
									dt_Attendance_tri1, dt_Attendance_tri2, dt_Attendance_tri3,
									dt_Attendance_hex1, dt_Attendance_hex2, dt_Attendance_hex3,
									dt_Attendance_hex4, dt_Attendance_hex5, dt_Attendance_hex6,
									dt_Attendance_summer1, selectedID,
									firstSchoolDayNumber);

								writerEmailPerson.CloseStream = false;   //keep the memory stream open
								if (!wasUserAdded)
								{
									//ok's iTextSharps requirement of at least one page to be added
									docEmailPerson.Add(new iTextSharp.text.Paragraph("."));
									docEmailPerson.Close();
									continue;
								}
								else
								{
									//Close the ready-to-be-sent PDF

									docEmailPerson.Close();

									//rewind the stream so it can be attached
									mem.Position = 0;

									string memErrorReasonMsg = "";
									string memStudentEmail1 = rowStudent["StudentEmail1"].ToString();
									string memStudentEmail2 = rowStudent["StudentEmail2"].ToString();

									//student name in the subject line
									string emailSubject = "Student Report Card" + " - " + fullName;

									//Prepare the e mail;
									var loggedUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
									MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
									string signatureOffice = Common_thread_safe.GetEmailSignatureOffice(loggedUserId, conn);
									string esultMessage = editorContent + "<br/><br/>" + @"Please see attached. <br><br>" + signatureOffice;
									bool result = true;

									MailMessage msg = new MailMessage();
									msg.From = new MailAddress(emailSender, Common.GetSenderDisplayName(Convert.ToInt16(buildingNum)));
									msg.ReplyToList.Add(replyTo);
									msg.Subject = emailSubject;
									msg.Body = esultMessage;
									msg.IsBodyHtml = result;
									msg.Priority = MailPriority.Normal;

									//Add the attachments to the email if any, before the pdf attachment
									if (fileUpload1.HasFile)
									{
										attachmentFileName1 = Path.GetFileName(fileUpload1.PostedFile.FileName);

										var attach2 = new Attachment(fileUpload1.FileContent, attachmentFileName1);
										msg.Attachments.Add(attach2);
										fileUpload1.FileContent.Position = 0;
									}

									if (fileUpload2.HasFile)
									{
										attachmentFileName2 = Path.GetFileName(fileUpload2.PostedFile.FileName);

										var attach3 = new Attachment(fileUpload2.FileContent, attachmentFileName2);
										msg.Attachments.Add(attach3);
										fileUpload2.FileContent.Position = 0;
									}

									//now add the created pdf to the email
									Attachment attPdf = new Attachment(mem, attachPDFfileName, "application/pdf");
									msg.Attachments.Add(attPdf);

									//populate the recepients
									if (Common_thread_safe.IsValidEmailAddress(memStudentEmail1) ||
										Common_thread_safe.IsValidEmailAddress(memStudentEmail2))
									{
										// Only the two student addresses are used, and at least
										// one must be valid for a message to go out. No Cc or Bcc
										// is added here.
										if (Common_thread_safe.IsValidEmailAddress(memStudentEmail1))
										{
											msg.To.Add(memStudentEmail1);
										}

										if (Common_thread_safe.IsValidEmailAddress(memStudentEmail2))
										{
											msg.To.Add(memStudentEmail2);
										}

										if (sharedClient == null)
										{
											//create client connection from abstracted function 
											sharedClient = Common.New_SmtpClient();
										}

										//use shared client object if calling SendEmail many times in sequence				
										if (Common_thread_safe.SendEmail(msg, sharedClient, ref memErrorReasonMsg))
										{
											//record the send status on the student row
											rowStudent["StudentEmailSent"] = 1;
											numOfEmailsSentToStudents++;

											//close the client after the maximum number of messages per connection
											i++;

											if (i > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
											{
												sharedClient.Dispose();
												sharedClient = null;
												i = 0;
											}
										}
										else
										{
											//record the failure reason on the student row
											rowStudent["StudentReason"] = memErrorReasonMsg;
											sharedClient.Dispose();
											sharedClient = null;
											i = 0;
										}
									}
								}
							}
							// Recorded after each qualifying row that did not leave through the
							// continue above.
							studentRefNum_temp01 = _stuRefNum;
						}
					}
				}

				// Disposes whichever connection is still open after both passes.
				if (sharedClient != null)
				{
					sharedClient.Dispose();
					sharedClient = null;
				}
			}

			// The combined PDF is opened only after all emailing is done, so its summary pages can
			// report the final counts.
			doc.Open();

			// This flag really means the combined PDF already has content. The summary pages set
			// it; without them, the first CreatePDF call that reports an addition does.
			var atLeastAFormIsEmailed = false;
			if (isEmail)
			{
				if (isEmailStudent)
				{
					Paragraph parStudent;
					PdfPTable tableStudent;

					// When both email options are on, the student summary page comes first. The
					// header pieces are separated by runs of ten spaces.
					parStudent = new Paragraph(buildingNameString + "          " +
						buildingCityStateZip + "          " +
						schoolYear + "          " +
						printDateMixedTsyDate + "          " +
						"Student Report Cards (Emailed to students)", font1);

					parStudent.Alignment = 0;  //align for header not for the content of the table
					doc.Add(new Paragraph(parStudent));

					Paragraph par2 = new Paragraph();
					// The separator is added to the count line, so the rule appears under it.
					par2 = new Paragraph("Emailed " + numOfEmailsSentToStudents + " student report cards to students.", font1);
					par2.Alignment = 0;  //align for header not for the content of the table
					par2.Add(lineSeparator);
					doc.Add(new Paragraph(par2));

					doc.Add(new Paragraph("\n"));

					// Twenty columns holding two cells of ten each give the name and address
					// columns equal width.
					tableStudent = new PdfPTable(20);
					tableStudent.HorizontalAlignment = 0;

					PdfPCell cellHeader1 = new PdfPCell(new Phrase("Student Name", font1));
					cellHeader1.Colspan = 10;
					cellHeader1.Border = 0;
					tableStudent.AddCell(cellHeader1);

					PdfPCell cellHeader2 = new PdfPCell(new Phrase("Email Address", font1));
					cellHeader2.Colspan = 10;
					cellHeader2.Border = 0;
					tableStudent.AddCell(cellHeader2);

					foreach (DataRow rowStudent in _dtStudents.Rows)
					{
						// StudentEmailSent must convert to bool for every row; the send loop sets
						// it to 1 only after a successful send.
						if (Convert.ToBoolean(rowStudent["StudentEmailSent"]))
						{
							//Populate the student email addresses
							var studentEmails = "";
							if (Common_thread_safe.IsValidEmailAddress(rowStudent["StudentEmail1"].ToString()))
							{
								studentEmails += rowStudent["StudentEmail1"].ToString() + ";";
							}

							if (Common_thread_safe.IsValidEmailAddress(rowStudent["StudentEmail2"].ToString()))
							{
								studentEmails += rowStudent["StudentEmail2"].ToString() + ";";
							}

							// A set flag means at least one address passed the same validity check
							// before sending, so the list always ends in a semicolon to remove.
							studentEmails = studentEmails.Remove(studentEmails.Length - 1, 1);

							//input the cells in rows
							PdfPCell cell1_student = new PdfPCell(new Phrase(rowStudent["LFName"].ToString(), font1));
							cell1_student.Colspan = 10;
							cell1_student.Border = 0;
							tableStudent.AddCell(cell1_student);

							//Email Address cell
							PdfPCell cell2_student = new PdfPCell(new Phrase(studentEmails, font1));
							cell2_student.Colspan = 10;
							cell2_student.Border = 0;
							tableStudent.AddCell(cell2_student);
						}
					}
					doc.Add(tableStudent);
					//the contacts print on their own page
					doc.NewPage();
					atLeastAFormIsEmailed = true;
				}

				Paragraph par;
				PdfPTable table;

				par = new Paragraph(buildingNameString + "          " +
					buildingCityStateZip + "          " +
					schoolYear + "          " +
					printDateMixedTsyDate + "          " +
					"Student Report Cards (Emailed to contacts)", font1);

				par.Alignment = 0;  //align for header not for the content of the table
				doc.Add(new Paragraph(par));

				Paragraph par2x = new Paragraph();
				par2x = new Paragraph("Emailed " + numOfEmailsSentToContacts + " student report cards to contacts.", font1);
				par2x.Alignment = 0;  //align for header not for the content of the table
				par2x.Add(lineSeparator);
				doc.Add(new Paragraph(par2x));

				doc.Add(new Paragraph("\n"));

				// Thirty columns hold three ten-column cells: student name, contact name and
				// address list.
				table = new PdfPTable(30);
				table.HorizontalAlignment = 0;

				PdfPCell cellx1 = new PdfPCell(new Phrase("Student Name", font1));
				cellx1.Colspan = 10;
				cellx1.Border = 0;
				table.AddCell(cellx1);

				PdfPCell cellx2 = new PdfPCell(new Phrase("Contact Name", font1));
				cellx2.Colspan = 10;
				cellx2.Border = 0;
				table.AddCell(cellx2);

				PdfPCell cellx3 = new PdfPCell(new Phrase("Email Address", font1));
				cellx3.Colspan = 10;
				cellx3.Border = 0;
				table.AddCell(cellx3);

				foreach (DataRow rowStudent in _dtStudents.Rows)
				{
					if (Convert.ToBoolean(rowStudent["ContactEmailSent"]))
					{
						//Populate the contact email addresses
						var contactEmails = "";
						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail1"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail1"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail2"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail2"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail3"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail3"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail4"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail4"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail5"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail5"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail6"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail6"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail7"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail7"].ToString() + ";";
						}

						if (Common_thread_safe.IsValidEmailAddress(rowStudent["ContactEmail8"].ToString()))
						{
							contactEmails += rowStudent["ContactEmail8"].ToString() + ";";
						}

						// Here the trailing semicolon is removed only when at least one address
						// still passes the check.
						if (contactEmails.Length > 0)
							contactEmails = contactEmails.Remove(contactEmails.Length - 1, 1);

						//input the cells in rows
						string studentFullName = rowStudent["LFName"].ToString();
						// ContactName is read from the student row as loaded, one name per row.
						string contactFullName = rowStudent["ContactName"].ToString();

						PdfPCell cell1 = new PdfPCell(new Phrase(studentFullName, font1));
						cell1.Colspan = 10;
						cell1.Border = 0;
						table.AddCell(cell1);

						//Contact name cell
						PdfPCell cell2 = new PdfPCell(new Phrase(contactFullName, font1));
						cell2.Colspan = 10;
						cell2.Border = 0;
						table.AddCell(cell2);

						//Email Address cell
						PdfPCell cell3 = new PdfPCell(new Phrase(contactEmails, font1));
						cell3.Colspan = 10;
						cell3.Border = 0;
						table.AddCell(cell3);
					}
				}

				doc.Add(table);
				doc.NewPage();
				// Summary pages are written whenever email is on, even if no message went out, so
				// the flag is set here whatever the counts.
				atLeastAFormIsEmailed = true;
			}

			// Download pass: every qualifying row whose contacts were not emailed is rendered into
			// the shared document, so students emailed to contacts are left out. The student-email
			// pass has no effect on this choice.
			foreach (DataRow rowStudent in _dtStudents.Rows)
			{
				//students whose contacts were not emailed are added to the downloaded pdf
				if (!Convert.ToBoolean(rowStudent["ContactEmailSent"]))
				{
					//Students that are not members are skipped unless specific records were selected
					if (Convert.ToBoolean(rowStudent["IsMember"].ToString()) || rblDataSelection.SelectedValue.Equals("R"))
					{
						_stuRefNum = rowStudent["StuRefNum"].ToString();
						_famRefNum = rowStudent["FamRefNum"].ToString();

						var wasUserAdded = CreatePDF(_stuRefNum, dtStandardsDescriptions, ref doc, writer, isPapersizeSmall,
							dt_Attendance_sem1, dt_Attendance_sem2,
							dt_Attendance_qtr1, dt_Attendance_qtr2, dt_Attendance_qtr3, dt_Attendance_qtr4,
							dt_Attendance_tri1, dt_Attendance_tri2, dt_Attendance_tri3,
							dt_Attendance_hex1, dt_Attendance_hex2, dt_Attendance_hex3,
							dt_Attendance_hex4, dt_Attendance_hex5, dt_Attendance_hex6,
							dt_Attendance_summer1,
							selectedID,
							firstSchoolDayNumber);
						// Once content exists, the flag is never cleared, so a later student with
						// nothing added cannot reset it.
						if (!atLeastAFormIsEmailed)
						{
							atLeastAFormIsEmailed = wasUserAdded;
						}

					}
				}
			}

			// iTextSharp will not close a document with no pages, so an otherwise empty download
			// gets this message instead.
			if (!atLeastAFormIsEmailed)
			{
				doc.Add(new Paragraph("No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students."));
			}

			doc.Close();

			// FileInfo is taken after doc.Close(), when the writer has finished and closed the
			// file.
			FileInfo file = new FileInfo(temporaryPDFFileLocation);
			// With email on, the flag is already true from the summary pages, so the log is
			// written on every email run that gets this far.
			if (isEmail && atLeastAFormIsEmailed)
			{
				//Prepare the external communication log
				var selectedTermTypeIndex = Convert.ToInt32(ddlTermType.SelectedItem.Value);
				var selectedTermType_Display = "";
				// The Term line pairs the chosen radio item's text with the end date stored by the
				// term switch at the top. With quarters and "Qtr 3" selected, it reads "Qtr 3 -
				// End Date:  " plus end_date_3, taken from term code 6 in mm/dd/yyyy form. Item
				// text outside the listed labels leaves the line empty.
				switch (selectedTermTypeIndex)
				{
					case 4:         //quarters
						switch (rblTermQuarters.SelectedItem.Text)
						{
							case "Qtr 1":
								selectedTermType_Display = rblTermQuarters.SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Qtr 2":
								selectedTermType_Display = rblTermQuarters.SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Qtr 3":
								selectedTermType_Display = rblTermQuarters.SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
							case "Qtr 4":
								selectedTermType_Display = rblTermQuarters.SelectedItem.Text + " - End Date:  " + end_date_4;
								break;
						}

						break;
					case 2:         //semesters
						switch (rblTermSemesters.SelectedItem.Text)
						{
							case "Sem 1":
								selectedTermType_Display = rblTermSemesters.SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Sem 2":
								selectedTermType_Display = rblTermSemesters.SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
						}

						break;
					case 8:         //trimesters
						switch (rblTermTrimesters.SelectedItem.Text)
						{
							case "Tri 1":
								selectedTermType_Display = rblTermTrimesters.SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Tri 2":
								selectedTermType_Display = rblTermTrimesters.SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Tri 3":
								selectedTermType_Display = rblTermTrimesters.SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
						}

						break;
					case 11:        //weeks (hexasemesters)
						switch (rblTermWeeks.SelectedItem.Text)
						{
							case "Hex 1":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Hex 2":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Hex 3":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
							case "Hex 4":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_4;
								break;
							case "Hex 5":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_5;
								break;
							case "Hex 6":
								selectedTermType_Display = rblTermWeeks.SelectedItem.Text + " - End Date:  " + end_date_6;
								break;
						}

						break;
					case 35:        //summer
						selectedTermType_Display = rblTermSummer.SelectedItem.Text + " - End Date:  " + end_date_1;
						break;
				}

				// The Selected line starts from the radio item's text and appends the range or IDs
				// entered for that choice.
				var telmeLioSelectedText = rblDataSelection.SelectedItem.Text;
				var telmeLioSelectedValue = rblDataSelection.SelectedValue;

				switch (telmeLioSelectedValue)
				{
					case "S":   //student IDs
						telmeLioSelectedText = telmeLioSelectedText + " - From:  " + txtStudentFrom.Text + " to:  " + txtStudentTo.Text;
						break;
					case "R":   //specific records
						// The log lists the raw list values rather than the SqlNumber forms used
						// in the query, so a non-numeric item appears as typed.
						string telmeLioStudentIDsTemp = "";
						string telmeLioStudentIDsStr = "";
						if (lbStudentSubset.Items.Count > 0)
						{
							for (int i = 0; i < lbStudentSubset.Items.Count; i++)
							{
								telmeLioStudentIDsTemp = lbStudentSubset.Items[i].Value;
								telmeLioStudentIDsStr = telmeLioStudentIDsStr + telmeLioStudentIDsTemp + ",";
							}
							telmeLioStudentIDsStr = telmeLioStudentIDsStr.Remove(telmeLioStudentIDsStr.Length - 1, 1);
						}

						telmeLioSelectedText = telmeLioSelectedText + " - StudentIDs:  " + telmeLioStudentIDsStr;
						break;
					case "G":   //grade levels
						telmeLioSelectedText = telmeLioSelectedText + " - From:  " + ddlGradeFrom.SelectedItem.Text + " to:  " + ddlGradeTo.SelectedItem.Text;
						break;
					case "A":   //advisor
						telmeLioSelectedText = telmeLioSelectedText + " - From:  " + txtAdvisorFrom.Text + " to: " + txtAdvisorTo.Text;
						break;
				}

				var emailsSent = "";
				var emailsNotSent = "";
				// Builds two HTML row lists for the log, taking from each student row the same
				// eight contact and two student addresses that the send loops checked.
				for (int i = 0; i < _dtStudents.Rows.Count; i++)
				{
					string contactEmails = "";

					string eContactFromNameTemp = _dtStudents.Rows[i]["ContactName"].ToString();

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail1"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail1"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail2"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail2"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail3"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail3"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail4"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail4"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail5"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail5"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail6"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail6"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail7"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail7"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["ContactEmail8"].ToString()))
					{
						contactEmails += _dtStudents.Rows[i]["ContactEmail8"].ToString() + ";";
					}

					// Both reasons are trimmed, so a reason made only of spaces counts as none.
					var isContactEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["ContactEmailSent"]);
					var contactEmailSentErrorText = _dtStudents.Rows[i]["ContactReason"].ToString().Trim();
					var studentFromNameTemp = _dtStudents.Rows[i]["LFName"].ToString();

					var studentEmails = "";
					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail1"].ToString()))
					{
						studentEmails += _dtStudents.Rows[i]["StudentEmail1"].ToString() + ";";
					}

					if (Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[i]["StudentEmail2"].ToString()))
					{
						studentEmails += _dtStudents.Rows[i]["StudentEmail2"].ToString() + ";";
					}

					var isStudentEmailSent = Convert.ToBoolean(_dtStudents.Rows[i]["StudentEmailSent"]);
					var studentEmailSentErrorText = _dtStudents.Rows[i]["StudentReason"].ToString().Trim();

					// A row goes into the sent list only when its flag is set and it has no
					// reason, and into the not-sent list only when the flag is clear and a reason
					// exists. A row that was never attempted, for example because CreatePDF added
					// nothing, appears in neither list.
					if (contactEmails != "")
					{
						if (isContactEmailSent && contactEmailSentErrorText == "")
						{
							emailsSent = emailsSent + "<tr><td>" + eContactFromNameTemp + ": " + contactEmails + "</td></tr>";
						}
						if (!isContactEmailSent && contactEmailSentErrorText != "")
						{
							emailsNotSent = emailsNotSent + "<tr><td>" + eContactFromNameTemp + ": " + contactEmails + " - Reason: " + contactEmailSentErrorText + "</td></tr>";
						}
					}

					if (studentEmails != "")
					{
						if (isStudentEmailSent && studentEmailSentErrorText == "")
						{
							emailsSent = emailsSent + "<tr><td>" + studentFromNameTemp + ": " + studentEmails + "</td></tr>";
						}
						if (!isStudentEmailSent && studentEmailSentErrorText != "")
						{
							emailsNotSent = emailsNotSent + "<tr><td>" + studentFromNameTemp + ": " + studentEmails + " - Reason: " + studentEmailSentErrorText + "</td></tr>";
						}
					}
				}

				var attachments = "";

				if (attachmentFileName1 != "")
					attachments = attachments + attachmentFileName1 + ",";

				if (attachmentFileName2 != "")
					attachments = attachments + attachmentFileName2 + ",";

				// Two uploads named "a.pdf" and "b.docx" give "a.pdf,b.docx"; no uploads give
				// "None.".
				if (attachments != "")
				{
					attachments = attachments.Remove(attachments.Length - 1, 1);
				}
				else
				{
					attachments = "None.";
				}

				// The log is a single HTML table. File size prints totalAttachmentSizes / 1000000,
				// so 12,500,000 bytes show as 12.5 MB, and the building number is padded to three
				// digits, turning 7 into 007.
				var textEmailLog = @"<table>" +
					@"<tr>" +
					@"<td>" +
					@"<b>" +
					schoolYear + @" " + buildingName +
					@"(" + buildingNum.PadLeft(3, '0') + @") " + //pads a leading 0 for logging
					@"Student Standards and Benchmarks Report Card Form Emails sent by user: </b>" +
					strUserDescr + @". " +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Selected:  </b>" +
					telmeLioSelectedText +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Term:  </b>" +
					selectedTermType_Display +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Form Size:  </b>" +
					rblPaperSize.SelectedItem.Text +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>" + cbEmailStudent.Text + @":  </b>" +
					cbEmailStudent.Checked +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>From:  </b>" +
					emailSender +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Reply To Address:  </b>" +
					replyTo +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Cc: </b>" +
					txtCC.Text +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Bcc: </b>" +
					txtBCC.Text +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Subject: " + @" Student Standards and Benchmarks Report Card Forms </b>" +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Attachment(s):  </b>" +
					attachments +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>File Size:  </b>" +
					(totalAttachmentSizes / 1000000) +
					@" MB (20 MB max)" +
					@"</td>" +
					@"</tr>" +
					@"<tr>" +
					@"<td>" +
					@"<b>Listed names were NOT emailed due to an error:  </b>" +
					@"</td>" +
					@"</tr>" +
					emailsNotSent +
					@"<tr>" +
					@"<td>" +
					@"<b>Listed names were emailed:  </b>" +
					@"</td>" +
					@"</tr>" +
					emailsSent +
					@"</table>";

				// The padded building number and the school-year label identify the entry, and the
				// module constant ties it to this report.
				SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)ExternalCommunicationType.EMAIL, buildingNum.PadLeft(3, '0'),
					schoolYear, textEmailLog, (short)ExternalCommunicationModule.STUDENT_STANDARDS_BENCHMARK_FORMS, strUserDescr);
			}

			//send the pdf to the client
			HttpContext.Current.Response.Clear();
			// The PDF goes out as an attachment with a fixed name. The file is deleted only after
			// Flush has pushed its bytes, and Response.End then stops the request, so nothing
			// after this block runs.
			HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + attachPDFfileName);
			HttpContext.Current.Response.ContentType = "application/pdf";
			HttpContext.Current.Response.WriteFile(file.FullName);
			HttpContext.Current.Response.Flush();
			file.Delete();
			HttpContext.Current.Response.End();
		}
        else
		{
			// Register the client script so that it will execute.
			System.Web.UI.ScriptManager.RegisterClientScriptBlock((cph), typeof(System.Web.UI.WebControls.ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>" +
				"alert('No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students.'); " +
				"</script>", false);
		}
	}

	//returns the value as a plain whole number for use in SQL, or NULL when it is not one
	private static string SqlNumber(string value)
	{
		// Trim runs before parsing, so " 42 " gives "42" and "-3" gives "-3". Text such as "4a", a
		// value beyond the long range, or null all give "NULL"; a null value never reaches
		// TryParse.
		long number;
		if (value != null && long.TryParse(value.Trim(), out number))
		{
			return number.ToString();
		}
		return "NULL";
	}
}
