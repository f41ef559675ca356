/*
 * Builds report card PDFs for the students picked on the page and can email each one as its own
 * PDF, then streams one combined PDF back as a download. Do_print_report_card_forms_output reads
 * the form controls, turns the selection into a SQL filter and writes the term end days into the
 * ending-days table before reading them back. It then fills the shared tables _dtStudentMain,
 * _dtAttendance and dt_course_info with grades, GPAs, ranks, honor rolls and attendance. Next it
 * walks a stored XML form template. For each student it sets _stuRefNum and _famRefNum before
 * calling CreatePDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using DorneNia;
using RalraTo;
using ZENRETIXStdsBnchmrks;
using Telerik.Web.UI;
using System.Data;
using System.Xml;
using MySql.Data.MySqlClient;
using System.Drawing;
using MailMessage = System.Net.Mail.MailMessage;
using Attachment = System.Net.Mail.Attachment;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System.Web.Hosting;
using System.Text;

public partial class print_report_card_forms_output
{

	/// <summary>
	/// Entry point for the whole report. Every control lookup below casts the result of
	/// cph.FindControl directly, so the placeholder must hold every control ID used here. A missing
	/// ID gives null, and the member access that follows throws NullReferenceException. The method
	/// ends in one of three ways: it writes the PDF to the response and ends it, it shows a browser
	/// alert and returns, or, when no students match, it deletes the empty temp file.
	/// </summary>
	public void Do_print_report_card_forms_output(ContentPlaceHolder incph)
	{
		CurrentUserSettings.GetCurrentUserPriv(3);
		// The session must hold a CurrentUserSettings object under currUserObject. Otherwise the
		// cast yields null and reading UserName throws. thisUser and thisSchool are only used
		// later, in the email log text.
		CurrentUserSettings curr_user_settings_obj = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
		string thisUser = curr_user_settings_obj.UserName;
		string thisSchool = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		// Stored in the shared cph field. Every later control lookup in this method goes through
		// the field, and other members of the partial class can reach the same controls through
		// it.
		cph = incph;

		// _dtStudents drives the whole output stage. Its row count decides whether any PDF is
		// produced. The email, print and log loops read its columns IsMember, StuRefNum,
		// FamRefNum, LFName, ContactEmail1 to ContactEmail8, ContactEmailSent, ContactReason,
		// StudentEmail1, StudentEmail2, FamilyNumber and ContactName. It comes from
		// GetMasterStudentTable, not from the studentFilter string built further down.
		_dtStudents = GetMasterStudentTable();

		_dsContacts = FillContactsDataSet();

		// grade level messages
		for (int gm = 0; gm <= 12; gm++)
		{
			// Runs for grades 0 through 12 inclusive, thirteen passes. PrintGradeMessage and
			// GradeMessage therefore need at least thirteen slots, and the page needs cb_grade_0
			// to cb_grade_12 and txt_message_grade_0 to txt_message_grade_12.
			PrintGradeMessage[gm] = ((CheckBox)cph.FindControl("cb_grade_" + gm.ToString())).Checked;
			GradeMessage[gm] = ((TextBox)cph.FindControl("txt_message_grade_" + gm.ToString())).Text;
		}
		PrintGradeMessageAll = ((CheckBox)cph.FindControl("cb_grade_all")).Checked;
		GradeMessageAll = ((TextBox)cph.FindControl("txt_message_grade_all")).Text;
		// replyToAddr is used three ways: as the Reply-To of every message, as the sender when the
		// configured sender address fails validation, and in the log text. reportBodyStr is the
		// editor's HTML and starts every email body.
		string replyToAddr = ((TextBox)cph.FindControl("txt_reply_to")).Text;
		string reportBodyStr = ((RadEditor)cph.FindControl("rad_editor_email_body")).Content;

		// variables
		string students = SqlTableDefinitions.GetAYearTablename("Students");
		// Table names come from two SqlTableDefinitions helpers or are fixed literals. They are
		// concatenated unquoted into every FROM and JOIN below.
		string schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string schedulegradesother = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
		string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
		string gradingschemes = "static_gradingschemes";
		string teachersbuilding = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		// sd names the EndingDays table. The term switch below queues UPDATEs of end-day numbers
		// into it, and dt_end_days reads it back later, so the UPDATE batch has to run before that
		// read.
		string sd = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");
		string attendance = SqlTableDefinitions.GetAYearTablename("Attendance_View");
		string comments = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
		string contacts_table = "Contacts";
		string stucontactref = "StuContactRef";
		string daynames = SqlTableDefinitions.GetAYearTablename("DayNames");
		string sysinfo_termdates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
		int currClient = Lic_Specs.GetClientNumAsLong();
		// currBld holds lic_yearAsOfFall, not a building number, and is only passed on to the
		// class rank calculation. The building number used in every WHERE clause is the string
		// building.
		int currBld = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
		int curYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
		string building = Lic_Specs.CurrentBuildingSpecs().lic_Number;
		// decimalPlaces sets both the rounding and the N format precision of the three GPA
		// strings. With a setting of 2, 3.14159 becomes "3.14".
		int decimalPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(currClient);
		string radList_grade_from = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
		string radList_grade_to = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
		string txtFrom_StudentID = ((TextBox)cph.FindControl("txt_student_from")).Text;
		string txtTo_StudentID = ((TextBox)cph.FindControl("txt_student_to")).Text;
		string txtAdvisorFrom = ((TextBox)cph.FindControl("txt_advisor_from")).Text;
		string txtAdvisorTo = ((TextBox)cph.FindControl("txt_advisor_to")).Text;
		DateTime dt = System.DateTime.Now;
		dt = dt.Date;
		string thisDateSQL = dt.ToString("yyyy-MM-dd");
		string strSelectedUserIDs = "";
		string student_ids = "";
		ListBox listbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");
		// Builds student_ids for the R selection from the sub list box. Each value goes through
		// ToSqlWholeNumber, so anything that is not a whole number becomes 0. Items "1203", "abc"
		// and " 77 " give "1203,0,77" once the trailing comma is removed. With an empty list the
		// string stays empty.
		if (listbox_student_sub.Items.Count > 0)
		{
			for (int ls = 0; ls < listbox_student_sub.Items.Count; ls++)
			{
				strSelectedUserIDs = ToSqlWholeNumber(listbox_student_sub.Items[ls].Value);
				student_ids = student_ids + strSelectedUserIDs + ",";
			}
			// Runs only inside the non-empty branch, so there is always a trailing comma to drop.
			student_ids = student_ids.Remove(student_ids.Length - 1, 1);
		}

		bool rankStudents = true; // always, since user says they are printing class rank, rank the class
		bool rankIfOnHonorRoll = true; // always, since user says they are printing honor roll list, rank the class

		// rbl_select picks the selection mode: S compares StudentID, R uses the explicit list, G
		// compares grade levels and A compares s.Homeroom. Any other value leaves studentFilter
		// empty, so the only remaining condition is the building.
		string radList_select = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
		string studentFilter = "";

		// dt_static_grades maps stored grade numbers (LineNumber) to display names and carries the
		// credit and GPA flags. It is passed to every GPA, credit, rank and honor roll
		// calculation, and it also supplies the grade names written onto each course row.
		DataTable dt_static_grades = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + grades + ";");

		// selectedTerm is the term type code, and the switches below handle 2, 4, 8, 11 and 35.
		// For any other value gpaTerm stays 0, the label fields are not set and the UPDATE batch
		// stays empty.
		int selectedTerm = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_term_types")).SelectedItem.Value);
		int gpaTerm = 0;
		string currTermStr = "";

		// bStdsBenchmarks is copied from the building specs into a shared field. The output loops
		// read the same building flag directly before each GetStandardBenchmarkResultID call.
		bStdsBenchmarks = Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks;
		string query = "";

		switch (radList_select)
		{
			// Student ID range. TryParse leaves 0 when a box is blank or not numeric. From "100"
			// and To "250" give "AND s.StudentID BETWEEN 100 AND 250 AND s.IsMember = 1 AND
			// s.Grade != 98 ". A blank To gives BETWEEN 100 AND 0, which matches nothing. Every
			// filter starts with AND because it is appended after a WHERE that already has a
			// condition.
			case "S":
				long studentFromNum;
				long studentToNum;
				long.TryParse(txtFrom_StudentID.Trim(), out studentFromNum);
				long.TryParse(txtTo_StudentID.Trim(), out studentToNum);
				studentFilter = "AND s.StudentID BETWEEN " + studentFromNum + " AND " + studentToNum + " AND s.IsMember = 1 AND s.Grade != 98 ";
				break;
			case "R":
				// The explicit list adds no IsMember or grade condition. The output loops likewise
				// let non-members through when the mode is R.
				studentFilter = "AND s.StudentID IN (" + student_ids + ") ";
				break;
			case "G":
				studentFilter = "AND s.IsMember = 1 ";

				// Kindergarten choices carry a K followed by a group digit. Substring(1, 1) takes
				// the character after the first one, so "K2" yields group 2. When both ends are
				// kindergarten, only Grade 0 rows are selected, filtered on KindergartenGroup.
				if ((radList_grade_from.Contains("K")) && (radList_grade_to.Contains("K")))
				{
					string grade_from = ToSqlWholeNumber(radList_grade_from.Substring(1, 1));
					string grade_to = ToSqlWholeNumber(radList_grade_to.Substring(1, 1));
					if ((grade_from != "0") && (grade_to == "0"))	// 1 to Kindergarten
					{
						// From K2 to K0 this selects Grade 0 students whose KindergartenGroup is 0
						// or between 2 and 6.
						studentFilter = studentFilter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + grade_from + " AND 6) AND s.Grade = 0 ";
					}
					else
					{
						// Otherwise the two digits form a plain range, so K1 to K3 selects groups
						// 1 through 3 of Grade 0.
						studentFilter = studentFilter + "AND s.KindergartenGroup BETWEEN " + grade_from + " AND " + grade_to + " AND s.Grade = 0 ";
					}
				}
				else if ((radList_grade_from.Contains("K")) && (!(radList_grade_to.Contains("K"))))
				{
					// A kindergarten start with a numeric end spans kindergarten and the numbered
					// grades. The start uses its group digit, and the end goes through
					// ToSqlWholeNumber as a whole value.
					string grade_from = ToSqlWholeNumber(radList_grade_from.Substring(1, 1));
					if (grade_from != "0") // if Kind1 to 1, get Kind1-Kind6 and 1-1
					{
						// From K2 to 3 this selects Grade 0 students in groups 2 through 6 or in
						// group 0, plus Grades 1 through 3.
						studentFilter = studentFilter + "AND (((s.KindergartenGroup BETWEEN " + grade_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlWholeNumber(radList_grade_to) + ")) ";
					}
					else // Kind0 to 1, get Kind0-Kind0 and 1-1
					{
						// From K0 to 3 this selects Grade 0 students in group 0, plus Grades 1
						// through 3.
						studentFilter = studentFilter + "AND ((s.KindergartenGroup = " + grade_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlWholeNumber(radList_grade_to) + ")) ";
					}
				}
				else
				{
					// Every other pair lands here, including a numeric start with a kindergarten
					// end. ToSqlWholeNumber turns a value containing K into 0, so "5" to "K1"
					// becomes BETWEEN 5 AND 0.
					studentFilter = studentFilter + "AND s.Grade BETWEEN " + ToSqlWholeNumber(radList_grade_from) + " AND " + ToSqlWholeNumber(radList_grade_to) + " ";
				}
				break;
			case "A":
				long advisorFromNum;
				long advisorToNum;
				long.TryParse(txtAdvisorFrom.Trim(), out advisorFromNum);
				long.TryParse(txtAdvisorTo.Trim(), out advisorToNum);
				// Same parsing as the student range, applied to s.Homeroom. Blank or non-numeric
				// entries become 0.
				studentFilter = "AND s.Homeroom BETWEEN " + advisorFromNum + " AND " + advisorToNum + " AND s.IsMember = 1 AND s.Grade != 98 ";
				break;
		}

		// datatable to store attendance values for each student
		DataColumn dc3 = new DataColumn();
		// _dtAttendance gets seven rows per pass of the student loop, one per measure named in
		// RowName. Each row has one Double column per term of every term type, plus Summer and
		// Total. The columns are added here, so the shared table must start without them, or Add
		// throws DuplicateNameException.
		dc3.DataType = System.Type.GetType("System.Int64");
		dc3.ColumnName = "StuRefNum";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.String");
		dc3.ColumnName = "RowName";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Sem1";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Sem2";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Qtr1";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Qtr2";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Qtr3";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Qtr4";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Tri1";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Tri2";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Tri3";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex1";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex2";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex3";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex4";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex5";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Hex6";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Summer";
		_dtAttendance.Columns.Add(dc3);
		dc3 = new DataColumn();
		dc3.DataType = System.Type.GetType("System.Double");
		dc3.ColumnName = "Total";
		_dtAttendance.Columns.Add(dc3);

		// need to populate this table here.  The report will NOT work if this table is not populated
		DataTable dt_date = DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode " +
																", IFNULL(d.DayNumber, 0) AS DayNumber " +
																", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate " +
																"FROM " + sysinfo_termdates + " td LEFT JOIN " + daynames + " d " +
																"ON td.EndDate = d.DayDate;");

		// dt_date, loaded just above, has one row per term code with the day number of its end
		// date and that date as mm/dd/yyyy; IFNULL gives DayNumber 0 when no day-name row matches.
		// Each case reads its term type's radio list, sets the label fields, copies every term's
		// end day and date into the end_day_n and end_date_n fields, and queues UPDATEs into sd.
		// Each Select must find a row, or indexing [0] throws IndexOutOfRangeException.
		switch (selectedTerm)
		{
			case 4:
				// gpaTerm is the selected quarter's term code, taken from the radio item's value.
				// The labels come from its text: "Qtr 2" becomes "Quarter 2" long, "Qtr 2" medium
				// and "Q2" short.
				gpaTerm = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Value);
				currTermStr = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text.ToString();
				currTermLong = currTermStr.Replace("Qtr ", "Quarter ");
				currTermMed = currTermStr;
				currTermShort = currTermStr.Replace("Qtr ", "Q");

				DataRow[] foundRows0 = dt_date.Select("TermCode = 4");
				DataRow[] foundRows1 = dt_date.Select("TermCode = 5");
				DataRow[] foundRows2 = dt_date.Select("TermCode = 6");
				DataRow[] foundRows3 = dt_date.Select("TermCode = 7");
				// Quarters use term codes 4 to 7. end_day_1 to end_day_4 later seed
				// terms_att_totals for attendance, and end_date_1 to end_date_4 feed the email
				// log.
				end_day_1 = Convert.ToInt32(foundRows0[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(foundRows1[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(foundRows2[0]["DayNumber"]);
				end_day_4 = Convert.ToInt32(foundRows3[0]["DayNumber"]);
				end_date_1 = foundRows0[0]["DayDate"].ToString();
				end_date_2 = foundRows1[0]["DayDate"].ToString();
				end_date_3 = foundRows2[0]["DayDate"].ToString();
				end_date_4 = foundRows3[0]["DayDate"].ToString();

				// The four quarter end days go to LineNumbers 2, 4, 6 and 8 of sd. The statements
				// are only concatenated here and run as one transaction after the switch.
				query = "UPDATE " + sd + " SET Value = " + end_day_1 + " WHERE LineNumber = 2;";
				query += "UPDATE " + sd + " SET Value = " + end_day_2 + " WHERE LineNumber = 4;";
				query += "UPDATE " + sd + " SET Value = " + end_day_3 + " WHERE LineNumber = 6;";
				query += "UPDATE " + sd + " SET Value = " + end_day_4 + " WHERE LineNumber = 8;";
				break;
			case 2:
				// Semesters use term codes 2 and 3, and their end days go to LineNumbers 4 and 8.
				// "Sem 1" becomes "Semester 1" long and "S1" short.
				gpaTerm = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Value);
				currTermStr = ((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Text.ToString();
				currTermLong = currTermStr.Replace("Sem ", "Semester ");
				currTermMed = currTermStr;
				currTermShort = currTermStr.Replace("Sem ", "S");
				DataRow[] foundRows4 = dt_date.Select("TermCode = 2");
				DataRow[] foundRows5 = dt_date.Select("TermCode = 3");
				end_day_1 = Convert.ToInt32(foundRows4[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(foundRows5[0]["DayNumber"]);
				end_date_1 = foundRows4[0]["DayDate"].ToString();
				end_date_2 = foundRows5[0]["DayDate"].ToString();
				query = "UPDATE " + sd + " SET Value = " + end_day_1 + " WHERE LineNumber = 4;";
				query += "UPDATE " + sd + " SET Value = " + end_day_2 + " WHERE LineNumber = 8;";
				break;
			case 8:
				// Trimesters use term codes 8, 9 and 10, with end days at LineNumbers 3, 5 and 8.
				// "Tri 2" becomes "Trimester 2" long and "T2" short.
				gpaTerm = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Value);
				currTermStr = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Text.ToString();
				currTermLong = currTermStr.Replace("Tri ", "Trimester ");
				currTermMed = currTermStr;
				currTermShort = currTermStr.Replace("Tri ", "T");
				DataRow[] foundRows6 = dt_date.Select("TermCode = 8");
				DataRow[] foundRows7 = dt_date.Select("TermCode = 9");
				DataRow[] foundRows8 = dt_date.Select("TermCode = 10");
				end_day_1 = Convert.ToInt32(foundRows6[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(foundRows7[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(foundRows8[0]["DayNumber"]);
				end_date_1 = foundRows6[0]["DayDate"].ToString();
				end_date_2 = foundRows7[0]["DayDate"].ToString();
				end_date_3 = foundRows8[0]["DayDate"].ToString();

				query = "UPDATE " + sd + " SET Value = " + end_day_1 + " WHERE LineNumber = 3;";
				query += "UPDATE " + sd + " SET Value = " + end_day_2 + " WHERE LineNumber = 5;";
				query += "UPDATE " + sd + " SET Value = " + end_day_3 + " WHERE LineNumber = 8;";
				break;
			case 11:
				// The Weeks list covers term codes 11 to 16, six terms whose end days go to
				// LineNumbers 1, 3, 4, 5, 7 and 8. The long label replaces "Hex " with "Quarter ",
				// so "Hex 3" becomes "Quarter 3", and the short label is "H3".
				gpaTerm = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Value);
				currTermStr = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text;
				currTermLong = currTermStr.Replace("Hex ", "Quarter ");
				currTermMed = currTermStr;
				currTermShort = currTermStr.Replace("Hex ", "H");
				DataRow[] foundRows9 = dt_date.Select("TermCode = 11");
				DataRow[] foundRows10 = dt_date.Select("TermCode = 12");
				DataRow[] foundRows11 = dt_date.Select("TermCode = 13");
				DataRow[] foundRows12 = dt_date.Select("TermCode = 14");
				DataRow[] foundRows13 = dt_date.Select("TermCode = 15");
				DataRow[] foundRows14 = dt_date.Select("TermCode = 16");
				end_day_1 = Convert.ToInt32(foundRows9[0]["DayNumber"]);
				end_day_2 = Convert.ToInt32(foundRows10[0]["DayNumber"]);
				end_day_3 = Convert.ToInt32(foundRows11[0]["DayNumber"]);
				end_day_4 = Convert.ToInt32(foundRows12[0]["DayNumber"]);
				end_day_5 = Convert.ToInt32(foundRows13[0]["DayNumber"]);
				end_day_6 = Convert.ToInt32(foundRows14[0]["DayNumber"]);
				end_date_1 = foundRows9[0]["DayDate"].ToString();
				end_date_2 = foundRows10[0]["DayDate"].ToString();
				end_date_3 = foundRows11[0]["DayDate"].ToString();
				end_date_4 = foundRows12[0]["DayDate"].ToString();
				end_date_5 = foundRows13[0]["DayDate"].ToString();
				end_date_6 = foundRows14[0]["DayDate"].ToString();

				query = "UPDATE " + sd + " SET Value = " + end_day_1 + " WHERE LineNumber = 1;";
				query += "UPDATE " + sd + " SET Value = " + end_day_2 + " WHERE LineNumber = 3;";
				query += "UPDATE " + sd + " SET Value = " + end_day_3 + " WHERE LineNumber = 4;";
				query += "UPDATE " + sd + " SET Value = " + end_day_4 + " WHERE LineNumber = 5;";
				query += "UPDATE " + sd + " SET Value = " + end_day_5 + " WHERE LineNumber = 7;";
				query += "UPDATE " + sd + " SET Value = " + end_day_6 + " WHERE LineNumber = 8;";
				break;
			case 35:
				// Summer is the single term code 35, with its end day at LineNumber 9. The short
				// label drops the space, so "Smr 1" becomes "Smr1". Only end_day_1 and end_date_1
				// are set in this case.
				gpaTerm = Convert.ToInt32(((RadioButtonList)cph.FindControl("rbl_summer")).SelectedItem.Value);
				currTermStr = ((RadioButtonList)cph.FindControl("rbl_summer")).SelectedItem.Text.ToString();
				currTermLong = currTermStr.Replace("Smr ", "Summer ");
				currTermMed = currTermStr;
				currTermShort = currTermStr.Replace("Smr ", "Smr"); // no space
				DataRow[] foundRows15 = dt_date.Select("TermCode = 35");
				end_day_1 = Convert.ToInt32(foundRows15[0]["DayNumber"]);
				end_date_1 = foundRows15[0]["DayDate"].ToString();
				query = "UPDATE " + sd + " SET Value = " + end_day_1 + " WHERE LineNumber = 9;";
				break;
		}

		// cumInfoGPATermLessThan is the term bound for cumulative GPA, cumulative credit and class
		// rank. gpaTerm drives the term GPA, year GPA, grade display and honor rolls. The UPDATE
		// batch runs right after this and must come before sd is read into dt_end_days, which
		// decides which term types get attendance.
		int cumInfoGPATermLessThan = Lic_Specs.GetCumInfoGPATerm(gpaTerm, currClient);

		// get endDay values for every term
		DataAccess.RunNonQueryTransaction(query);

		// using this sql result as using the term type number here
		string course_term = "";
		// Only sections whose term code is in the helper's list for gpaTerm are kept. The list is
		// spliced into IN (...) exactly as returned, so it must be a comma-separated list of
		// numbers.
		course_term = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(gpaTerm) + ") ";

		DataTable dt_rank_data = new DataTable();
		if (rankStudents)
		{
			// Ranks every distinct grade level among the selected students in one call, with
			// cumInfoGPATermLessThan as the term bound. The student loop later filters
			// dt_rank_data by StuRefNum and reads Rows[0], so every student in student_data needs
			// a row here.
			dt_rank_data = Grades.CalculateClassRankMultipleGrades(DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM " + students + " s WHERE s.DbBuildingNumber = " + building + " " + studentFilter + ";"), dt_static_grades, cumInfoGPATermLessThan, currClient, building, curYear, currBld, true, false);
		}

		// create datatable for student data, becomes _dtStudentMain
		DataColumn dc = new DataColumn();
		// _dtStudentMain gets one summary row per pass of the student loop, appended in loop
		// order. The rank and honor roll steps write back through _dtStudentMain.Rows[i], which
		// only lines up with the pass if the table starts with no rows.
		dc.DataType = System.Type.GetType("System.Int64");
		dc.ColumnName = "StuRefNum";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "StudentName";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int64");
		dc.ColumnName = "StudentID";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.Int32");
		dc.ColumnName = "StudentGrade";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "TermGPA";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "CumGPA";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "YearGPA";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "GradCredits";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ClassRank";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "AdvisorName";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "HonorRollName";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactName";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactAddress1";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactAddress2";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "ContactCSZ";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "GradCredAtt";
		_dtStudentMain.Columns.Add(dc);
		dc = new DataColumn();
		dc.DataType = System.Type.GetType("System.String");
		dc.ColumnName = "CumGradePts";
		_dtStudentMain.Columns.Add(dc);


		// Comment numbers on the course rows are replaced with text from this table. A number with
		// no match leaves the 40-space placeholder in TheComment.
		DataTable dt_static_comments = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + comments + ";");
		// Subquery of mailing contacts, keeping only links with IsIncludeInMailings = 1,
		// RecordType = 1 and IsUsed = 1. It is joined per student, so a student with two such
		// contacts appears twice in student_data. That student then gets two rows in
		// _dtStudentMain and fourteen in _dtAttendance.
		string contacts_query = "SELECT scr2.StuRefNum " +
								", scr2.FamilyNumber" +
								", scr2.IsIncludeInMailings" +
								", scr2.RecordType" +
								", scr2.IsUsed" +
								", c.* " +
								"FROM " + students + " s2 JOIN " + stucontactref + " scr2 " +
								"ON s2.StuRefNum = scr2.StuRefNum " +
								"JOIN " + contacts_table + " c " +
								"ON scr2.FamRefNum = c.FamRefNum " +
								"WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

		// The inner JOIN to ScheduleGradesOther drops any selected student without a row there.
		// The LEFT JOINs keep students with no homeroom teacher or no mailing contact. A missing
		// contact gives a ContactName of one space from the IFNULLs, and a NULL ContactCSZ from
		// CONCAT. Null Transported and ResidentStatus become 0.
		DataTable student_data = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
																	", IFNULL(scr.FamilyNumber, 0) AS FamilyNumber" +
																	", s.StudentID " +
																	", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS StudentName " +
																	", s.Grade " +
																	", s.IsInHonorRoll " +
																	", t.Teacher " +
																	", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
																	", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
																	", sgo.Earned AS PrevCreditEarned " +
																	", sgo.Attempted AS PrevCreditAttempted " +
																	", sgo.GradePoints AS PrevGradePoints " +
																	", sgo.PrevNumRaisedGrades " +
																	", CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName " +
																	", scr.Address AS ContactAddress1 " +
																	", scr.Address2 AS ContactAddress2 " +
																	", CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ " +
																	"FROM " + students + " s JOIN " + schedulegradesother + " sgo " +
																	"ON s.StuRefNum = sgo.StuRefNum " +
																	"LEFT JOIN " + teachersbuilding + " t " +
																	"ON t.TeacherNumber = s.Homeroom " +
																	"LEFT JOIN (" + contacts_query + ") scr " +
																	"ON s.StuRefNum = scr.StuRefNum " +
																	"WHERE s.DbBuildingNumber = " + building + " " + studentFilter + ";");

		// A section with a FromDate or a ToDate gets "**" appended to its course name, so
		// "Biology" becomes "Biology**". The plain name is kept only when both dates are NULL.
		string grade_sql_core = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName";

		// Columns shared by both grade sets: course attributes, section term and period, teacher
		// name and the grading scheme flags. The mid-term choice below only changes which grade
		// columns are read.
		string query2 = "SELECT s.StuRefnum " +
						", CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " +
						", c.CourseNum " +
						grade_sql_core +
						", c.Weight " +
						", c.GradCreditVal " +
						", c.GpaVal " +
						", c.CourseTermType " +
						", c.GradingSchemeID " +
						", c.IsReportCard " +
						", c.IsTermExam " +
						", c.IsHonorRoll " +
						", c.GradingScale " +
						", cs.SectionID " +
						", cs.Period " +
						", cs.TermCode " +
						", t.Teacher " +
						", gs.IsYearSem1Gr " +
						", gs.IsTermGrade " +
						", gs.IsSubTerm1Gr " +
						", gs.IsSubTerm2Gr " +
						", gs.IsSubTerm3Gr " +
						", gs.Divisor ";

		// mid terms values here
		bool midTermGrd = false;
		midTermGrd = ((CheckBox)cph.FindControl("cb_printMidTermGrade")).Checked;
		// With the mid-term box checked, the *GradeMid columns are read but aliased to the regular
		// names, so the rest of the method reads the same column names either way. Each term also
		// gets an exam grade of 0 and a two-space name placeholder. The course loop overwrites
		// these where a grade or exam applies.
		if (midTermGrd)
		{
			query2 = query2 + ", sg.ExamGradeMid AS ExamGrade" +
							  ", SPACE(2) AS ExamGradeName " +
							  ", 0 AS Qtr1ExamGrade" +
							  ", SPACE(2) AS Qtr1ExamGradeName " +
							  ", sg.Qtr1GradeMid AS Qtr1Grade" +
							  ", SPACE(2) AS Qtr1GradeName " +
							  ", 0 AS Qtr2ExamGrade" +
							  ", SPACE(2) AS Qtr2ExamGradeName " +
							  ", sg.Qtr2GradeMid AS Qtr2Grade" +
							  ", SPACE(2) AS Qtr2GradeName " +
							  ", 0 AS Qtr3ExamGrade" +
							  ", SPACE(2) AS Qtr3ExamGradeName" +
							  ", sg.Qtr3GradeMid AS Qtr3Grade" +
							  ", SPACE(2) AS Qtr3GradeName " +
							  ", 0 AS Qtr4ExamGrade" +
							  ", SPACE(2) AS Qtr4ExamGradeName" +
							  ", sg.Qtr4GradeMid AS Qtr4Grade" +
							  ", SPACE(2) AS Qtr4GradeName " +
							  ", 0 AS Sem1ExamGrade" +
							  ", SPACE(2) AS Sem1ExamGradeName" +
							  ", sg.Sem1GradeMid AS Sem1Grade" +
							  ", SPACE(2) AS Sem1GradeName" +
							  ", 0 AS Sem2ExamGrade" +
							  ", SPACE(2) AS Sem2ExamGradeName" +
							  ", sg.Sem2GradeMid AS Sem2Grade" +
							  ", SPACE(2) AS Sem2GradeName" +
							  ", 0 AS Tri1ExamGrade" +
							  ", SPACE(2) AS Tri1ExamGradeName" +
							  ", sg.Tri1GradeMid AS Tri1Grade" +
							  ", SPACE(2) AS Tri1GradeName" +
							  ", 0 AS Tri2ExamGrade" +
							  ", SPACE(2) AS Tri2ExamGradeName" +
							  ", sg.Tri2GradeMid AS Tri2Grade" +
							  ", SPACE(2) AS Tri2GradeName" +
							  ", 0 AS Tri3ExamGrade" +
							  ", SPACE(2) AS Tri3ExamGradeName" +
							  ", sg.Tri3GradeMid AS Tri3Grade" +
							  ", SPACE(2) AS Tri3GradeName" +
							  ", 0 AS Hex1ExamGrade" +
							  ", SPACE(2) AS Hex1ExamGradeName" +
							  ", sg.Hex1GradeMid AS Hex1Grade" +
							  ", SPACE(2) AS Hex1GradeName" +
							  ", 0 AS Hex2ExamGrade" +
							  ", SPACE(2) AS Hex2ExamGradeName" +
							  ", sg.Hex2GradeMid AS Hex2Grade" +
							  ", SPACE(2) AS Hex2GradeName" +
							  ", 0 AS Hex3ExamGrade" +
							  ", SPACE(2) AS Hex3ExamGradeName" +
							  ", sg.Hex3GradeMid AS Hex3Grade" +
							  ", SPACE(2) AS Hex3GradeName" +
							  ", 0 AS Hex4ExamGrade" +
							  ", SPACE(2) AS Hex4ExamGradeName" +
							  ", sg.Hex4GradeMid AS Hex4Grade" +
							  ", SPACE(2) AS Hex4GradeName" +
							  ", 0 AS Hex5ExamGrade" +
							  ", SPACE(2) AS Hex5ExamGradeName" +
							  ", sg.Hex5GradeMid AS Hex5Grade" +
							  ", SPACE(2) AS Hex5GradeName" +
							  ", 0 AS Hex6ExamGrade" +
							  ", SPACE(2) AS Hex6ExamGradeName" +
							  ", sg.Hex6GradeMid AS Hex6Grade" +
							  ", SPACE(2) AS Hex6GradeName" +
							  ", 0 AS SummerExamGrade" +
							  ", SPACE(2) AS SummerExamGradeName" +
							  ", sg.SummerGradeMid AS SummerGrade" +
							  ", SPACE(2) AS SummerGradeName" +
							  ", 0 AS YearExamGrade" +
							  ", SPACE(2) AS YearExamGradeName" +
							  ", sg.YearGradeMid AS YearGrade" +
							  ", SPACE(2) AS YearGradeName";
		}
		else
		{
			// Regular grades, with the same placeholder exam and name columns as the mid-term set,
			// so both sets produce a table of one shape.
			query2 = query2 + ", sg.ExamGrade" +
							  ", SPACE(2) AS ExamGradeName " +
							  ", 0 AS Qtr1ExamGrade" +
							  ", SPACE(2) AS Qtr1ExamGradeName " +
							  ", sg.Qtr1Grade" +
							  ", SPACE(2) AS Qtr1GradeName " +
							  ", 0 AS Qtr2ExamGrade" +
							  ", SPACE(2) AS Qtr2ExamGradeName " +
							  ", sg.Qtr2Grade" +
							  ", SPACE(2) AS Qtr2GradeName " +
							  ", 0 AS Qtr3ExamGrade" +
							  ", SPACE(2) AS Qtr3ExamGradeName" +
							  ", sg.Qtr3Grade" +
							  ", SPACE(2) AS Qtr3GradeName " +
							  ", 0 AS Qtr4ExamGrade" +
							  ", SPACE(2) AS Qtr4ExamGradeName" +
							  ", sg.Qtr4Grade" +
							  ", SPACE(2) AS Qtr4GradeName " +
							  ", 0 AS Sem1ExamGrade" +
							  ", SPACE(2) AS Sem1ExamGradeName" +
							  ", sg.Sem1Grade" +
							  ", SPACE(2) AS Sem1GradeName" +
							  ", 0 AS Sem2ExamGrade" +
							  ", SPACE(2) AS Sem2ExamGradeName" +
							  ", sg.Sem2Grade" +
							  ", SPACE(2) AS Sem2GradeName" +
							  ", 0 AS Tri1ExamGrade" +
							  ", SPACE(2) AS Tri1ExamGradeName" +
							  ", sg.Tri1Grade" +
							  ", SPACE(2) AS Tri1GradeName" +
							  ", 0 AS Tri2ExamGrade" +
							  ", SPACE(2) AS Tri2ExamGradeName" +
							  ", sg.Tri2Grade" +
							  ", SPACE(2) AS Tri2GradeName" +
							  ", 0 AS Tri3ExamGrade" +
							  ", SPACE(2) AS Tri3ExamGradeName" +
							  ", sg.Tri3Grade" +
							  ", SPACE(2) AS Tri3GradeName" +
							  ", 0 AS Hex1ExamGrade" +
							  ", SPACE(2) AS Hex1ExamGradeName" +
							  ", sg.Hex1Grade" +
							  ", SPACE(2) AS Hex1GradeName" +
							  ", 0 AS Hex2ExamGrade" +
							  ", SPACE(2) AS Hex2ExamGradeName" +
							  ", sg.Hex2Grade" +
							  ", SPACE(2) AS Hex2GradeName" +
							  ", 0 AS Hex3ExamGrade" +
							  ", SPACE(2) AS Hex3ExamGradeName" +
							  ", sg.Hex3Grade" +
							  ", SPACE(2) AS Hex3GradeName" +
							  ", 0 AS Hex4ExamGrade" +
							  ", SPACE(2) AS Hex4ExamGradeName" +
							  ", sg.Hex4Grade" +
							  ", SPACE(2) AS Hex4GradeName" +
							  ", 0 AS Hex5ExamGrade" +
							  ", SPACE(2) AS Hex5ExamGradeName" +
							  ", sg.Hex5Grade" +
							  ", SPACE(2) AS Hex5GradeName" +
							  ", 0 AS Hex6ExamGrade" +
							  ", SPACE(2) AS Hex6ExamGradeName" +
							  ", sg.Hex6Grade" +
							  ", SPACE(2) AS Hex6GradeName" +
							  ", 0 AS SummerExamGrade" +
							  ", SPACE(2) AS SummerExamGradeName" +
							  ", sg.SummerGrade" +
							  ", SPACE(2) AS SummerGradeName" +
							  ", 0 AS YearExamGrade" +
							  ", SPACE(2) AS YearExamGradeName" +
							  ", sg.YearGrade" +
							  ", SPACE(2) AS YearGradeName";
		}

		// course data for each student
		query2 = query2 + ", sg.TermComment, SPACE(40) AS TheComment" +
						  ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride" +
						  ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride" +
						  ", sg.Qtr2GradeMid" +
						  ", sg.Qtr4GradeMid " +
						  "FROM " + students + " s " +
						  "JOIN " + schedulegrades + " sg " +
						  "ON s.StuRefNum = sg.StuRefNum " +
						  "JOIN " + coursesections + " cs " +
						  "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
						  "JOIN " + courses + " c " +
						  "ON c.CourseNum = cs.CourseNum " +
						  "LEFT JOIN " + teachersbuilding + " t " +
						  "ON t.TeacherNumber = cs.Teacher " +
						  "JOIN " + gradingschemes + " gs " +
						  "ON gs.GradingSchemeID = c.GradingSchemeID " +
						  "WHERE s.DbBuildingNumber = " + building + " " +
						  "AND c.IsReportCard " +
						  "AND cs.TermCode <> 0 " +
						  "AND cs.TermCode IS NOT NULL " +
						  "AND cs.Period <> " + 255 + " " +
						  "AND cs.Period IS NOT NULL " +
						  studentFilter + course_term +
						  "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), cs.Period, c.CourseName;";
		// Keeps report-card courses whose section has a non-null, non-zero term code and a
		// non-null period other than 255, narrowed by the selection filter and the allowed term
		// codes. Rows sort by the term code's position in the fixed FIND_IN_SET list, then period,
		// then course name. A term code missing from the list gets position 0 and sorts first.
		// dt_course_info is a shared field and is edited in place below.
		dt_course_info = DataAccess.RunSqlQuerywithDataTable(query2);

		int kk = 0;
		int ll = 0;
		int intGradeVal = 0;
		string strGradeName = "";
		string strCC = "";
		int currCommentNumber = 0;
		int commentNumber = 0;
		string commentText = "";
		int curTermCode = 0;
		int courseTermType = 0;
		int intExamGrade = 0;
		string strExamGradeName = "";
		bool isYearGradeFromSem1 = false;

		// grade names, comments and exam grades for each course
		string[] gradeColumns = { "Year", "Qtr1", "Qtr2", "Qtr3", "Qtr4", "Sem1", "Sem2", "Tri1", "Tri2", "Tri3", "Hex1", "Hex2", "Hex3", "Hex4", "Hex5", "Hex6", "Summer" };
		// gradeColumnTerms runs parallel to gradeColumns: Year pairs with term 1, Qtr1 with 4,
		// Sem1 with 2, Tri1 with 8, Hex1 with 11 and Summer with 35. It decides which term grades
		// are shown, and it maps a section's term code to its exam column.
		int[] gradeColumnTerms = { 1, 4, 5, 6, 7, 2, 3, 8, 9, 10, 11, 12, 13, 14, 15, 16, 35 };
		// For each course row, fills in grade names, comment text and exam columns in place. The
		// work grows as rows times grade values times seventeen, because each grade value is
		// compared with every grade column.
		for (int cr = 0; cr < dt_course_info.Rows.Count; cr++)
		{
			DataRow courseRow = dt_course_info.Rows[cr];
			currCommentNumber = Convert.ToInt32(courseRow["TermComment"]);
			for (kk = 0; kk < dt_static_grades.Rows.Count; kk++)
			{
				intGradeVal = Convert.ToInt32(dt_static_grades.Rows[kk]["LineNumber"]);
				strGradeName = dt_static_grades.Rows[kk]["Name"].ToString();
				// ExamGradeName is filled whenever the stored exam grade matches, with no term
				// check. The per-term names below are filled only when DisplayOnReportCard allows
				// that term for gpaTerm; otherwise they keep the two spaces.
				if (Convert.ToInt32(courseRow["ExamGrade"]) == intGradeVal)
				{
					courseRow["ExamGradeName"] = strGradeName;
				}
				for (int gcol = 0; gcol < gradeColumns.Length; gcol++)
				{
					if ((Convert.ToInt32(courseRow[gradeColumns[gcol] + "Grade"]) == intGradeVal) && (Grades.DisplayOnReportCard(gpaTerm, gradeColumnTerms[gcol])))
					{
						courseRow[gradeColumns[gcol] + "GradeName"] = strGradeName;
					}
				}
			}
			for (ll = 0; ll < dt_static_comments.Rows.Count; ll++)
			{
				commentNumber = Convert.ToInt32(dt_static_comments.Rows[ll]["CommentNumber"]);
				commentText = dt_static_comments.Rows[ll]["Comment"].ToString();
				// If two comment rows share a number, the later one wins, because the loop keeps
				// overwriting.
				if (currCommentNumber == commentNumber)
				{
					courseRow["TheComment"] = commentText;
				}
			}

			curTermCode = Convert.ToInt32(courseRow["TermCode"]);
			courseTermType = Convert.ToInt32(courseRow["CourseTermType"]);
			intExamGrade = Convert.ToInt32(courseRow["ExamGrade"]);
			strExamGradeName = courseRow["ExamGradeName"].ToString();
			isYearGradeFromSem1 = Convert.ToBoolean(courseRow["IsYearSem1Gr"]);

			// Course term types 1 and 17 are the ones whose sections are merged later. Their
			// semester and trimester section rows are handled differently from single-term
			// sections.
			bool isMultiTermCourse = (courseTermType == 1) || (courseTermType == 17);
			// When the grading scheme sets IsYearSem1Gr, only a section in term 3 or 10 copies its
			// exam into the Year exam columns. Every section of such a course then skips the
			// per-term exam step through continue.
			if (isMultiTermCourse && isYearGradeFromSem1)
			{
				if ((curTermCode == 3) || (curTermCode == 10))
				{
					courseRow["YearExamGrade"] = intExamGrade;
					courseRow["YearExamGradeName"] = strExamGradeName;
				}
				continue;
			}

			string examColumn = "";
			// IndexOf gives -1 for an unknown term and 0 for term 1 (Year), and requiring an index
			// above 0 leaves both without an exam column. For TermCode 9, index 8 gives "Tri2", so
			// the exam goes to Tri2ExamGrade and Tri2ExamGradeName.
			int examIndex = Array.IndexOf(gradeColumnTerms, curTermCode);
			if (examIndex > 0)
			{
				examColumn = gradeColumns[examIndex];
			}
			// semester and trimester course sections only keep semester and trimester exams
			if (isMultiTermCourse && !((curTermCode == 2) || (curTermCode == 3) || (curTermCode == 8) || (curTermCode == 9) || (curTermCode == 10)))
			{
				examColumn = "";
			}
			// Exams are also gated by DisplayOnReportCard for the section's own term. An exam from
			// a term not shown for gpaTerm therefore stays at the placeholder 0.
			if ((examColumn != "") && (Grades.DisplayOnReportCard(gpaTerm, curTermCode)))
			{
				courseRow[examColumn + "ExamGrade"] = intExamGrade;
				courseRow[examColumn + "ExamGradeName"] = strExamGradeName;
			}
		}

		// Loads day-level attendance codes for selected students with IncludeInAttendance set.
		// KindergartenGroup is reported only for Grade 0 and is 0 otherwise.
		// CalcAttendanceSpecialDays receives the SQL text, and its result is split by term type
		// below.
		DataTable dt_attendance = Attendance.CalcAttendanceSpecialDays("SELECT s.StuRefNum " +
																	   ", s.Grade " +
																	   ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
																	   ", a.DayNumber " +
																	   ", a.AmCode " +
																	   ", a.PmCode " +
																	   "FROM " + students + " s JOIN " + attendance + " a " +
																	   "ON s.StuRefNum = a.StuRefNum " +
																	   "WHERE s.DbBuildingNumber = " + building + " AND s.IncludeInAttendance = 1 " + studentFilter + ";");

		string admininfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
		// The first school day number from the admin info table is the start day for every regular
		// term type. Rows[0] must exist, or this throws.
		int firstSchoolDay = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + admininfo + ";").Rows[0]["FirstSchoolDayNumber"]);

		// attendance tables per term type
		DataTable[] att_sems = new DataTable[6];
		// Holds one table per term of a type, up to six. ObtainAttendanceByTerm fills them only
		// when that type's end days pass their check; otherwise the entries stay null.
		DataTable[] att_trims = new DataTable[6];
		DataTable[] att_qtrs = new DataTable[6];
		DataTable[] att_hexes = new DataTable[6];
		DataTable[] att_summer = new DataTable[6];
		int[] terms_att_totals = new int[6];
		// terms_att_totals lists the end days of the selected term type, taken from dt_date. Slots
		// beyond that type's term count keep whatever the end_day fields already held.
		terms_att_totals[0] = end_day_1; terms_att_totals[1] = end_day_2; terms_att_totals[2] = end_day_3; terms_att_totals[3] = end_day_4; terms_att_totals[4] = end_day_5; terms_att_totals[5] = end_day_6;
		int termTotal = 0;

		// end days per term type
		int[] semester_array_days = new int[6]; int[] trimester_array_days = new int[6];
		int[] quarter_array_days = new int[6]; int[] hex_array_days = new int[6]; int[] summer_array_days = new int[6];
		// dt_end_days is read after the UPDATE batch. It therefore holds the end days just written
		// for the selected type, next to the stored values of the other types.
		DataTable dt_end_days = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + sd + ";");

		bool daysAreGood_sems = AreDaysGood_Semesters(ref semester_array_days, dt_end_days);
		// Each AreDaysGood_* call fills its day array from dt_end_days and returns whether it
		// accepts those days. ObtainAttendanceByTerm then splits dt_attendance over the given term
		// code range, such as 2 to 3 for semesters or 11 to 16 for the six-term type.
		if (daysAreGood_sems) { Attendance_thread_safe.ObtainAttendanceByTerm(2, 3, semester_array_days, ref dt_attendance, out att_sems[0], out att_sems[1], out att_sems[2], out att_sems[3], out att_sems[4], out att_sems[5]); }

		bool daysAreGood_trimesters = AreDaysGood_Trimesters(ref trimester_array_days, dt_end_days);
		if (daysAreGood_trimesters) { Attendance_thread_safe.ObtainAttendanceByTerm(8, 10, trimester_array_days, ref dt_attendance, out att_trims[0], out att_trims[1], out att_trims[2], out att_trims[3], out att_trims[4], out att_trims[5]); }

		bool daysAreGood_quarters = AreDaysGood_Quarters(ref quarter_array_days, dt_end_days);
		if (daysAreGood_quarters) { Attendance_thread_safe.ObtainAttendanceByTerm(4, 7, quarter_array_days, ref dt_attendance, out att_qtrs[0], out att_qtrs[1], out att_qtrs[2], out att_qtrs[3], out att_qtrs[4], out att_qtrs[5]); }

		bool daysAreGood_hexes = AreDaysGood_Hexes(ref hex_array_days, dt_end_days);
		if (daysAreGood_hexes) { Attendance_thread_safe.ObtainAttendanceByTerm(11, 16, hex_array_days, ref dt_attendance, out att_hexes[0], out att_hexes[1], out att_hexes[2], out att_hexes[3], out att_hexes[4], out att_hexes[5]); }

		bool daysAreGood_summer = AreDaysGood_Summer(ref summer_array_days, dt_end_days);
		// Summer uses the single-code range 35 to 35. Its tables are read only in the summer
		// branch of the student loop.
		if (daysAreGood_summer) { Attendance_thread_safe.ObtainAttendanceByTerm(35, 35, summer_array_days, ref dt_attendance, out att_summer[0], out att_summer[1], out att_summer[2], out att_summer[3], out att_summer[4], out att_summer[5]); }

		// term types in order: semesters, trimesters, quarters, hexes
		DataTable[][] attTables = { att_sems, att_trims, att_qtrs, att_hexes };
		// These three arrays run in parallel, indexed 0 semesters, 1 trimesters, 2 quarters and 3
		// the six-term type. This is the same order as attValues and the selectedGroup values in
		// the student loop. Summer is kept out of them.
		int[][] attDays = { semester_array_days, trimester_array_days, quarter_array_days, hex_array_days };
		bool[] attDaysGood = { daysAreGood_sems, daysAreGood_trimesters, daysAreGood_quarters, daysAreGood_hexes };

		int i = 0;
		long stuRefNum = 0;
		long studentID = 0;
		string studentName = "";
		string teacherName = "";
		int gradeLevel = 0;
		string contactName;
		string contactAddress1;
		string contactAddress2;
		string contactCSZ;
		int resident = 0;
		bool stuHonorRoll;
		double prevCreditEarned = 0;
		double prevCreditAttempted = 0;
		double prevGradePoints = 0;
		int prevNumRaisedGrades = 0;

		// One pass per row of student_data, which can hold the same student more than once when
		// several mailing contacts match. Each pass adds one _dtStudentMain row and seven
		// _dtAttendance rows.
		for (i = 0; i < student_data.Rows.Count; i++)
		{
			stuRefNum = Convert.ToInt64(student_data.Rows[i]["StuRefNum"]);
			studentID = Convert.ToInt64(student_data.Rows[i]["StudentID"]);
			studentName = student_data.Rows[i]["StudentName"].ToString();
			teacherName = student_data.Rows[i]["Teacher"].ToString();
			gradeLevel = Convert.ToInt32(student_data.Rows[i]["Grade"]);
			resident = Convert.ToInt32(student_data.Rows[i]["ResidentStatus"]);
			stuHonorRoll = Convert.ToBoolean(student_data.Rows[i]["IsInHonorRoll"]);
			prevCreditEarned = Convert.ToDouble(student_data.Rows[i]["PrevCreditEarned"]);
			// Previous-credit values are rounded to three places, with midpoints rounded away from
			// zero, so 17.12345 becomes 17.123.
			prevCreditEarned = Math.Round(prevCreditEarned, 3, MidpointRounding.AwayFromZero);
			prevCreditAttempted = Convert.ToDouble(student_data.Rows[i]["PrevCreditAttempted"]);
			prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);
			prevGradePoints = Convert.ToDouble(student_data.Rows[i]["PrevGradePoints"]);
			prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);
			prevNumRaisedGrades = Convert.ToInt32(student_data.Rows[i]["PrevNumRaisedGrades"]);
			contactName = student_data.Rows[i]["ContactName"].ToString();
			contactAddress1 = student_data.Rows[i]["ContactAddress1"].ToString();
			contactAddress2 = student_data.Rows[i]["ContactAddress2"].ToString();
			contactCSZ = student_data.Rows[i]["ContactCSZ"].ToString();

			// filter student course data
			DataView studentGradeData = new DataView(dt_course_info);
			// The filter uses the numeric StuRefNum, and ToTable copies the matching rows. Later
			// edits of dt_course_info therefore do not reach stu_dt_course_info.
			studentGradeData.RowFilter = "StuRefNum = " + stuRefNum;
			DataTable stu_dt_course_info = studentGradeData.ToTable();

			double termGPA = 0;
			double gradCred = 0;
			double cumGradePts = 0;
			bool weightedTerm = false;
			bool weightedOverallTerm = false;
			bool tempOrig = false;
			// CalculateTermGPA also returns the weighted flag plus out values for grade points and
			// credits. Those two out values are overwritten by the later cumulative call, and its
			// results are what end up in GradCredAtt and CumGradePts.
			termGPA = Grades.CalculateTermGPA(true, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, resident, out weightedTerm, out cumGradePts, out gradCred);

			double overallGPA = 0;
			// Responsibility GPA clients get their year GPA from a calculator chosen by client
			// number. A responsibility client without a matching branch gets 0 and no weighted
			// mark.
			if (Lic_Specs.IsResponsibilityGPAClient())
			{
				// responsibility gpa calculated using current year only grades
				if (currClient == 1001)
				{
					overallGPA = Grades.CalculateRespGPA_1001(stuRefNum, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, out tempOrig, building);
					weightedOverallTerm = tempOrig;
				}
				else if (currClient == 1980)
				{
					overallGPA = Grades.CalculateRespGPA_1980(stuRefNum, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, out tempOrig, building);
					weightedOverallTerm = tempOrig;
				}
				else if (currClient == 1088)
				{
					overallGPA = Grades.CalculateRespGPA_1088(stuRefNum, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, out tempOrig, building);
					weightedOverallTerm = tempOrig;
				}
				else if (currClient == 2088)
				{
					overallGPA = Grades.CalculateRespGPA_2088(stuRefNum, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, out tempOrig, building);
					weightedOverallTerm = tempOrig;
				}
				else if (currClient == 1364)
				{
					overallGPA = Grades.CalculateRespGPA_1364(stuRefNum, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, out tempOrig, building);
					weightedOverallTerm = tempOrig;
				}
				else
				{
					overallGPA = 0;
					weightedOverallTerm = false;
				}
			}
			else
			{
				// Other clients get the year GPA from CalculateYearCumGPA, with the second flag
				// false and gpaTerm as the term.
				overallGPA = Grades.CalculateYearCumGPA(true, false, stu_dt_course_info, dt_static_grades, gradeLevel, gpaTerm, currClient, curYear, resident, prevGradePoints, prevCreditAttempted, prevNumRaisedGrades, out tempOrig, out cumGradePts, out gradCred);
				weightedOverallTerm = tempOrig;
			}
			// The cumulative GPA uses the same calculator with the second flag true and
			// cumInfoGPATermLessThan as the term. Its cumGradePts and gradCred outputs are the
			// values written into the student row.
			double cumGPA = Grades.CalculateYearCumGPA(true, true, stu_dt_course_info, dt_static_grades, gradeLevel, cumInfoGPATermLessThan, currClient, curYear, resident, prevGradePoints, prevCreditAttempted, prevNumRaisedGrades, out tempOrig, out cumGradePts, out gradCred);
			bool weightedCumTerm = tempOrig;
			string cumGPA_string = "";
			string termGPA_string = "";
			string yearGPA_string = "";
			cumGPA = Math.Round(cumGPA, decimalPlaces, MidpointRounding.AwayFromZero);
			// Each GPA is rounded, then formatted with the same precision. N formatting uses the
			// current culture and adds group separators. With two places, 3.14159 becomes "3.14",
			// and a weighted result shows as "3.14*".
			cumGPA_string = cumGPA.ToString("N" + decimalPlaces);
			termGPA = Math.Round(termGPA, decimalPlaces, MidpointRounding.AwayFromZero);
			termGPA_string = termGPA.ToString("N" + decimalPlaces);
			overallGPA = Math.Round(overallGPA, decimalPlaces, MidpointRounding.AwayFromZero);
			yearGPA_string = overallGPA.ToString("N" + decimalPlaces);

			// Cumulative credit builds on the rounded previous earned credit and is shown with
			// three decimals in GradCredits.
			double cumCredit = Grades.CalculateCumCredit(stu_dt_course_info, dt_static_grades, gradeLevel, cumInfoGPATermLessThan, prevCreditEarned);

			// ClassRank starts empty and is filled later only for ranked students. HonorRollName
			// is set only for honor roll students and stays DBNull for everyone else.
			DataRow dr = _dtStudentMain.NewRow();
			dr["StuRefNum"] = stuRefNum;
			dr["AdvisorName"] = teacherName;
			dr["StudentGrade"] = gradeLevel;
			dr["StudentName"] = studentName;
			dr["StudentID"] = studentID;
			dr["ClassRank"] = "";
			dr["ContactName"] = contactName;
			dr["ContactAddress1"] = contactAddress1;
			dr["ContactAddress2"] = contactAddress2;
			dr["ContactCSZ"] = contactCSZ;
			if (weightedTerm) { dr["TermGPA"] = termGPA_string + "*"; }
			else { dr["TermGPA"] = termGPA_string; }
			if (weightedOverallTerm) { dr["YearGPA"] = yearGPA_string + "*"; }
			else { dr["YearGPA"] = yearGPA_string; }
			if (weightedCumTerm) { dr["CumGPA"] = cumGPA_string + "*"; }
			else { dr["CumGPA"] = cumGPA_string; }
			dr["GradCredits"] = cumCredit.ToString("N3");
			dr["GradCredAtt"] = gradCred.ToString("N3");
			dr["CumGradePts"] = cumGradePts.ToString("N3");
			_dtStudentMain.Rows.Add(dr);

			// calculate attendance
			// values per term: 0 excused absences, 1 unexcused absences, 2 total absences, 3 excused tardies, 4 unexcused tardies, 5 total tardies, 6 present
			double[,] semAtt = new double[2, 7];
			// One row per term of each type: 2 semesters, 3 trimesters, 4 quarters and 6 terms of
			// the six-term type. Each row holds the seven values listed above. Summer and the
			// totals are single rows, and attValues orders the groups like attTables.
			double[,] triAtt = new double[3, 7];
			double[,] qtrAtt = new double[4, 7];
			double[,] hexAtt = new double[6, 7];
			double[] summerAtt = new double[7];
			double[] totalAtt = new double[7];
			double[][,] attValues = { semAtt, triAtt, qtrAtt, hexAtt };

			// selectedGroup picks the report's term type, and selectedIndex picks the term within
			// it. With quarters and gpaTerm 6, the group is 2 and the index is 6 - 4 = 2, which is
			// Qtr3. Summer (35) leaves both at -1 and takes the separate branch below.
			int selectedGroup = -1;
			int selectedIndex = -1;
			switch (selectedTerm)
			{
				case 2:
					selectedGroup = 0;
					selectedIndex = gpaTerm - 2;
					break;
				case 8:
					selectedGroup = 1;
					selectedIndex = gpaTerm - 8;
					break;
				case 4:
					selectedGroup = 2;
					selectedIndex = gpaTerm - 4;
					break;
				case 11:
					selectedGroup = 3;
					selectedIndex = gpaTerm - 11;
					break;
			}

			// The guard keeps selectedIndex inside the chosen type's row count. A gpaTerm outside
			// that type's codes skips the attendance step and leaves every value at 0.
			if ((selectedGroup >= 0) && (selectedIndex >= 0) && (selectedIndex < attValues[selectedGroup].GetLength(0)))
			{
				termTotal = terms_att_totals[selectedIndex];
				// the selected term type first, then every other term type with good days
				for (int attPass = -1; attPass < attValues.Length; attPass++)
				{
					// The pass at -1 handles the selected type, using terms_att_totals from
					// dt_date as its end days. Passes 0 to 3 handle the other types with their
					// dt_end_days arrays, skipping the selected type and any type whose days were
					// rejected. Every pass uses the same termTotal and firstSchoolDay.
					int attGroup = (attPass < 0) ? selectedGroup : attPass;
					if ((attPass >= 0) && ((attGroup == selectedGroup) || (!attDaysGood[attGroup])))
					{
						continue;
					}
					DataTable[] termCounts = ObtainCountsBasedOnTerm(stuRefNum, attTables[attGroup], (attPass < 0) ? terms_att_totals : attDays[attGroup], termTotal, firstSchoolDay);
					double[,] groupValues = attValues[attGroup];
					for (int attSub = 0; attSub < groupValues.GetLength(0); attSub++)
					{
						// Fills the seven values of each term row of the current type from that
						// term's count table.
						PopulateTermVariablesForThisStudent(termCounts[attSub], ref groupValues[attSub, 0], ref groupValues[attSub, 1], ref groupValues[attSub, 2], ref groupValues[attSub, 3], ref groupValues[attSub, 4], ref groupValues[attSub, 5], ref groupValues[attSub, 6]);
					}
					// Totals come only from the selected type, summing its terms up to and
					// including the selected one. With Qtr3 selected, each total is Qtr1 + Qtr2 +
					// Qtr3. Values of the other types are printed in their own columns but never
					// added in.
					if (attPass < 0)
					{
						// totals to date for the selected term
						for (int attSub = 0; attSub <= selectedIndex; attSub++)
						{
							for (int attVal = 0; attVal < 7; attVal++)
							{
								totalAtt[attVal] += groupValues[attSub, attVal];
							}
						}
					}
				}
			}
			else if (selectedTerm == 35)
			{
				// Summer counts start from the summer term's start day, found by joining the term
				// dates table on StartDate, instead of from the first school day. termTotal is set
				// to end_day_1, and Rows[0] must exist. The totals then equal the summer values.
				termTotal = end_day_1;
				DataTable dt_term_days = DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode " +
																			 ", IFNULL(d.DayNumber, 0) AS DayNumber " +
																			 "FROM " + sysinfo_termdates + " td LEFT JOIN " + daynames + " d " +
																			 "ON td.StartDate = d.DayDate " +
																			 "WHERE td.TermCode = 35;");
				short SummerStart = Convert.ToInt16(dt_term_days.Rows[0]["DayNumber"]);
				DataTable[] summerCounts = ObtainCountsBasedOnTerm(stuRefNum, att_summer, terms_att_totals, termTotal, SummerStart);
				PopulateTermVariablesForThisStudent(summerCounts[0], ref summerAtt[0], ref summerAtt[1], ref summerAtt[2], ref summerAtt[3], ref summerAtt[4], ref summerAtt[5], ref summerAtt[6]);
				for (int attVal = 0; attVal < 7; attVal++)
				{
					totalAtt[attVal] += summerAtt[attVal];
				}
			}


			// for attendance totals
			DataRow dr1 = _dtAttendance.NewRow();
			// The seven rows are added in a fixed order, each taking one index of the value
			// arrays: Abs Un index 1, Abs Ex 0, AbsTtl 2, TdyTot 5, Tdy Un 4, Tdy Ex 3 and Present
			// 6. Columns of term types that were not processed stay 0.
			dr1["StuRefNum"] = stuRefNum;
			dr1["RowName"] = "Abs Un";		// DO NOT CHANGE THIS!
			dr1["Sem1"] = semAtt[0, 1];
			dr1["Sem2"] = semAtt[1, 1];
			dr1["Qtr1"] = qtrAtt[0, 1];
			dr1["Qtr2"] = qtrAtt[1, 1];
			dr1["Qtr3"] = qtrAtt[2, 1];
			dr1["Qtr4"] = qtrAtt[3, 1];
			dr1["Tri1"] = triAtt[0, 1];
			dr1["Tri2"] = triAtt[1, 1];
			dr1["Tri3"] = triAtt[2, 1];
			dr1["Hex1"] = hexAtt[0, 1];
			dr1["Hex2"] = hexAtt[1, 1];
			dr1["Hex3"] = hexAtt[2, 1];
			dr1["Hex4"] = hexAtt[3, 1];
			dr1["Hex5"] = hexAtt[4, 1];
			dr1["Hex6"] = hexAtt[5, 1];
			dr1["Summer"] = summerAtt[1];
			dr1["Total"] = totalAtt[1];
			_dtAttendance.Rows.Add(dr1);
			DataRow dr2 = _dtAttendance.NewRow();
			dr2["StuRefNum"] = stuRefNum;
			dr2["RowName"] = "Abs Ex";		// DO NOT CHANGE THIS!
			dr2["Sem1"] = semAtt[0, 0];
			dr2["Sem2"] = semAtt[1, 0];
			dr2["Qtr1"] = qtrAtt[0, 0];
			dr2["Qtr2"] = qtrAtt[1, 0];
			dr2["Qtr3"] = qtrAtt[2, 0];
			dr2["Qtr4"] = qtrAtt[3, 0];
			dr2["Tri1"] = triAtt[0, 0];
			dr2["Tri2"] = triAtt[1, 0];
			dr2["Tri3"] = triAtt[2, 0];
			dr2["Hex1"] = hexAtt[0, 0];
			dr2["Hex2"] = hexAtt[1, 0];
			dr2["Hex3"] = hexAtt[2, 0];
			dr2["Hex4"] = hexAtt[3, 0];
			dr2["Hex5"] = hexAtt[4, 0];
			dr2["Hex6"] = hexAtt[5, 0];
			dr2["Summer"] = summerAtt[0];
			dr2["Total"] = totalAtt[0];
			_dtAttendance.Rows.Add(dr2);
			DataRow dr3 = _dtAttendance.NewRow();
			dr3["StuRefNum"] = stuRefNum;
			dr3["RowName"] = "AbsTtl";		// DO NOT CHANGE THIS!
			dr3["Sem1"] = semAtt[0, 2];
			dr3["Sem2"] = semAtt[1, 2];
			dr3["Qtr1"] = qtrAtt[0, 2];
			dr3["Qtr2"] = qtrAtt[1, 2];
			dr3["Qtr3"] = qtrAtt[2, 2];
			dr3["Qtr4"] = qtrAtt[3, 2];
			dr3["Tri1"] = triAtt[0, 2];
			dr3["Tri2"] = triAtt[1, 2];
			dr3["Tri3"] = triAtt[2, 2];
			dr3["Hex1"] = hexAtt[0, 2];
			dr3["Hex2"] = hexAtt[1, 2];
			dr3["Hex3"] = hexAtt[2, 2];
			dr3["Hex4"] = hexAtt[3, 2];
			dr3["Hex5"] = hexAtt[4, 2];
			dr3["Hex6"] = hexAtt[5, 2];
			dr3["Summer"] = summerAtt[2];
			dr3["Total"] = totalAtt[2];
			_dtAttendance.Rows.Add(dr3);
			DataRow dr4 = _dtAttendance.NewRow();
			dr4["StuRefNum"] = stuRefNum;
			dr4["RowName"] = "TdyTot";	  // DO NOT CHANGE THIS!
			dr4["Sem1"] = semAtt[0, 5];
			dr4["Sem2"] = semAtt[1, 5];
			dr4["Qtr1"] = qtrAtt[0, 5];
			dr4["Qtr2"] = qtrAtt[1, 5];
			dr4["Qtr3"] = qtrAtt[2, 5];
			dr4["Qtr4"] = qtrAtt[3, 5];
			dr4["Tri1"] = triAtt[0, 5];
			dr4["Tri2"] = triAtt[1, 5];
			dr4["Tri3"] = triAtt[2, 5];
			dr4["Hex1"] = hexAtt[0, 5];
			dr4["Hex2"] = hexAtt[1, 5];
			dr4["Hex3"] = hexAtt[2, 5];
			dr4["Hex4"] = hexAtt[3, 5];
			dr4["Hex5"] = hexAtt[4, 5];
			dr4["Hex6"] = hexAtt[5, 5];
			dr4["Summer"] = summerAtt[5];
			dr4["Total"] = totalAtt[5];
			_dtAttendance.Rows.Add(dr4);
			DataRow dr5 = _dtAttendance.NewRow();
			dr5["StuRefNum"] = stuRefNum;
			dr5["RowName"] = "Tdy Un";		// DO NOT CHANGE THIS!
			dr5["Sem1"] = semAtt[0, 4];
			dr5["Sem2"] = semAtt[1, 4];
			dr5["Qtr1"] = qtrAtt[0, 4];
			dr5["Qtr2"] = qtrAtt[1, 4];
			dr5["Qtr3"] = qtrAtt[2, 4];
			dr5["Qtr4"] = qtrAtt[3, 4];
			dr5["Tri1"] = triAtt[0, 4];
			dr5["Tri2"] = triAtt[1, 4];
			dr5["Tri3"] = triAtt[2, 4];
			dr5["Hex1"] = hexAtt[0, 4];
			dr5["Hex2"] = hexAtt[1, 4];
			dr5["Hex3"] = hexAtt[2, 4];
			dr5["Hex4"] = hexAtt[3, 4];
			dr5["Hex5"] = hexAtt[4, 4];
			dr5["Hex6"] = hexAtt[5, 4];
			dr5["Summer"] = summerAtt[4];
			dr5["Total"] = totalAtt[4];
			_dtAttendance.Rows.Add(dr5);
			DataRow dr6 = _dtAttendance.NewRow();
			dr6["StuRefNum"] = stuRefNum;
			dr6["RowName"] = "Tdy Ex";		// DO NOT CHANGE THIS!
			dr6["Sem1"] = semAtt[0, 3];
			dr6["Sem2"] = semAtt[1, 3];
			dr6["Qtr1"] = qtrAtt[0, 3];
			dr6["Qtr2"] = qtrAtt[1, 3];
			dr6["Qtr3"] = qtrAtt[2, 3];
			dr6["Qtr4"] = qtrAtt[3, 3];
			dr6["Tri1"] = triAtt[0, 3];
			dr6["Tri2"] = triAtt[1, 3];
			dr6["Tri3"] = triAtt[2, 3];
			dr6["Hex1"] = hexAtt[0, 3];
			dr6["Hex2"] = hexAtt[1, 3];
			dr6["Hex3"] = hexAtt[2, 3];
			dr6["Hex4"] = hexAtt[3, 3];
			dr6["Hex5"] = hexAtt[4, 3];
			dr6["Hex6"] = hexAtt[5, 3];
			dr6["Summer"] = summerAtt[3];
			dr6["Total"] = totalAtt[3];
			_dtAttendance.Rows.Add(dr6);
			DataRow dr7 = _dtAttendance.NewRow();
			dr7["StuRefNum"] = stuRefNum;
			dr7["RowName"] = "Present";     // DO NOT CHANGE THIS!
			dr7["Sem1"] = semAtt[0, 6];
			dr7["Sem2"] = semAtt[1, 6];
			dr7["Qtr1"] = qtrAtt[0, 6];
			dr7["Qtr2"] = qtrAtt[1, 6];
			dr7["Qtr3"] = qtrAtt[2, 6];
			dr7["Qtr4"] = qtrAtt[3, 6];
			dr7["Tri1"] = triAtt[0, 6];
			dr7["Tri2"] = triAtt[1, 6];
			dr7["Tri3"] = triAtt[2, 6];
			dr7["Hex1"] = hexAtt[0, 6];
			dr7["Hex2"] = hexAtt[1, 6];
			dr7["Hex3"] = hexAtt[2, 6];
			dr7["Hex4"] = hexAtt[3, 6];
			dr7["Hex5"] = hexAtt[4, 6];
			dr7["Hex6"] = hexAtt[5, 6];
			dr7["Summer"] = summerAtt[6];
			dr7["Total"] = totalAtt[6];
			_dtAttendance.Rows.Add(dr7);

			// honor roll info
			DataTable dt_ranking;
			// Rank is looked up by StuRefNum and copied only when IsRanked is true. Rows[0] throws
			// if the student is missing from dt_rank_data. The write goes to
			// _dtStudentMain.Rows[i], the row added earlier in this same pass.
			if (rankStudents)
			{
				DataView dv = new DataView(dt_rank_data);
				dv.RowFilter = "StuRefNum = " + stuRefNum.ToString();
				dt_ranking = dv.ToTable();
				if (Convert.ToBoolean(dt_ranking.Rows[0]["IsRanked"]))
				{
					_dtStudentMain.Rows[i]["ClassRank"] = dt_ranking.Rows[0]["ClassRank"].ToString();
				}
			}

			// honor roll names
			if ((rankIfOnHonorRoll) && (stuHonorRoll))
			{
				// Each CalculateHonorRollGPA call takes a one-row table describing this student. A
				// returned table with any rows means the student qualifies for that honor roll
				// index.
				DataTable dt_HonorRollData = new DataTable();
				DataColumn dHR = new DataColumn();
				dHR.DataType = System.Type.GetType("System.Int64");
				dHR.ColumnName = "StuRefNum";
				dt_HonorRollData.Columns.Add(dHR);
				dHR = new DataColumn();
				dHR.DataType = System.Type.GetType("System.String");
				dHR.ColumnName = "StudentName";
				dt_HonorRollData.Columns.Add(dHR);
				dHR = new DataColumn();
				dHR.DataType = System.Type.GetType("System.Int32");
				dHR.ColumnName = "Grade";
				dt_HonorRollData.Columns.Add(dHR);
				dHR = new DataColumn();
				dHR.DataType = System.Type.GetType("System.Int32");
				dHR.ColumnName = "IsOnHonorRoll";
				dt_HonorRollData.Columns.Add(dHR);

				DataRow drHR = dt_HonorRollData.NewRow();
				drHR["StuRefNum"] = stuRefNum;
				drHR["StudentName"] = studentName;
				drHR["Grade"] = gradeLevel;
				drHR["IsOnHonorRoll"] = 0;
				dt_HonorRollData.Rows.Add(drHR);

				// Up to five titles come from the building. The fifth is always empty here unless
				// the override below applies.
				string[] honorRollTitlesArr = new string[5];
				honorRollTitlesArr[0] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName1;
				honorRollTitlesArr[1] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName2;
				honorRollTitlesArr[2] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName3;
				honorRollTitlesArr[3] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName4;
				honorRollTitlesArr[4] = ""; 
				// The loop runs once per configured honor roll. Indexes with no case in the
				// switch, 5 and above, are ignored.
				short numHonorRollsConfible = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;
				
				int cYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
				// For one client number and school years up to a fixed cutoff, the fourth and
				// fifth titles are replaced and five honor rolls are checked.
				if ((currClient == 1161) && (cYear <= 2014))
				{
					honorRollTitlesArr[3] = "Exceeds Standard (E) Honor Roll";
					honorRollTitlesArr[4] = "Meets Standard (M) Honor Roll";
					numHonorRollsConfible = 5;
				}

				string honorRollNameN = "";
				// Qualifying titles are joined with " and ", so passing rolls 0 and 2 titled "High
				// Honors" and "Honors" gives "High Honors and Honors". For indexes 1 to 4, an
				// empty title that would start the string becomes "default". Index 0 has no such
				// substitution, so an empty first title leaves the string empty, and a later match
				// starts it afresh.
				for (int j = 0; j < numHonorRollsConfible; j++)
				{
					switch (j)
					{
						case 0:
							if (Grades.CalculateHonorRollGPA(gpaTerm, dt_HonorRollData, stu_dt_course_info, dt_static_grades, Convert.ToInt16(j), currClient, building, false).Rows.Count > 0)
							{
								if (honorRollNameN == "") { honorRollNameN = honorRollTitlesArr[j]; }
								else { honorRollNameN = honorRollNameN + " and " + honorRollTitlesArr[j]; }
							}
							break;
						case 1:
							if (Grades.CalculateHonorRollGPA(gpaTerm, dt_HonorRollData, stu_dt_course_info, dt_static_grades, Convert.ToInt16(j), currClient, building, false).Rows.Count > 0)
							{
								if (honorRollNameN == "")
								{
									honorRollNameN = honorRollTitlesArr[j];
									if(honorRollNameN == "") { honorRollNameN = "default"; }
								}
								else { honorRollNameN = honorRollNameN + " and " + honorRollTitlesArr[j]; }
							}
							break;
						case 2:
							if (Grades.CalculateHonorRollGPA(gpaTerm, dt_HonorRollData, stu_dt_course_info, dt_static_grades, Convert.ToInt16(j), currClient, building, false).Rows.Count > 0)
							{
								if (honorRollNameN == "")
								{
									honorRollNameN = honorRollTitlesArr[j];
									if (honorRollNameN == "") { honorRollNameN = "default"; }
								}
								else { honorRollNameN = honorRollNameN + " and " + honorRollTitlesArr[j]; }
							}
							break;
						case 3:
							if (Grades.CalculateHonorRollGPA(gpaTerm, dt_HonorRollData, stu_dt_course_info, dt_static_grades, Convert.ToInt16(j), currClient, building, false).Rows.Count > 0)
							{
								if (honorRollNameN == "")
								{
									honorRollNameN = honorRollTitlesArr[j];
									if (honorRollNameN == "") { honorRollNameN = "default"; }
								}
								else { honorRollNameN = honorRollNameN + " and " + honorRollTitlesArr[j]; }
							}
							break;
						case 4:
							if (Grades.CalculateHonorRollGPA(gpaTerm, dt_HonorRollData, stu_dt_course_info, dt_static_grades, Convert.ToInt16(j), currClient, building, false).Rows.Count > 0)
							{
								if (honorRollNameN == "")
								{
									honorRollNameN = honorRollTitlesArr[j];
									if (honorRollNameN == "") { honorRollNameN = "default"; }
								}
								else { honorRollNameN = honorRollNameN + " and " + honorRollTitlesArr[j]; }
							}
							break;
					}
				}

				_dtStudentMain.Rows[i]["HonorRollName"] = honorRollNameN;
			}
		}

		// handle page for course list by student
		DataView grades_dt = new DataView(dt_course_info); // many will be deleted at the end, so move these grades to main grade row first!
		// The view holds the semester rows (terms 2 and 3) of term type 1 courses and the
		// trimester rows (terms 8, 9 and 10) of term type 17 courses, sorted by student and
		// course. AllowEdit lets writes through the view change dt_course_info directly, because
		// both share its rows.
		grades_dt.RowFilter = "(CourseTermType=1 AND (TermCode=2 OR TermCode=3) OR (CourseTermType=17 AND (TermCode=8 OR TermCode=9 OR TermCode=10)))";
		grades_dt.Sort = "StuRefNum, CourseNum";
		grades_dt.AllowEdit = true;

		string currentStuRefNum = "";
		int currCourseNum = 0;
		for (int gi = 0; gi < grades_dt.Count; gi++)
		{
			courseTermType = Convert.ToInt32(grades_dt[gi]["CourseTermType"]);
			curTermCode = Convert.ToInt32(grades_dt[gi]["TermCode"]);
			// A first-semester row takes over the second-semester row of the same student and
			// course. It copies the teacher, exam and comment, and the Qtr3, Qtr4, Sem2, Hex4 to
			// Hex6 and Year grades. The second-semester row is then marked with TermCode 999 for
			// deletion.
			if ((courseTermType == 1) && (curTermCode == 2))
			{
				currentStuRefNum = grades_dt[gi]["StuRefNum"].ToString();
				currCourseNum = Convert.ToInt32(grades_dt[gi]["CourseNum"].ToString());
				// Only the first matching term 3 row is merged; any further matches are left as
				// they are.
				DataView this_grades_dt = new DataView(dt_course_info, "StuRefNum=" + currentStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + 3, "StuRefNum", DataViewRowState.CurrentRows);
				if (this_grades_dt.Count > 0)
				{
					grades_dt[gi]["Teacher"] = this_grades_dt[0]["Teacher"];
					grades_dt[gi]["ExamGrade"] = this_grades_dt[0]["ExamGrade"];
					grades_dt[gi]["ExamGradeName"] = this_grades_dt[0]["ExamGradeName"];

					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Qtr3");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Qtr4");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Sem2");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex4");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex5");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex6");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Year");

					grades_dt[gi]["TheComment"] = this_grades_dt[0]["TheComment"];
					this_grades_dt[0]["TermCode"] = 999; // will delete this later
				}
			}
			else if ((courseTermType == 17) && (curTermCode == 8))
			{
				// A first-trimester row takes the term 9 grades (Tri2, Hex3, Hex4, Year), then the
				// term 10 grades (Tri3, Hex5, Hex6, Year). When both exist, the teacher, exam,
				// comment and Year grade end up from term 10, because it is copied last.
				currentStuRefNum = grades_dt[gi]["StuRefNum"].ToString();
				currCourseNum = Convert.ToInt32(grades_dt[gi]["CourseNum"].ToString());
				DataView this_grades_dt = new DataView(dt_course_info, "StuRefNum=" + currentStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + 9, "StuRefNum", DataViewRowState.CurrentRows);
				if (this_grades_dt.Count > 0)
				{
					grades_dt[gi]["Teacher"] = this_grades_dt[0]["Teacher"];
					grades_dt[gi]["ExamGrade"] = this_grades_dt[0]["ExamGrade"];
					grades_dt[gi]["ExamGradeName"] = this_grades_dt[0]["ExamGradeName"];

					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Tri2");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex3");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex4");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Year");

					grades_dt[gi]["TheComment"] = this_grades_dt[0]["TheComment"];
					this_grades_dt[0]["TermCode"] = 999; // will delete this later
				}
				DataView this_grades_dt2 = new DataView(dt_course_info, "StuRefNum=" + currentStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + 10, "StuRefNum", DataViewRowState.CurrentRows);
				if (this_grades_dt2.Count > 0)
				{
					grades_dt[gi]["Teacher"] = this_grades_dt2[0]["Teacher"];
					grades_dt[gi]["ExamGrade"] = this_grades_dt2[0]["ExamGrade"];
					grades_dt[gi]["ExamGradeName"] = this_grades_dt2[0]["ExamGradeName"];

					MoveGradeData(this_grades_dt2[0], grades_dt[gi], "Tri3");
					MoveGradeData(this_grades_dt2[0], grades_dt[gi], "Hex5");
					MoveGradeData(this_grades_dt2[0], grades_dt[gi], "Hex6");
					MoveGradeData(this_grades_dt2[0], grades_dt[gi], "Year");

					grades_dt[gi]["TheComment"] = this_grades_dt2[0]["TheComment"];
					this_grades_dt2[0]["TermCode"] = 999; // will delete this later
				}
			}
			else if ((courseTermType == 17) && (curTermCode == 9))
			{
				// A term 9 row still in the view takes term 10's Tri3, Hex5, Hex6 and Year grades,
				// along with its teacher, exam and comment.
				currentStuRefNum = grades_dt[gi]["StuRefNum"].ToString();
				currCourseNum = Convert.ToInt32(grades_dt[gi]["CourseNum"].ToString());
				DataView this_grades_dt = new DataView(dt_course_info, "StuRefNum=" + currentStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + 10, "StuRefNum", DataViewRowState.CurrentRows);
				if (this_grades_dt.Count > 0)
				{
					grades_dt[gi]["Teacher"] = this_grades_dt[0]["Teacher"];
					grades_dt[gi]["ExamGrade"] = this_grades_dt[0]["ExamGrade"];
					grades_dt[gi]["ExamGradeName"] = this_grades_dt[0]["ExamGradeName"];

					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Tri3");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex5");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Hex6");
					MoveGradeData(this_grades_dt[0], grades_dt[gi], "Year");

					grades_dt[gi]["TheComment"] = this_grades_dt[0]["TheComment"];
					this_grades_dt[0]["TermCode"] = 999; // will delete this later
				}
			}
		}

		// Deletes every row marked 999 through a view of current rows, so each merged course keeps
		// a single row.
		foreach (DataRowView rowView in new DataView(dt_course_info, "TermCode=999", "StuRefNum", DataViewRowState.CurrentRows))
		{
			rowView.Delete();
		}

		string xml_node_type = "";
		string s1;
		XmlNodeList nodes_layout_node;
		XmlNodeList nodes_mailing_label;
		XmlNodeList nodes_page_orientation;
		XmlNodeList nodes_form_size;
		string form_name;
		DataTable dt_form;
		form_name = ((ListBox)cph.FindControl("lbox_DesignForms")).SelectedValue;
		// The form name chosen in the list box goes through StringCleaner and is then bound as a
		// parameter rather than concatenated.
		form_name = GalmeNia.Common_thread_safe.StringCleaner(form_name);

		string templates_table = "Templates_ReportCardForms";

		dt_form = new DataTable();
		// The template is read over its own connection, and the using blocks dispose the command
		// and connection once the fill ends.
		using (MySqlConnection formConnection = new MySqlConnection(DataAccess.ConnectionString()))
		using (MySqlCommand formCommand = new MySqlCommand("SELECT Content FROM " + templates_table + " WHERE Name=@formName;", formConnection))
		{
			formCommand.Parameters.AddWithValue("@formName", form_name);
			using (MySqlDataAdapter formAdapter = new MySqlDataAdapter(formCommand))
			{
				formAdapter.Fill(dt_form);
			}
		}
		string Xml = "";
		try
		{
			// Rows[0] throws when no template has that name, and the catch turns this into an
			// alert and an early return. Converting ISO-8859-1 bytes to UTF-8 and then decoding
			// them as UTF-8 gives the same text as reading the bytes as ISO-8859-1.
			byte[] bytes1 = (byte[])dt_form.Rows[0]["content"];
			bytes1 = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, bytes1);
			Xml = System.Text.Encoding.UTF8.GetString(bytes1);

		}
		catch (Exception ex)
		{
			ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
			return;
		}
		// xmldocument
		XmlDocument doc = new XmlDocument();
		// LoadXml sits outside the try, so a template that is not well-formed XML raises
		// XmlException to the caller.
		doc.LoadXml(Xml);
		// layout nodes
		nodes_layout_node = doc.GetElementsByTagName("FormItem");
		// GetElementsByTagName searches the whole document, so matching elements are found at any
		// depth.
		nodes_mailing_label = doc.GetElementsByTagName("MailingLabel");
		nodes_page_orientation = doc.GetElementsByTagName("PageOrientation");
		nodes_form_size = doc.GetElementsByTagName("FormSize");

		// loop through each layout node
		foreach (XmlNode node in nodes_layout_node)
		{
			// get attributes
			XmlAttributeCollection attribs;
			// Only the type attribute selects a handler. A node without one does nothing here, and
			// its other attributes are left to the handlers.
			attribs = node.Attributes;
			// verify
			if (attribs.Count > 0)
			{
				foreach (XmlAttribute attrib in attribs)
				{
					if (attrib.Name == "type")
					{
						xml_node_type = attrib.Value;
						// Known types go to their drawing handlers, and each Class item also
						// raises _classTypeCount. The image and student photo placeholders go to
						// ProcessText. Any other type value is treated as a student information
						// field by ProcessStuInfoNodes.
						switch (xml_node_type)
						{
							case "Line":
								ProcessLine(node);
								break;
							case "Rectangle":
								ProcessRectangle(node);
								break;
							case "Text":
								ProcessText(node);
								break;
							case "Class":
								ProcessClassInfo(node);
								_classTypeCount = _classTypeCount + 1;
								break;
							case "<<Image>>":
								ProcessText(node);
								break;
							case "<<Student Photo>>":
								ProcessText(node);
								break;
							default:
								ProcessStuInfoNodes(node);
								break;
						}
					}
				}
			}
		}

		// process tables - mailing labels
		foreach (XmlNode node in nodes_mailing_label)
		{
			ProcessMailingLabel(node);
		}

		// page orientation
		s1 = "Portrait";
		foreach (XmlNode node in nodes_page_orientation)
		{
			// The last PageOrientation element wins, and empty text means Portrait. Only the exact
			// text Landscape rotates the pages below.
			s1 = (node.InnerText == "") ? "Portrait" : node.InnerText;
		}
		// form size
		string formSize = "Letter";
		foreach (XmlNode node in nodes_form_size)
		{
			// Likewise the last FormSize wins. Only "Legal" picks legal paper; any other text
			// gives letter size.
			formSize = (node.InnerText == "") ? "Letter" : node.InnerText;
		}

		// One name serves both the download header and every emailed PDF attachment.
		String finalFileName = "Report_Card_Form.pdf";

		// doc3 becomes the downloaded PDF, written through docN into the temp file. doc2 is
		// touched only in the branch where no students match.
		Document doc2;
		Document doc3;
		if (formSize == "Legal")
		{
			doc2 = new Document(PageSize.LEGAL);
			doc3 = new Document(PageSize.LEGAL);            // this is what gets built up as we go
		}
		else
		{
			doc2 = new Document(PageSize.LETTER);
			doc3 = new Document(PageSize.LETTER);            // this is what gets built up as we go
		}

		// GetTempFileName creates an empty file with a unique name. The FileStream below
		// overwrites it, and it is deleted either after it is sent or when no students match.
		string filename = Path.GetTempFileName();

		if (s1 == "Landscape")
		{
			if (formSize == "Legal")
			{
				doc2.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
				doc3.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
			}
			else
			{
				doc2.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
				doc3.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());

			}
		}
		FileStream fs = new FileStream(filename, FileMode.Create);
		PdfWriter docN = PdfWriter.GetInstance(doc3, fs);
		// for preview
		iTextSharp.text.Font printFontHeaderBold = GetCurrentFont("Arial", 8, false, false, false);
		// printFontHeaderBold, 8-point Arial from GetCurrentFont, is the font of every heading and
		// cell on the email summary pages.
		BaseFont bf_nod = printFontHeaderBold.GetCalculatedBaseFont(false);
		float strHeight_nod = bf_nod.GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);
		LineSeparator underLine_nonod = new LineSeparator();
		// A negative offset draws the separator below the text baseline, so it underlines the
		// section headings it is added to.
		underLine_nonod.Offset = -6f;
		string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		string schoolCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
		curYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
		// schoolYear joins the session year and the next year with a hyphen. It appears in the
		// summary headings, the log text and the log call.
		string schoolYear = curYear.ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
		// today is built as month/day/year without zero padding and is used only in the summary
		// headings.
		string[] tdDateStr = new string[5];
		dt = System.DateTime.Now;
		dt = dt.Date;
		tdDateStr[0] = dt.Month.ToString();
		tdDateStr[1] = "/";
		dt = System.DateTime.Now;
		dt = dt.Date;
		tdDateStr[2] = dt.Day.ToString();
		tdDateStr[3] = "/";
		dt = System.DateTime.Now;
		dt = dt.Date;
		tdDateStr[4] = dt.Year.ToString();
		string today = String.Concat(tdDateStr);
		string emailedStudents = "";
		DataTable contactsDT = new DataTable();

		// The output branch runs only when _dtStudents has rows. That table comes from
		// GetMasterStudentTable, not from the studentFilter built here.
		if (_dtStudents.Rows.Count > 0)
		{
			int emailStuCtr = 0;
			int emailConCtr = 0;
			string fileName1 = "";
			string fileName2 = "";
			// The sizes of the two uploads are summed in bytes and compared with 20,000,000. For
			// example, 12,000,000 plus 9,000,000 gives 21,000,000, which shows the alert and
			// returns before any email is sent or any PDF is written.
			float fileSize = 20000000.00f; // 20MB
			float fileSizeN = 0.0f;
			if (((CheckBox)cph.FindControl("cb_email")).Checked)
			{
				// The sender comes from the admin settings, and replyToAddr replaces it if that
				// address fails validation. Whichever address is chosen is also logged as From.
				emailedStudents = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
				if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(emailedStudents))
				{
					emailedStudents = replyToAddr;
				}

				FileUpload fupAttachment1 = (FileUpload)cph.FindControl("FileUpload1");
				FileUpload fupAttachment2 = (FileUpload)cph.FindControl("FileUpload2");
				if (fupAttachment1.HasFile)
				{
					fileSizeN = fileSizeN + fupAttachment1.PostedFile.ContentLength;
				}
				if (fupAttachment2.HasFile)
				{
					fileSizeN = fileSizeN + fupAttachment2.PostedFile.ContentLength;
				}
				if (fileSizeN > fileSize)
				{
					ScriptManager.RegisterClientScriptBlock(cph as Control, typeof(ContentPlaceHolder), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
					return;
				}

				// One SMTP client is shared across messages and created only when first needed. It
				// is disposed and rebuilt after more than MAX_MESSAGES_PER_CONNECTION sends and
				// after any failed send, and it is disposed at the end.
				System.Net.Mail.SmtpClient smtpClient = null;
				short messages_sent_conn = 0;
				// email to contacts
				foreach (DataRow dr2 in _dtStudents.Rows)
				{
					// Non-members are skipped unless the R list mode was used.
					if ((Convert.ToBoolean(dr2["IsMember"].ToString())) || (radList_select.Equals("R")))
					{
						Document doc4;
						// Each emailed student gets a separate document, sized and rotated like
						// the combined one and written to its own memory stream.
						if (formSize == "Legal") { doc4 = new Document(PageSize.LEGAL); }
						else { doc4 = new Document(PageSize.LETTER); }
						if (s1 == "Landscape")
						{
							if (formSize == "Legal")
							{
								doc4.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
							}
							else
							{
								doc4.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
							}
						}
						MemoryStream ms = new MemoryStream();
						PdfWriter docWriter = PdfWriter.GetInstance(doc4, ms);
						// make form for each student
						_stuRefNum = dr2["StuRefNum"].ToString();
						_famRefNum = dr2["FamRefNum"].ToString();
						string studentNameFirst = dr2["LFName"].ToString();
						int checkCNFI = 0;
						if (_famRefNum.Length == 0)
						{
							checkCNFI = 0;
							_famRefNum = checkCNFI.ToString();
						}
						if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
						{
							// With standards and benchmarks on, the student's result ID is loaded
							// before rendering.
							GetStandardBenchmarkResultID(_stuRefNum);
						}
						doc4.Open();
						doc4 = CreatePDF(doc4, docWriter);
						// CloseStream = false lets doc4.Close finish the PDF without closing ms.
						// Rewinding to 0 lets the attachment read the whole file.
						docWriter.CloseStream = false;
						doc4.Close();
						ms.Position = 0;
						String mailStatus = "";

						// STUDENT CONTACT INFO
						string tempEmail1 = dr2["ContactEmail1"].ToString();
						string tempEmail2 = dr2["ContactEmail2"].ToString();
						string tempEmail3 = dr2["ContactEmail3"].ToString();
						string tempEmail4 = dr2["ContactEmail4"].ToString();
						string tempEmail5 = dr2["ContactEmail5"].ToString();
						string tempEmail6 = dr2["ContactEmail6"].ToString();
						string tempEmail7 = dr2["ContactEmail7"].ToString();
						string tempEmail8 = dr2["ContactEmail8"].ToString();

						string subjectString = "Student Report Card - " + studentNameFirst;

						// email signature
						int intUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                        // A new connection object is made for every student to read the signature
                        // of the user running the report.
                        MySqlConnection yConnectionN = new MySqlConnection(DataAccess.ConnectionString());
						string strEmailSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(intUserID, yConnectionN);
						// message
						string messageStr = reportBodyStr + "<br/><br/>Please see attached. \n\n" + strEmailSignature;
						bool isBodyHTML = true;

						MailMessage email1 = new MailMessage();
						email1.From = new System.Net.Mail.MailAddress(emailedStudents, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(building)));
						email1.ReplyToList.Add(replyToAddr);
						email1.Subject = subjectString;
						email1.Body = messageStr;
						email1.IsBodyHtml = isBodyHTML;
						email1.Priority = System.Net.Mail.MailPriority.Normal;

						Attachment attachment1;
						// The uploaded files are attached to every message from the same request
						// streams. Each stream's position is set back to the start after its
						// attachment is created.
						if (fupAttachment1.HasFile)
						{
							fileName1 = System.IO.Path.GetFileName(fupAttachment1.PostedFile.FileName);
							Attachment myAttachment1 = new Attachment(fupAttachment1.FileContent, fileName1);
							email1.Attachments.Add(myAttachment1);
							fupAttachment1.FileContent.Position = 0;
						}
						if (fupAttachment2.HasFile)
						{
							fileName2 = System.IO.Path.GetFileName(fupAttachment2.PostedFile.FileName);
							Attachment myAttachment2 = new Attachment(fupAttachment2.FileContent, fileName2);
							email1.Attachments.Add(myAttachment2);
							fupAttachment2.FileContent.Position = 0;
						}

						attachment1 = new Attachment(ms, finalFileName, "application/pdf");
						email1.Attachments.Add(attachment1);

						// A message is sent only if at least one contact address validates.
						// Otherwise ContactReason records why and the row stays unsent, which puts
						// its report card into the combined PDF.
						if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail1)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail2)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail3)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail4)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail5)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail6)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail7)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail8)))
						{
							// cc: recipients
							if (((TextBox)cph.FindControl("txt_cc")).Text != "")
							{
								string tempStuEmails3 = ((TextBox)cph.FindControl("txt_cc")).Text;
								// The Cc and Bcc lists are split on commas. Entries that fail
								// validation after trimming are dropped, and each valid entry is
								// added as typed.
								string[] emailsArr3 = tempStuEmails3.Split(',');
								foreach (string s in emailsArr3)
								{
									string strRemaining3 = s.ToString();
									if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strRemaining3.Trim()))
									{
										email1.CC.Add(strRemaining3);
									}
								}
							}
							// bcc: recipients
							if (((TextBox)cph.FindControl("txt_bcc")).Text != "")
							{
								string tempStuEmails4 = ((TextBox)cph.FindControl("txt_bcc")).Text;
								string[] emailsArr4 = tempStuEmails4.Split(',');
								foreach (string s in emailsArr4)
								{
									string strRemaining4 = s.ToString();
									if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strRemaining4.Trim()))
									{
										email1.Bcc.Add(strRemaining4);
									}
								}
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail1))
							{
								email1.To.Add(tempEmail1);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail2))
							{
								email1.To.Add(tempEmail2);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail3))
							{
								email1.To.Add(tempEmail3);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail4))
							{
								email1.To.Add(tempEmail4);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail5))
							{
								email1.To.Add(tempEmail5);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail6))
							{
								email1.To.Add(tempEmail6);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail7))
							{
								email1.To.Add(tempEmail7);
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail8))
							{
								email1.To.Add(tempEmail8);
							}

							if (smtpClient == null)
							{
								smtpClient = PrireTia.Common.New_SmtpClient();
							}
							// On success, ContactEmailSent marks the row, which keeps it out of
							// the printed set, and the per-connection count grows. On failure, the
							// status text goes to ContactReason and the client is discarded, so
							// the next message starts a fresh one.
							if (GalmeNia.Common_thread_safe.SendEmail(email1, smtpClient, out mailStatus))
							{
								dr2["ContactEmailSent"] = 1;
								emailStuCtr = emailStuCtr + 1;
								messages_sent_conn++;
								if (messages_sent_conn > GalmeNia.Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
								{
									smtpClient.Dispose();
									smtpClient = null;
									messages_sent_conn = 0;
								}
							}
							else
							{
								dr2["ContactReason"] = mailStatus;
								smtpClient.Dispose();
								smtpClient = null;
								messages_sent_conn = 0;
							}
						}
						else
						{
							dr2["ContactReason"] = "(Invalid Contact email address)";
						}
					}
				}

				// email to students
				if (((CheckBox)cph.FindControl("cb_email_student")).Checked)
				{
					// SelectDistinct keeps one row per distinct combination of these student
					// columns, so a student repeated in _dtStudents with identical values here is
					// emailed once. The sent flags and reasons are written to contactsDT, not to
					// _dtStudents.
					contactsDT = Common_thread_safe.SelectDistinct(_dtStudents, new string[] { "StuRefNum", "LFName", "IsMember", "StudentEmail1", "StudentEmail2", "StudentEmailSent", "StudentReason" });
					// send email to students
					foreach (DataRow dr3 in contactsDT.Rows)
					{
						if ((Convert.ToBoolean(dr3["IsMember"].ToString())) || (radList_select.Equals("R")))
						{
							// add form for each student
							_stuRefNum = dr3["StuRefNum"].ToString();
							string studentNameLF = dr3["LFName"].ToString();
							string tempEmail3 = dr3["StudentEmail1"].ToString();
							string tempEmail4 = dr3["StudentEmail2"].ToString();

							// FamRefNum comes from the first _dtStudents row of this student. If
							// none is found, the student is skipped.
							DataRow[] foundRows = _dtStudents.Select("StuRefNum=" + _stuRefNum);
							if (foundRows.Length > 0)
							{
								_famRefNum = foundRows[0]["FamRefNum"].ToString();
							}
							else
							{
								continue;
							}
							int checkCNFI2 = 0;
							if (_famRefNum.Length == 0)
							{
								checkCNFI2 = 0;
								_famRefNum = checkCNFI2.ToString();
							}
							Document doc4;
							if (formSize == "Legal") { doc4 = new Document(PageSize.LEGAL); }
							else { doc4 = new Document(PageSize.LETTER); }
							if (s1 == "Landscape")
							{
								if (formSize == "Legal")
								{
									doc4.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate());
								}
								else
								{
									doc4.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate());
								}
							}
							MemoryStream ms = new MemoryStream();
							PdfWriter docWriter = PdfWriter.GetInstance(doc4, ms);
							// make form for each student
							if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
							{
								GetStandardBenchmarkResultID(_stuRefNum);
							}
							doc4.Open();
							doc4 = CreatePDF(doc4, docWriter);
							docWriter.CloseStream = false;
							doc4.Close();
							ms.Position = 0;
							String mailStatus = "";
							string subjectString = "Student Report Card - " + studentNameLF;
							// email signature
							int intUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
                            MySqlConnection yConnectionN = new MySqlConnection(DataAccess.ConnectionString());
							string strEmailSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(intUserID, yConnectionN);
							// message
							string messageStr = reportBodyStr + "<br/><br/>Please see attached. <br><br>" + strEmailSignature;
							bool isBodyHTML = true;

							MailMessage email1 = new MailMessage();
							email1.From = new System.Net.Mail.MailAddress(emailedStudents, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(building)));
							email1.ReplyToList.Add(replyToAddr);
							email1.Subject = subjectString;
							email1.Body = messageStr;
							email1.IsBodyHtml = isBodyHTML;
							email1.Priority = System.Net.Mail.MailPriority.Normal;

							Attachment attachment1;
							if (fupAttachment1.HasFile)
							{
								fileName1 = System.IO.Path.GetFileName(fupAttachment1.PostedFile.FileName);
								Attachment myAttachment1 = new Attachment(fupAttachment1.FileContent, fileName1);
								email1.Attachments.Add(myAttachment1);
								fupAttachment1.FileContent.Position = 0;
							}
							if (fupAttachment2.HasFile)
							{
								fileName2 = System.IO.Path.GetFileName(fupAttachment2.PostedFile.FileName);
								Attachment myAttachment2 = new Attachment(fupAttachment2.FileContent, fileName2);
								email1.Attachments.Add(myAttachment2);
								fupAttachment2.FileContent.Position = 0;
							}

							attachment1 = new Attachment(ms, finalFileName, "application/pdf");
							email1.Attachments.Add(attachment1);
							if ((GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail3)) || (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail4)))
							{
								// student emails
								if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail3))
								{
									email1.To.Add(tempEmail3);
								}
								if (GalmeNia.Common_thread_safe.IsValidEmailAddress(tempEmail4))
								{
									email1.To.Add(tempEmail4);
								}

								if (smtpClient == null)
								{
									smtpClient = PrireTia.Common.New_SmtpClient();
								}
								if (GalmeNia.Common_thread_safe.SendEmail(email1, smtpClient, out mailStatus))
								{
									// StudentEmailSent is set only on contactsDT. Emailing the
									// student therefore does not stop the report card from being
									// printed when no contact received it.
									dr3["StudentEmailSent"] = 1;
									emailConCtr = emailConCtr + 1;
									messages_sent_conn++;
									if (messages_sent_conn > GalmeNia.Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
									{
										smtpClient.Dispose();
										smtpClient = null;
										messages_sent_conn = 0;
									}
								}
								else
								{
									dr3["StudentReason"] = mailStatus;
									smtpClient.Dispose();
									smtpClient = null;
									messages_sent_conn = 0;
								}
							}
						}
					}
				}
				// Releases the SMTP client still open after the last message.
				if (smtpClient != null)
				{
					smtpClient.Dispose();
					smtpClient = null;
				}
			}

			// When emailing, the combined PDF starts with summary pages: students emailed (if
			// student email was chosen), then contacts emailed. Each summary ends with a new page
			// before the printed report cards.
			if (((CheckBox)cph.FindControl("cb_email")).Checked)
			{
				// generate list doc
				doc3.Open();
				// write summary table
				if (((CheckBox)cph.FindControl("cb_email_student")).Checked)
				{
					Paragraph paragraph;
					// The heading fields are separated by ten spaces each.
					paragraph = new Paragraph(schoolName + "          " + schoolCSZ + "          " + schoolYear + "          " + today + "          " + "Student Report Cards (Emailed to students)", printFontHeaderBold);
					paragraph.Alignment = Element.ALIGN_LEFT;
					doc3.Add(new Paragraph(paragraph));
					Paragraph sectionHead2 = new Paragraph();
					sectionHead2 = new Paragraph("Emailed " + emailConCtr.ToString() + " report cards to students.", printFontHeaderBold);
					sectionHead2.Alignment = Element.ALIGN_LEFT;
					sectionHead2.Add(underLine_nonod);
					doc3.Add(new Paragraph(sectionHead2));
					doc3.Add(new Paragraph("\n"));

					// A 20-column table with two span-10 cells per row splits into two equal
					// halves, name and addresses. Border 0 removes the cell borders.
					PdfPTable tableN = new PdfPTable(20);
					tableN.HorizontalAlignment = 0;	//0=Left, 1=Centre, 2=Right
					PdfPCell cell3 = new PdfPCell(new Phrase("Student Name", printFontHeaderBold));
					cell3.Colspan = 10;
					cell3.Border = 0;
					tableN.AddCell(cell3);
					PdfPCell cell4 = new PdfPCell(new Phrase("Email Address", printFontHeaderBold));
					cell4.Colspan = 10;
					cell4.Border = 0;
					tableN.AddCell(cell4);

					foreach (DataRow dtr in contactsDT.Rows)
					{
						if (Convert.ToBoolean(dtr["StudentEmailSent"]))
						{
							string tempEmail5 = "";
							// Valid student addresses are joined with semicolons and the trailing
							// one is removed, so two valid addresses give "a;b".
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["StudentEmail1"].ToString()))
							{
								tempEmail5 = tempEmail5 + dtr["StudentEmail1"].ToString() + ";";
							}
							if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["StudentEmail2"].ToString()))
							{
								tempEmail5 = tempEmail5 + dtr["StudentEmail2"].ToString() + ";";
							}
							if (tempEmail5 != "") { tempEmail5 = tempEmail5.Remove(tempEmail5.Length - 1, 1); }

							PdfPCell cell3B = new PdfPCell(new Phrase(dtr["LFName"].ToString(), printFontHeaderBold));
							cell3B.Colspan = 10;
							cell3B.Border = 0;
							tableN.AddCell(cell3B);
							PdfPCell cell4B = new PdfPCell(new Phrase(tempEmail5, printFontHeaderBold));
							cell4B.Colspan = 10;
							cell4B.Border = 0;
							tableN.AddCell(cell4B);
						}
					}
					doc3.Add(tableN);
					doc3.NewPage();
				}
				
				Paragraph paragraph3;
				paragraph3 = new Paragraph(schoolName + "          " + schoolCSZ + "          " + schoolYear + "          " + today + "          " + "Student Report Cards (Emailed to contacts)", printFontHeaderBold);
				paragraph3.Alignment = Element.ALIGN_LEFT;
				doc3.Add(new Paragraph(paragraph3));

				Paragraph sectionHead3 = new Paragraph();
				sectionHead3 = new Paragraph("Emailed " + emailStuCtr.ToString() + " report cards to contacts.", printFontHeaderBold);
				sectionHead3.Alignment = Element.ALIGN_LEFT;
				sectionHead3.Add(underLine_nonod);
				doc3.Add(new Paragraph(sectionHead3));
				doc3.Add(new Paragraph("\n"));

				// Thirty columns split into three spans of 10: student, contact and addresses.
				PdfPTable tableCe = new PdfPTable(30);
				tableCe.HorizontalAlignment = 0;    //0=Left, 1=Centre, 2=Right
				PdfPCell cellCe = new PdfPCell(new Phrase("Student Name", printFontHeaderBold));
				cellCe.Colspan = 10;
				cellCe.Border = 0;
				tableCe.AddCell(cellCe);
				PdfPCell cell6Ce = new PdfPCell(new Phrase("Contact Name", printFontHeaderBold));
				cell6Ce.Colspan = 10;
				cell6Ce.Border = 0;
				tableCe.AddCell(cell6Ce);
				PdfPCell cell7Ce = new PdfPCell(new Phrase("Email Address", printFontHeaderBold));
				cell7Ce.Colspan = 10;
				cell7Ce.Border = 0;
				tableCe.AddCell(cell7Ce);
				foreach (DataRow dtr in _dtStudents.Rows)
				{
					// Only rows marked as sent to contacts are listed, each with up to eight valid
					// addresses joined by semicolons.
					if (Convert.ToBoolean(dtr["ContactEmailSent"]))
					{
						string tempEmail6 = "";
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail1"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail1"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail2"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail2"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail3"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail3"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail4"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail4"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail5"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail5"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail6"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail6"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail7"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail7"].ToString() + ";";
						}
						if (GalmeNia.Common_thread_safe.IsValidEmailAddress(dtr["ContactEmail8"].ToString()))
						{
							tempEmail6 = tempEmail6 + dtr["ContactEmail8"].ToString() + ";";
						}
						if (tempEmail6 != "") { tempEmail6 = tempEmail6.Remove(tempEmail6.Length - 1, 1); }

						string studentLFName = dtr["LFName"].ToString();
						string contactFullName = dtr["ContactName"].ToString();

						PdfPCell cell3C = new PdfPCell(new Phrase(studentLFName, printFontHeaderBold));
						cell3C.Colspan = 10;
						cell3C.Border = 0;
						tableCe.AddCell(cell3C);
						PdfPCell cell4C = new PdfPCell(new Phrase(contactFullName, printFontHeaderBold));
						cell4C.Colspan = 10;
						cell4C.Border = 0;
						tableCe.AddCell(cell4C);
						PdfPCell cell5C = new PdfPCell(new Phrase(tempEmail6, printFontHeaderBold));
						cell5C.Colspan = 10;
						cell5C.Border = 0;
						tableCe.AddCell(cell5C);
					}
				}
				doc3.Add(tableCe);
				doc3.NewPage();
			}
			// add the remaining students - either they had no email, or the email failed
			foreach (DataRow dr4 in _dtStudents.Rows)
			{
				// Every row whose ContactEmailSent converts to false is rendered into doc3. That
				// covers email turned off, no valid contact address, a failed send, and rows the
				// email loop skipped.
				if (!Convert.ToBoolean(dr4["ContactEmailSent"]))
				{
					// add form for each student
					_stuRefNum = dr4["StuRefNum"].ToString();
					_famRefNum = dr4["FamRefNum"].ToString();
					if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
					{
						GetStandardBenchmarkResultID(_stuRefNum);
					}

					doc3.Open();
					// CreatePDF is called after _stuRefNum and _famRefNum are set for this row,
					// and the document it returns replaces doc3. NewPage follows so the next
					// student starts on a new page.
					doc3 = CreatePDF(doc3, docN);
					doc3.NewPage();
				}
			}
			// Closing doc3 finishes the combined PDF in the temp file before it is sent.
			doc3.Close();
			FileInfo TheDelFile = new FileInfo(filename);

			// WRITE TO EMAIL LOG
			if (((CheckBox)cph.FindControl("cb_email")).Checked)
			{
				// The log's term line pairs the selected radio text with the matching end date.
				// The text must match exactly: "Qtr 3" picks end_date_3, and any other text leaves
				// term empty.
				int codeValue = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_term_types")).SelectedItem.Value);
				string term = "";
				switch (codeValue)
				{
					case 4:
						strCC = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text;
						switch (strCC)
						{

							case "Qtr 1":
								term = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Qtr 2":
								term = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Qtr 3":
								term = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
							case "Qtr 4":
								term = ((RadioButtonList)cph.FindControl("rbl_Quarters")).SelectedItem.Text + " - End Date:  " + end_date_4;
								break;
						}
						break;
					case 2:
						strCC = ((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Text;
						switch (strCC)
						{
							case "Sem 1":
								term = ((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Sem 2":
								term = ((RadioButtonList)cph.FindControl("rbl_Semesters")).SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
						}
						break;
					case 8:
						strCC = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Text;
						switch (strCC)
						{

							case "Tri 1":
								term = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Tri 2":
								term = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Tri 3":
								term = ((RadioButtonList)cph.FindControl("rbl_Trimesters")).SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
						}
						break;
					case 11:
						strCC = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text;
						switch (strCC)
						{
							case "Hex 1":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_1;
								break;
							case "Hex 2":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_2;
								break;
							case "Hex 3":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_3;
								break;
							case "Hex 4":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_4;
								break;
							case "Hex 5":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_5;
								break;
							case "Hex 6":
								term = ((RadioButtonList)cph.FindControl("rbl_Weeks")).SelectedItem.Text + " - End Date:  " + end_date_6;
								break;
						}
						break;
					case 35:
						term = ((RadioButtonList)cph.FindControl("rbl_summer")).SelectedItem.Text + " - End Date: " + end_date_1;
						break;
				}
				// filterValue records the selection mode label plus the raw values as typed or
				// listed, not the parsed numbers used in the SQL.
				string filterValue = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedItem.Text;
				string radReportType = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
				switch (radReportType)
				{
					case "S":
						filterValue += " - From:  " + ((TextBox)cph.FindControl("txt_student_from")).Text + " to:  " + ((TextBox)cph.FindControl("txt_student_to")).Text;
						break;
					case "R":
						string studentIdItem = "";
						string studentIdList = "";
						if (listbox_student_sub.Items.Count > 0)
						{
							for (int ls = 0; ls < listbox_student_sub.Items.Count; ls++)
							{
								studentIdItem = listbox_student_sub.Items[ls].Value;
								studentIdList = studentIdList + studentIdItem + ",";
							}
							studentIdList = studentIdList.Remove(studentIdList.Length - 1, 1);
						}
						filterValue += " - StudentIDs:  " + studentIdList;
						break;
					case "G":
						filterValue += " - From:  " + ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedItem.Text + " to:  " + ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedItem.Text;
						break;
					case "A":
						filterValue += " - From:  " + ((TextBox)cph.FindControl("txt_advisor_from")).Text + " to: " + ((TextBox)cph.FindControl("txt_advisor_to")).Text;
						break;
				}
				string strYesLongUserWithEmailAddressN = "";
				string strYesLongUserWithEmailAddressNF = "";
				// Builds the HTML log rows from _dtStudents, listing only rows with FamilyNumber
				// above 0 and at least one valid contact address. A row counts as emailed only
				// when ContactEmailSent is true and ContactReason is blank. Every other listed
				// row, including ones never attempted, goes to the not-emailed list with its
				// reason.
				for (int hhj = 0; hhj < _dtStudents.Rows.Count; hhj++)
				{
					string tempRowStrUser3 = "";
					int checkCNFI2 = Convert.ToInt32(_dtStudents.Rows[hhj]["FamilyNumber"]);
					string tempUserA = _dtStudents.Rows[hhj]["ContactName"].ToString();
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail1"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail1"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail2"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail2"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail3"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail3"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail4"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail4"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail5"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail5"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail6"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail6"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail7"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail7"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_dtStudents.Rows[hhj]["ContactEmail8"].ToString()))
					{
						tempRowStrUser3 = tempRowStrUser3 + _dtStudents.Rows[hhj]["ContactEmail8"].ToString() + ";";
					}
					bool scm = Convert.ToBoolean(_dtStudents.Rows[hhj]["ContactEmailSent"]);
					string scmW = _dtStudents.Rows[hhj]["ContactReason"].ToString().Trim();
					if (checkCNFI2 > 0)
					{
						if (tempRowStrUser3 != "")
						{
							if (scm && scmW == "")
							{
								strYesLongUserWithEmailAddressN = strYesLongUserWithEmailAddressN + "<tr><td>" + tempUserA + ": " + tempRowStrUser3 + "</td></tr>";
							}
							else
							{
								strYesLongUserWithEmailAddressNF = strYesLongUserWithEmailAddressNF + "<tr><td>" + tempUserA + ": " + tempRowStrUser3 + " - Reason: " + scmW + "</td></tr>";
							}
						}
					}
				}

				// Student addresses are logged from contactsDT, which is filled only when student
				// email was chosen; otherwise this loop adds nothing. Unlike the contact loop,
				// there is no family number check.
				for (int hhk = 0; hhk < contactsDT.Rows.Count; hhk++)
				{
					string tempRowStrUser2 = "";
					string tempUser2 = contactsDT.Rows[hhk]["LFName"].ToString();
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactsDT.Rows[hhk]["StudentEmail1"].ToString()))
					{
						tempRowStrUser2 = tempRowStrUser2 + contactsDT.Rows[hhk]["StudentEmail1"].ToString() + ";";
					}
					if (GalmeNia.Common_thread_safe.IsValidEmailAddress(contactsDT.Rows[hhk]["StudentEmail2"].ToString()))
					{
						tempRowStrUser2 = tempRowStrUser2 + contactsDT.Rows[hhk]["StudentEmail2"].ToString() + ";";
					}
					bool scm = Convert.ToBoolean(contactsDT.Rows[hhk]["StudentEmailSent"]);
					string scmW = contactsDT.Rows[hhk]["StudentReason"].ToString().Trim();
					if (tempRowStrUser2 != "")
					{
						if (scm && scmW == "")
						{
							strYesLongUserWithEmailAddressN = strYesLongUserWithEmailAddressN + "<tr><td>" + tempUser2 + ": " + tempRowStrUser2 + "</td></tr>";
						}
						else
						{
							strYesLongUserWithEmailAddressNF = strYesLongUserWithEmailAddressNF + "<tr><td>" + tempUser2 + ": " + tempRowStrUser2 + " - Reason: " + scmW + "</td></tr>";
						}
					}
				}



				string attachmentsB = "";
				// The attachment list uses the upload names recorded while the messages were
				// built, and reads "None." when there were none.
				if (fileName1 != "")
				{
					attachmentsB = attachmentsB + fileName1 + ",";
				}
				if (fileName2 != "")
				{
					attachmentsB = attachmentsB + fileName2 + ",";
				}
				if (attachmentsB != "")
				{
					attachmentsB = attachmentsB.Remove(attachmentsB.Length - 1, 1);
				}
				else
				{
					attachmentsB = "None.";
				}

				// The file size in the log is bytes divided by 1,000,000, so 3,500,000 bytes shows
				// as 3.5 MB.
				string thisContent = "<table>" + "<tr><td><b>" + schoolYear + " " + thisSchool + "(" + building.PadLeft(3, '0') + ") Report Card Forms Emails sent by user: </b>" + thisUser + ". </td></tr>" + "<tr><td><b>Selected:  </b>" + filterValue + "</td></tr>" + "<tr><td><b>Term:  </b>" + term + "</td></tr>" + "<tr><td><b>School:  </b>" + ((DropDownList)cph.FindControl("ddl_buildings")).SelectedItem.Text + "</td></tr>" + "<tr><td><b>Form:  </b>" + ((ListBox)cph.FindControl("lbox_DesignForms")).SelectedItem.Text + "</td></tr>" + "<tr><td><b>" + ((CheckBox)cph.FindControl("cb_email_student")).Text + ":  </b>" + ((CheckBox)cph.FindControl("cb_email_student")).Checked + "</td></tr>" + "<tr><td><b>From:  </b>" + emailedStudents + "</td></tr>" + "<tr><td><b>Reply To Address:  </b>" + ((TextBox)cph.FindControl("txt_reply_to")).Text + "</td></tr>" + "<tr><td><b>Cc: </b>" + ((TextBox)cph.FindControl("txt_cc")).Text + "</td></tr>" + "<tr><td><b>Bcc: </b>" + ((TextBox)cph.FindControl("txt_bcc")).Text + "</td></tr>" + "<tr><td><b>Subject:  Student Report Card </b></td></tr>" + "<tr><td><b>Attachment(s):  </b>" + attachmentsB + "</td></tr>" + "<tr><td><b>File Size:  </b>" + (fileSizeN / 1000000).ToString() + " MB (20 MB max)</td></tr>" + "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + strYesLongUserWithEmailAddressNF + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + strYesLongUserWithEmailAddressN + "</table>";

				// The log entry carries the building number padded to three digits, so "7" becomes
				// "007", along with the school year and the full HTML content.
				SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, building.PadLeft(3, '0'), schoolYear, thisContent, 7, thisUser);
			}

			// download report file
			HttpContext.Current.Response.Clear();
			// The temp file is sent as a PDF attachment and deleted after the flush. Response.End
			// then stops the request, so on this path the method does not reach its final return.
			HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + finalFileName);
			HttpContext.Current.Response.ContentType = "application/pdf";
			HttpContext.Current.Response.WriteFile(TheDelFile.FullName);
			HttpContext.Current.Response.Flush();
			TheDelFile.Delete();
			HttpContext.Current.Response.End();
		}
		else
		{
			// With no matching students, an alert is queued, the temp file stream is closed and
			// the empty temp file is deleted, so no download is sent.
			ScriptManager.RegisterClientScriptBlock(cph as Control, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
			doc2.Open();
			doc2.Add(new Paragraph("."));
			doc2.Close();
			fs.Close();
			FileInfo TheNULFile = new FileInfo(filename);
			TheNULFile.Delete();
		}
		return;
	}

	/// <summary>
	/// Reduces text to a whole-number string for splicing into SQL. Null becomes empty, whitespace
	/// is trimmed, and long.TryParse leaves 0 on failure. " 42 " gives "42", "-5" gives "-5", "K3"
	/// gives "0", and a value beyond the long range also gives "0".
	/// </summary>
	private static string ToSqlWholeNumber(string value)
	{
		long number;
		long.TryParse((value ?? "").Trim(), out number);
		return number.ToString();
	}

}
