/*
 * Builds a report of students whose scheduled courses have prerequisites with no match on their
 * transcripts. The user picks students by ID range, grade range, homeroom range or a hand-built
 * list. LoadSelect shows the matching inputs, and SqlNumber turns each typed value into a numeric
 * literal or NULL before it goes into the SQL. btn_search_Click reads the prerequisite rows for
 * scheduled courses, looks each one up in the transcript table, and fills a Students table and a
 * related Courses table that drive nested repeaters through rpt_students_ItemDataBound. search
 * repeats these steps to build a flat table sorted by name, which btn_export_Click writes out as
 * CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public class report_prerequisites_check : System.Web.UI.Page
{
	/// <summary>
	/// End year of the selected school year as text, recomputed in every Page_Load as the session
	/// year plus one. GradYear reads it during binding; with no session year, Convert.ToInt16(null)
	/// gives 0, so it becomes "1".
	/// </summary>
	string school_year_end;

	protected UpdatePanel update_panel_search;
	protected Panel pnl_main_selection;
	protected RadioButtonList rbl_select;
	protected PlaceHolder ph_sequential;
	protected Label lbl_student;
	protected Label lbl_student_from;
	protected TextBox txt_student_from;
	protected Label lbl_student_to;
	protected TextBox txt_student_to;
	protected PlaceHolder ph_grade;
	protected Label lbl_grade;
	protected Label lbl_grade_from;
	protected DropDownList ddl_grade_from;
	protected Label lbl_grade_to;
	protected DropDownList ddl_grade_to;
	protected PlaceHolder ph_advisor;
	protected Label lbl_advisor;
	protected Label lbl_advisor_from;
	protected TextBox txt_advisor_from;
	protected Label lbl_advisor_to;
	protected TextBox txt_advisor_to;
	protected PlaceHolder ph_random;
	protected Label lbl_find;
	protected TextBox txt_find;
	protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
	protected ListBox lbox_student_names;
	protected ListBox lbox_student_sub;
	protected Button btn_search;
	protected Button btn_print;
	protected Button btn_export;
	protected progress ucProgress;
	protected Panel pnl_data;
	protected UpdatePanel update_panel_data;
	protected Repeater rpt_students;

	protected void Page_Load(object sender, EventArgs e)
	{
		// Makes the export button do a full postback instead of an UpdatePanel partial postback,
		// so the CSV response can reach the browser.
		ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
		school_year_end = Convert.ToString(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);

		if (!Page.IsPostBack)
		{
			CurrentUserSettings.GetCurrentUserPriv(2);
			string txt_ws = txt_find.ClientID.ToString();
			string lbox_ws = lbox_student_names.ClientID.ToString();
			// Server control IDs change when rendered, so the rendered client IDs of the search
			// box and the name list are passed to the client-side ListBoxFind on every key
			// release.
			txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_ws + "' , '" + lbox_ws + "');");

			// Grade range is the default mode, so LoadSelect shows and fills the grade dropdowns
			// on first load.
			rbl_select.SelectedValue = "G";
			LoadSelect();
		}
	}
	// Load Students
	protected void LoadStudents()
	{
		DataTable dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
		lbox_student_names.DataTextField = "FullName";
		// StudentID becomes each item's value; chosen items are later copied to lbox_student_sub
		// and end up in the SQL IN list.
		lbox_student_names.DataValueField = "StudentID";
		lbox_student_names.DataSource = dt;
		lbox_student_names.DataBind();
	}
	// Load Grades
	protected void LoadGrades()
	{
		DataTable dt = NorleTro.Student.LoadGradesBuilding();

		ddl_grade_from.DataTextField = "Grade";
		ddl_grade_from.DataValueField = "Grade";
		ddl_grade_from.DataSource = dt;
		ddl_grade_from.DataBind();
		// Both dropdowns share one table. "From" starts at the first row and "to" at the last, so
		// the first search covers every grade the table returns.
		ddl_grade_from.SelectedIndex = 0;   // K
		ddl_grade_to.DataTextField = "Grade";
		ddl_grade_to.DataValueField = "Grade";
		ddl_grade_to.DataSource = dt;
		ddl_grade_to.DataBind();
		ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1; ;    // 12
	}
	// Numeric value for a SQL statement, NULL when the value is not a number
	protected static string SqlNumber(string value)
	{
		decimal number;
		// Trimming before TryParse means surrounding spaces pass. Only a sign and a decimal point
		// are allowed: " 12 " gives "12" and "-3.5" passes, but "1,000", "1e3", "" and null all
		// give "NULL".
		if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
		{
			return value.Trim();
		}
		// In SQL, a BETWEEN or IN against NULL is never true, so a non-numeric bound matches no
		// student instead of breaking the statement.
		return "NULL";
	}
	// Button Search Click
	protected void btn_search_Click(object sender, EventArgs e)
	{
		string tabPrerequisites = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
		string tabStudents = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
		string tabStudents_A = SqlTableDefinitions.GetAYearTablename("Students");
		string tabScheduleGrades_A = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string tabCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		// Session year. From 2021 on, course rows use CourseNum as the key and UserCourseID for
		// display; earlier years pad CourseNum.
		Int16 yearSelected = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		string grade_from = ddl_grade_from.SelectedValue;
		string grade_to = ddl_grade_to.SelectedValue;
		string student_from = txt_student_from.Text;
		string student_to = txt_student_to.Text;
		string advisor_from = txt_advisor_from.Text;
		string advisor_to = txt_advisor_to.Text;
		string itemvalueSb = "";
		string studentlistValues = "";
		if (lbox_student_sub.Items.Count > 0)
		{
			for (int i = 0; i < lbox_student_sub.Items.Count; i++)
			{
				itemvalueSb = SqlNumber(lbox_student_sub.Items[i].Value);
				studentlistValues = studentlistValues + itemvalueSb + ",";
			}
			// Drops the trailing comma: items 12 and 15 build "12,15," and end as "12,15". A
			// non-numeric item goes in as NULL.
			studentlistValues = studentlistValues.Remove(studentlistValues.Length - 1, 1);
		}

		string sqlSelect = "";
		// Any other selected value leaves sqlSelect empty, so the query is limited only by
		// membership, building and non-empty names.
		switch (rbl_select.SelectedValue)
		{
			case "S":
				sqlSelect = "AND s.StudentID BETWEEN " + SqlNumber(student_from) + " AND " + SqlNumber(student_to) + " ";
				break;
			case "R":
				sqlSelect = "AND s.StudentID IN (" + studentlistValues + ") ";
				break;
			case "G":
				sqlSelect = "AND s.Grade BETWEEN " + SqlNumber(grade_from) + " AND " + SqlNumber(grade_to) + "  ";
				break;
			case "A":
				sqlSelect = "AND s.Homeroom BETWEEN " + SqlNumber(advisor_from) + " AND " + SqlNumber(advisor_to) + " ";
				break;
		}
		// Each row pairs a student scheduled into a master course with one prerequisite row for
		// that course; pqFound starts at 0. The ORDER BY keeps all rows of one student, subgroup
		// and course together, and both loops below depend on that to find group boundaries by
		// comparing with the previous row.
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT sg.Courses, sg.Sections, s.StudentID, s.LastName, s.FirstName, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
					", s.Grade, s.StuRefNum, c.CourseName, c.UserCourseID " +
					", p.MasterCourseNumber, p.SubGroup, p.TranscriptYear, p.PreReqCourseNumber, 0 AS pqFound " +
					"FROM " + tabPrerequisites + " p " +
					"JOIN " + tabScheduleGrades_A + " sg ON p.MasterCourseNumber = sg.Courses " +
					"JOIN " + tabStudents_A + " s ON s.StuRefNum = sg.StuRefNum " +
					"LEFT JOIN " + tabCourses + " c ON p.MasterCourseNumber = c.CourseNum " +
					"WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName <> '' AND s.FirstName <> '' " + 
					sqlSelect +
					"ORDER BY s.StuRefNum, p.Subgroup, p.MasterCourseNumber;"
					);

		// WHERE 1=0 returns no rows, only the column layout, so dt2 starts as an empty table with
		// the Students columns; SPACE(50) makes FullName a string column.
		DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT StudentID , StuRefNum, SPACE(50) AS FullName , Grade FROM " + tabStudents_A + " WHERE 1=0;"
					);

		string sqlCourses = "";
		if (yearSelected >= 2021)
		{   // 2021-22
			sqlCourses = "SELECT CourseNum , UserCourseID AS CourseNumDisplay , CourseName , 9999999999 AS StuRefNum " +
						 "FROM " + tabCourses + " WHERE 1=0;";
		}
		else
		{
			sqlCourses = "SELECT SPACE(3) AS CourseNum , CourseNum AS CourseNumDisplay , CourseName , 9999999999 AS StuRefNum " +
						 "FROM " + tabCourses + " WHERE 1=0;";
		}
		// Empty Courses table with the key, display number, name and a StuRefNum column for the
		// relation; its CourseNum shape depends on the year branch above.
		DataTable dt3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					sqlCourses
					);

		string transcriptYear = "";
		string prCourse = "";
		string strg = "";
		string mstCourse = "";
		string subGroup = "";
		string userCourseId = "";
		string strgsch = "";
		string mstcoursesch = "";
		string subgrpsch = "";
		// First pass marks each row whose prerequisite appears on the student's transcript for
		// that row's transcript year.
		foreach (DataRow dr in dt.Rows)
		{
			transcriptYear = dr["TranscriptYear"].ToString();
			prCourse = dr["PreReqCourseNumber"].ToString();
			strg = dr["StuRefNum"].ToString();
			mstCourse = dr["MasterCourseNumber"].ToString();
			subGroup = dr["SubGroup"].ToString();
			// Once one row of a student, course and subgroup group is found, the later rows of
			// that group are marked found without another query; rows of the group before the
			// match stay 0.
			if (strg.Equals(strgsch) && mstCourse.Equals(mstcoursesch) && subGroup.Equals(subgrpsch))
			{   // a prerequisite was already found for this student, course and subgroup
				dr["pqFound"] = 1;
				continue;
			}
			// One transcript query per row until its group matches; a single returned row counts
			// as a pass.
			DataTable dt4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT * FROM " + tabStudents + " WHERE Year = " + SqlNumber(transcriptYear) + " AND CourseNum = " + SqlNumber(prCourse) + " AND StuRefNum = " + SqlNumber(strg) + ";"
					);
			if (dt4.Rows.Count > 0)
			{
				dr["pqFound"] = 1;
				strgsch = strg;
				mstcoursesch = mstCourse;
				subgrpsch = subGroup;
			}
		}
		// Second pass decides per group. The flag starts true so nothing is emitted on the first
		// row; it turns false at each new group and true if any row in the group has pqFound set.
		bool dtcfrequired = true;
		string lastStudentid = "";
		string lastStudentname = "";
		Int16 lastgrade = 0;
		string lastCoursename = "";
		string lastStrg = "";
		string lastMstCourseNum = "";
		string lastSubGroup = "";
		string lastUserCourseId = "";
		string recordedStrg = "";
		string recordedMstCourseNum = "";
		foreach (DataRow dr2 in dt.Rows)
		{
			strg = dr2["StuRefNum"].ToString();
			mstCourse = dr2["MasterCourseNumber"].ToString();
			subGroup = dr2["SubGroup"].ToString();
			userCourseId = dr2["UserCourseID"].ToString();         //<< User Course ID
			// At a group boundary, a flag still false means no row of the previous group was
			// found, so that student and course are emitted.
			if (!(strg.Equals(lastStrg) && mstCourse.Equals(lastMstCourseNum) && subGroup.Equals(lastSubGroup)))
			{
				if (dtcfrequired == false)     // no prerequisite found for the previous course
				{
					// recordedStrg holds the last student emitted, so each student gets one row in
					// dt2 for each consecutive run of failing groups.
					if (!lastStrg.Equals(recordedStrg))
					{
						DataRow drnew = dt2.NewRow();
						drnew["StudentID"] = lastStudentid;
						drnew["StuRefNum"] = lastStrg;
						drnew["FullName"] = lastStudentname;
						drnew["Grade"] = lastgrade;
						dt2.Rows.Add(drnew);
					}
					// Two failing subgroups of the same course for the same student in a row add
					// the course only once.
					if (!(lastStrg.Equals(recordedStrg) && lastMstCourseNum.Equals(recordedMstCourseNum)))
					{
						DataRow drnew2 = dt3.NewRow();
						if (yearSelected >= 2021)
						{	// 2021-22
							drnew2["CourseNum"] = lastMstCourseNum;
							drnew2["CourseNumDisplay"] = lastUserCourseId;			// New 2021-22 User Course ID
						}
						else
						{
							// Before 2021 the key is zero-padded to three characters, e.g. "7"
							// becomes "007", while the display keeps "7".
							drnew2["CourseNum"] = lastMstCourseNum.PadLeft(3, '0');
							drnew2["CourseNumDisplay"] = lastMstCourseNum;
						}
						drnew2["CourseName"] = lastCoursename;
						drnew2["StuRefNum"] = lastStrg;
						dt3.Rows.Add(drnew2);
					}
					recordedMstCourseNum = lastMstCourseNum;
					recordedStrg = lastStrg;
				}
				dtcfrequired = false;
			}

			// One found row is enough to clear the whole group.
			if (Convert.ToInt16(dr2["pqFound"].ToString()) > 0)
			{
				dtcfrequired = true;
			}
			// The previous row's values are kept because a group is only emitted when the next
			// group begins.
			lastStrg = strg;
			lastMstCourseNum = mstCourse;
			lastSubGroup = subGroup;
			lastUserCourseId = userCourseId;
			lastStudentid = dr2["StudentID"].ToString();
			// Grade must parse as a whole number; a non-numeric or empty grade throws
			// FormatException here.
			lastgrade = Convert.ToInt16(dr2["Grade"].ToString());
			lastStudentname = dr2["FullName"].ToString();
			lastCoursename = dr2["CourseName"].ToString();
		}

		DataSet ds = new DataSet();
		ds.Tables.Add(dt2);
		ds.Tables[0].TableName = "Students";
		ds.Tables.Add(dt3);
		ds.Tables[1].TableName = "Courses";
		// Links each course row to its student by StuRefNum; passing false creates no unique or
		// foreign-key constraints on the two tables.
		DataRelation relation = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
		ds.Relations.Add(relation);
		// Binding the Students view raises rpt_students_ItemDataBound for each student, which
		// binds that student's courses.
		rpt_students.DataSource = ds.Tables[0].DefaultView;
		rpt_students.DataBind();
		// Print is enabled only when at least one student was listed.
		if (dt2.Rows.Count > 0)
		{
			btn_print.Enabled = true;
		}
		else
		{
			btn_print.Enabled = false;
		}
		// Refreshes the results panel within the async postback.
		update_panel_data.Update();
	}
	// Button Export Click
	protected void btn_export_Click(object sender, EventArgs e)
	{
		DataTable dt = search();
		DataColumn[] key = new DataColumn[1];
		dt.PrimaryKey = key;
		for (int i = 1; i <= dt.Constraints.Count; i++)
		{
			string namefd = "Constraint" + i.ToString();
			dt.Constraints.Remove(namefd);
		}

		// The export settings and the table go into session before the export helper is called.
		Session["ExportFileName"] = "Prerequisites_Check_for_a_Student.csv";
		Session["ExportFileDelimiter"] = ",";
		Session["ExportFileHeaderRowCount"] = "0";
		Session["ExportFileDataTable"] = dt;
		PrireTia.Common.ExportFile_To_Text(); 
	}
	// Student Search Radio Button Changed
	protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		LoadSelect();
	}
	// Find Student Name Change
	protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
	{
		// A new ListItem is added, so the same student can be added more than once.
		ListItem item = new ListItem();
		item.Value = lbox_student_names.SelectedItem.Value;
		item.Text = lbox_student_names.SelectedItem.Text;
		lbox_student_sub.Items.Add(item);
		lbox_student_sub.DataBind();
	}
	// Display Student Name Change
	protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
	{
		ListItem item = new ListItem();

		item.Value = lbox_student_sub.SelectedItem.Value;
		item.Text = lbox_student_sub.SelectedItem.Text;

		// ListItemCollection.Remove matches by equality, and ListItem equality compares Value and
		// Text, so the first entry with both equal is removed.
		lbox_student_sub.Items.Remove(item);
	}
	// Load Select

	protected void LoadSelect()
	{
		// Shows only the input group for the chosen mode. Switching modes clears that mode's text
		// boxes or list and reloads the grade or name lists.
		switch (rbl_select.SelectedValue.ToString())
		{
			case "S":
				ph_sequential.Visible = true;
				txt_student_from.Text = "";
				txt_student_to.Text = "";
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = false;
				pnl_data.Height = new Unit("700px");
				break;
			case "R":
				ph_sequential.Visible = false;
				ph_random.Visible = true;
				lbox_student_sub.Items.Clear();
				LoadStudents();
				ph_grade.Visible = false;
				ph_advisor.Visible = false;
				// The list mode takes more vertical space, so the results panel is made shorter.
				pnl_data.Height = new Unit("400px");
				break;
			case "G":
				ph_sequential.Visible = false;
				ph_random.Visible = false;
				ph_grade.Visible = true;
				ph_advisor.Visible = false;
				LoadGrades();
				pnl_data.Height = new Unit("700px");
				break;
			case "A":
				ph_sequential.Visible = false;
				ph_random.Visible = false;
				ph_grade.Visible = false;
				ph_advisor.Visible = true;
				txt_advisor_from.Text = "";
				txt_advisor_to.Text = "";
				pnl_data.Height = new Unit("700px");
				break;
		}
		update_panel_data.Update();
	}
	// Check Prereqs
	protected DataTable search()
	{
		string tabPrerequisites = SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites");
		string tabStudents = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
		string tabStudents_A = SqlTableDefinitions.GetAYearTablename("Students");
		string tabScheduleGrades_A = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
		string tabCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		Int16 yearSelected = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		DataTable dt2 = new DataTable();
		DataColumn dc2 = new DataColumn();
		dc2 = new DataColumn();
		dc2.DataType = System.Type.GetType("System.Int32");
		// Column names here become the CSV header text.
		dc2.ColumnName = "Stu ID#";
		dt2.Columns.Add(dc2);
		dc2 = new DataColumn();
		dc2.DataType = System.Type.GetType("System.String");
		dc2.ColumnName = "Name";
		dt2.Columns.Add(dc2);
		dc2 = new DataColumn();
		dc2.DataType = System.Type.GetType("System.String");
		dc2.ColumnName = "Grade";
		dt2.Columns.Add(dc2);

		dc2 = new DataColumn();
		dc2.DataType = System.Type.GetType("System.String");
		dc2.ColumnName = "Course Number";
		dt2.Columns.Add(dc2);
		dc2 = new DataColumn();
		dc2.DataType = System.Type.GetType("System.String");
		dc2.ColumnName = "Course Name";
		dt2.Columns.Add(dc2);
		string grade_from = ddl_grade_from.SelectedValue;
		string grade_to = ddl_grade_to.SelectedValue;
		string student_from = txt_student_from.Text;
		string student_to = txt_student_to.Text;
		string advisor_from = txt_advisor_from.Text;
		string advisor_to = txt_advisor_to.Text;
		string itemvalueSb = "";
		string studentlistValues = "";
		if (lbox_student_sub.Items.Count > 0)
		{
			for (int i = 0; i < lbox_student_sub.Items.Count; i++)
			{
				itemvalueSb = SqlNumber(lbox_student_sub.Items[i].Value);
				studentlistValues = studentlistValues + itemvalueSb + ",";
			}
			studentlistValues = studentlistValues.Remove(studentlistValues.Length - 1, 1);
		}

		string sqlSelect = "";
		switch (rbl_select.SelectedValue)
		{
			case "S":
				sqlSelect = "AND s.StudentID BETWEEN " + SqlNumber(student_from) + " AND " + SqlNumber(student_to) + " ";
				break;
			case "R":
				sqlSelect = "AND s.StudentID IN (" + studentlistValues + ") ";
				break;
			case "G":
				sqlSelect = "AND s.Grade BETWEEN " + SqlNumber(grade_from) + " AND " + SqlNumber(grade_to) + " ";
				break;
			case "A":
				sqlSelect = "AND s.Homeroom BETWEEN " + SqlNumber(advisor_from) + " AND " + SqlNumber(advisor_to) + " ";
				break;
		}
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT sg.Courses, sg.Sections, s.StudentID, s.LastName, s.FirstName, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
					", s.Grade, s.StuRefNum, c.CourseName, c.UserCourseID " +
					", p.MasterCourseNumber, p.SubGroup, p.TranscriptYear, p.PreReqCourseNumber, 0 AS pqFound " +
					"FROM " + tabPrerequisites + " p " +
					"JOIN " + tabScheduleGrades_A + " sg ON p.MasterCourseNumber = sg.Courses " +
					"JOIN " + tabStudents_A + " s ON s.StuRefNum = sg.StuRefNum " +
					"LEFT JOIN " + tabCourses + " c ON p.MasterCourseNumber = c.CourseNum " +
					"WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName <> '' AND s.FirstName <> '' " +
					sqlSelect +
					"ORDER BY s.StuRefNum, p.Subgroup, p.MasterCourseNumber;"
					);

		DataTable dt2_semifinal = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT StudentID , StuRefNum, SPACE(50) AS FullName , Grade FROM " + tabStudents_A + " WHERE 1=0;"
					);

		string sqlCourses = "";
		if (yearSelected >= 2021)
		{   // 2021-22
			sqlCourses = "SELECT CourseNum , UserCourseID AS CourseNumDisplay , CourseName , 9999999999 AS StuRefNum " +
						 "FROM " + tabCourses + " WHERE 1=0;";
		}
		else
		{
			sqlCourses = "SELECT SPACE(3) AS CourseNum , CourseNum AS CourseNumDisplay , CourseName , 9999999999 AS StuRefNum " +
						 "FROM " + tabCourses + " WHERE 1=0;";
		}
		DataTable dt3_semifinal = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					sqlCourses
					);

		string transcriptYear = "";
		string prCourse = "";
		string strg = "";
		string mstCourse = "";
		string subGroup = "";
		string userCourseId = "";
		string strgsch = "";
		string mstcoursesch = "";
		string subgrpsch = "";
		foreach (DataRow dr in dt.Rows)
		{
			transcriptYear = dr["TranscriptYear"].ToString();
			prCourse = dr["PreReqCourseNumber"].ToString();
			strg = dr["StuRefNum"].ToString();
			mstCourse = dr["MasterCourseNumber"].ToString();
			subGroup = dr["SubGroup"].ToString();
			if (strg.Equals(strgsch) && mstCourse.Equals(mstcoursesch) && subGroup.Equals(subgrpsch))
			{   // a prerequisite was already found for this student, course and subgroup
				dr["pqFound"] = 1;
				continue;
			}
			DataTable dt4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
					"SELECT * FROM " + tabStudents + " WHERE Year = " + SqlNumber(transcriptYear) + " AND CourseNum = " + SqlNumber(prCourse) + " AND StuRefNum = " + SqlNumber(strg) + ";"
					);
			if (dt4.Rows.Count > 0)
			{
				dr["pqFound"] = 1;
				strgsch = strg;
				mstcoursesch = mstCourse;
				subgrpsch = subGroup;
			}
		}
		bool dtcfrequired = true;
		string lastStudentid = "";
		string lastStudentname = "";
		Int16 lastgrade = 0;
		string lastCoursename = "";
		string lastStrg = "";
		string lastMstCourseNum = "";
		string lastSubGroup = "";
		string lastUserCourseId = "";
		string recordedStrg = "";
		string recordedMstCourseNum = "";
		string addedStudentid = "";
		string addedStudentname = "";
		foreach (DataRow dr2 in dt.Rows)
		{
			strg = dr2["StuRefNum"].ToString();
			mstCourse = dr2["MasterCourseNumber"].ToString();
			subGroup = dr2["SubGroup"].ToString();
			userCourseId = dr2["UserCourseID"].ToString();         // << User Course ID
			if (!(strg.Equals(lastStrg) && mstCourse.Equals(lastMstCourseNum) && subGroup.Equals(lastSubGroup)))
			{
				if (dtcfrequired == false)     // no prerequisite found for the previous course
				{
					if (!lastStrg.Equals(recordedStrg))
					{
						DataRow drnew = dt2_semifinal.NewRow();
						drnew["StudentID"] = lastStudentid;
						drnew["StuRefNum"] = lastStrg;
						drnew["FullName"] = lastStudentname;
						drnew["Grade"] = lastgrade;
						dt2_semifinal.Rows.Add(drnew);
					}
					if (!(lastStrg.Equals(recordedStrg) && lastMstCourseNum.Equals(recordedMstCourseNum)))
					{
						DataRow drnew2 = dt3_semifinal.NewRow();
						if (yearSelected >= 2021)
						{   // 2021-22
							drnew2["CourseNum"] = lastMstCourseNum;
							drnew2["CourseNumDisplay"] = lastUserCourseId;           // New UserCourseID
						}
						else
						{
							drnew2["CourseNum"] = lastMstCourseNum.PadLeft(3, '0');
							drnew2["CourseNumDisplay"] = lastMstCourseNum;
						}
						drnew2["CourseName"] = lastCoursename;
						drnew2["StuRefNum"] = lastStrg;
						dt3_semifinal.Rows.Add(drnew2);
					}
					recordedMstCourseNum = lastMstCourseNum;
					recordedStrg = lastStrg;
				}
				dtcfrequired = false;
			}

			if (Convert.ToInt16(dr2["pqFound"].ToString()) > 0)
			{
				dtcfrequired = true;
			}

			lastStrg = strg;
			lastMstCourseNum = mstCourse;
			lastSubGroup = subGroup;
			lastUserCourseId = userCourseId;
			lastStudentid = dr2["StudentID"].ToString();
			lastgrade = Convert.ToInt16(dr2["Grade"].ToString());
			lastStudentname = dr2["FullName"].ToString();
			lastCoursename = dr2["CourseName"].ToString();
			// A candidate flat row is built from every prerequisite row; before 2021 the course
			// number is the raw master course number.
			DataRow dr_a = dt2.NewRow();
			dr_a[0] = lastStudentid;
			dr_a[1] = lastStudentname;
			dr_a[2] = lastgrade;
			if (yearSelected >= 2021)
			{   // 2021-22
				dr_a[3] = userCourseId;
			}
			else
			{
				dr_a[3] = lastMstCourseNum;                // 2020-21 - Remove extra leading zeros
			}
			dr_a[4] = lastCoursename;
			// A row is added only when both the name and the ID differ from the last added row.
			// Each consecutive run of one student therefore gives one row carrying that run's
			// first course, whatever its pqFound value.
			if (addedStudentname != lastStudentname && addedStudentid != lastStudentid)
			{
				dt2.Rows.Add(dr_a);
				addedStudentname = lastStudentname;
				addedStudentid = lastStudentid;
			}

		}
		// Sorting through a view and ToTable returns a new table ordered by Name.
		DataView dv = dt2.AsDataView();
		dv.Sort = "Name";
		dt2 = dv.ToTable();
		return dt2;
	}
	// Repeater Item Bound
	protected void rpt_students_ItemDataBound(Object sender, RepeaterItemEventArgs e)
	{
		if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
		{
			// Gets the child rows through the relation named StuRefNum and binds them to the
			// nested rpt_courses repeater of this item.
			DataTable dt = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum").ToTable();
			((Repeater)e.Item.FindControl("rpt_courses")).DataSource = dt;
			((Repeater)e.Item.FindControl("rpt_courses")).DataBind();
		}
	}
	// Report Date
	protected string ReportDate()
	{
		// Server date in the short format of the current culture.
		return DateTime.Now.ToShortDateString();
	}

	// Grad Year
	protected string GradYear(Object grd)
	{
		int g = 0;
		if (grd != null)
		{
			g = Convert.ToInt16(grd.ToString());
		}
		// School-year end plus grade minus 12. With session year 2023 the end year is 2024, so
		// grade 12 gives 2024. A null grade counts as 0; a non-numeric grade throws.
		return (Convert.ToInt16(school_year_end) + g - 12).ToString();
	}

}
