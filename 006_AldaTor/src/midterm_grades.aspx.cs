/*
 * Drives a page where a teacher enters midterm grades and comments for one course section at a
 * time and can send all midterm grades to the office. On the first request Page_Load checks
 * substitute access and fills ddl_courses, then calls LoadStudentGrades followed by LoadGradeRows;
 * each later course change or save repeats that same pair. LoadStudentGrades stores the course,
 * section and term code in hidden fields and shows at most one grade column for the term code.
 * SaveGrades relies on both: it reads the hidden fields for its WHERE clauses and writes only the
 * grade field whose column is visible. When Session["OfficeUserID"] is nonzero, the page is made
 * read-only through DisableControls.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Web.Services;
using Telerik.Web.UI;
using AjaxControlToolkit;

public partial class midterm_grades : System.Web.UI.Page
{
	/// <summary>
	/// All setup runs only on the first request. Postbacks keep the bound grid and dropdown state
	/// in view state and are handled by the event handlers below.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			// Convert.ToInt32 and Convert.ToBoolean turn a missing session entry into 0 and false.
			// A request without SubstituteNumber therefore passes as a regular teacher, while a
			// substitute without IsSubstituteGradebookAccess is sent away.
			if ((Convert.ToInt32((Session["SubstituteNumber"])) > 0))
			{
				//substitute - make sure has gradebook access permissions!
				if (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
				{
					// Response.Redirect with one argument ends the response, so nothing below runs
					// for a substitute without gradebook access.
					HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
				}
			}

			//load available teacher's courseNumber - sections
			LoadTeacherCourseSections();
			//no courses loaded - don't display courses
			if (ddl_courses.Items.Count < 1)
			{
				// Returning here is required: LoadStudentGrades parses ddl_courses.SelectedValue,
				// which is empty when the list has no items, and that parse would throw.
				pnl_courses_loaded_NOT.Visible = true;
				pnl_courses_loaded.Visible = false;
				ph_teacher_to_office.Visible = false;
				return;
			}
			else
			{
				pnl_courses_loaded_NOT.Visible = false;
				pnl_courses_loaded.Visible = true;
			}
			//load default courseNumber - section
			LoadStudentGrades();
			//load gradevalues and system comments for all gv rows
			LoadGradeRows();
			//save current course
			hdn_course_Orig.Value = ddl_courses.SelectedValue;

			// The send-to-office link is shown only while DisplayTeacherToOfficeLink returns true
			// for "GradesMidterm". Its caption includes the description returned by
			// GetGradeAcceptanceGrades.
			bool b_Display = DorneNia.Grades.DisplayTeacherToOfficeLink("GradesMidterm");
			if (b_Display == true)
			{
				ph_teacher_to_office.Visible = true;
				string s_QuarterDescription = AldaTor.Gradebook.GetGradeAcceptanceGrades();
				lb_teacher_to_office.Text = "Send Midterm Grades: " + s_QuarterDescription + " <br> for All Courses to Office.";
			}
			else
			{
				ph_teacher_to_office.Visible = false;
			}
			//update links
			update_panel_links.Update();

			//if office-view-teacher - disable - teacher is current selection - view purposes only!
			if (Convert.ToInt32((Session["OfficeUserID"])) != 0)
			{
				// An office user viewing this page can see the grades but cannot save, edit the
				// grid or send grades.
				DisableControls();
			}
		}
	}
	/// <summary>
	/// Disables saving, the whole grid (and with it every row's dropdowns and checkboxes) and the
	/// send link. Update refreshes the main panel so a partial postback shows the disabled state.
	/// </summary>
	protected void DisableControls()
	{
		btn_save.Enabled = false;
		gv_main.Enabled = false;
	    lb_teacher_to_office.Enabled = false;
		update_panel_main.Update();
	}
	/// <summary>
	/// Fills ddl_courses with the current teacher's sections for the session's DefaultTermCode,
	/// asking for co-teacher sections and not for dropped ones. Each item's value is the
	/// CourseNumberSection string that LoadStudentGrades later parses into course, section and term
	/// code.
	/// </summary>
	protected void LoadTeacherCourseSections()
	{
		//get teachernumber
		int i_TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
		bool b_IncludeDropped = false;
		bool b_GetCoTeachers = true;
		int i_TermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
		//teacher co-teachers
		DataTable dt_TeacherCourseSections2 = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(i_TeacherNumber, b_GetCoTeachers, i_TermCode, b_IncludeDropped, 0);
		// AcceptChanges before the loop puts every row in the Unchanged state, so Delete only
		// marks a row as deleted and leaves it in Rows. The index i therefore keeps pointing at
		// the same rows while the loop runs, and the second AcceptChanges removes all marked rows
		// at once. A row still in the Added state would be removed immediately by Delete, shifting
		// later rows down so the loop would skip one.
		dt_TeacherCourseSections2.AcceptChanges();
		for (int i = 0; i < dt_TeacherCourseSections2.Rows.Count; i++)
		{
			int i_TeacherNum = Convert.ToInt32(dt_TeacherCourseSections2.Rows[i]["TeacherNumber"]);
			int i_Teacher2GradebookAccess = Convert.ToInt32(dt_TeacherCourseSections2.Rows[i]["Teacher2GradebookAccess"]);
			// A row is removed only when its TeacherNumber differs from the current teacher and
			// its Teacher2GradebookAccess is 1. Rows whose TeacherNumber equals the current
			// teacher are always kept.
			if (i_TeacherNumber != i_TeacherNum)
			{
				//numbers are distinct - courseNumber section belongs to secondary teacher
				if (i_Teacher2GradebookAccess == 1)
				{
					//access uses primary teacher's gradebook - no teacher2 gradebook initialized
					//no need to see this courseNumber section
					dt_TeacherCourseSections2.Rows[i].Delete();
				}
			}
		}

		//commit deleted rows
		dt_TeacherCourseSections2.AcceptChanges();
		// The dropdown shows CourseSectionName and stores CourseNumberSection. If no rows remain,
		// Items is empty and Page_Load shows the no-courses panel.
		ddl_courses.DataSource = dt_TeacherCourseSections2;
		ddl_courses.DataValueField = "CourseNumberSection";
		ddl_courses.DataTextField = "CourseSectionName";
		ddl_courses.DataBind();
	}
	/// <summary>
	/// Loads the students still in the selected section, shows the grade column for its term code
	/// and binds the grid. It must run before LoadGradeRows, which fills the controls of the rows
	/// this bind creates, and before SaveGrades, which depends on the hidden fields and the visible
	/// column set here.
	/// </summary>
	protected void LoadStudentGrades()
	{
		// Table names come from the SqlTableDefinitions helpers and are spliced directly into the
		// query text below.
		string s_StudentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
		string s_GradesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
		string s_CoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string s_ClassesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string s_GradebookCoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

		//get courseNumber - section value
		string s_CourseSection = ddl_courses.SelectedValue;
		//set course - section
		hdn_course_Orig.Value = s_CourseSection;
		//format: course number, "X", section id, "Y", term code

		int i_LenOfStr = s_CourseSection.IndexOf("X");
		// Worked example: for "101X3Y2", IndexOf("X") is 3 and IndexOf("Y") is 5. The course is
		// Substring(0, 3) = 101, the section is Substring(4, 5 - 4) = 3, and the term code is
		// Substring(6, 7 - 6) = 2. The parse expects X before Y; if either marker is missing,
		// IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
		int i_StartOfSection = i_LenOfStr + 1;
		int i_LenOfSecStr = s_CourseSection.IndexOf("Y");
		int i_StartOfTermCode = i_LenOfSecStr + 1;
		int i_TotalLen = s_CourseSection.Length;


		int i_CourseNumber = Convert.ToInt32(s_CourseSection.Substring(0, i_LenOfStr));
		int i_SectionID = Convert.ToInt32(s_CourseSection.Substring(i_StartOfSection, i_LenOfSecStr - i_StartOfSection));
		int i_TermCode = Convert.ToInt32(s_CourseSection.Substring(i_StartOfTermCode, i_TotalLen - i_StartOfTermCode));
		// The teacher number for the query comes from the section itself, not from the logged-in
		// teacher. A co-teacher whose section was kept in ddl_courses therefore sees the
		// Gradebook_Courses rows whose TeacherNumber is the section's teacher.
		int i_TeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(i_CourseNumber, i_SectionID);
		// These hidden fields carry the parsed values across postbacks, and SaveGrades reads
		// course and section from them for every UPDATE.
		hdn_course_number.Value = i_CourseNumber.ToString();
		hdn_course_section_id.Value = i_SectionID.ToString();
		hdn_grade_term_code.Value = i_TermCode.ToString();

		// Returns one row per student with IsStudentStillInClass = 1, carrying each listed midterm
		// grade, its lock flag and the midterm comment. Rows are sorted by ClassSortOrder, then by
		// last name with apostrophes removed, then by first and middle name. GradingSchemeID is
		// reported as 0 when the course has none.
		DataTable dt_Gradebook_GradesGV = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
			"SELECT DISTINCT "
			+ "s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
			+ ", sg.GradesID , sg.ExamGradeMidterm , sg.YearGradeMidterm , sg.Qtr1GradeMidterm , sg.Qtr2GradeMidterm , sg.Qtr3GradeMidterm "
			+ ", sg.Qtr4GradeMidterm , sg.Sem1GradeMidterm , sg.Sem2GradeMidterm , sg.Tri1GradeMidterm , sg.Tri2GradeMidterm , sg.Tri3GradeMidterm , sg.Hex1GradeMidterm "
			+ ", sg.Hex2GradeMidterm , sg.Hex3GradeMidterm , sg.Hex4GradeMidterm , sg.Hex5GradeMidterm , sg.Hex6GradeMidterm , sg.SummerGradeMidterm , sg.IsLockedExamGradeMidterm "
			+ ", sg.IsLockedYearGradeMidterm , sg.IsLockedQtr1GradeMidterm , sg.IsLockedQtr2GradeMidterm , sg.IsLockedQtr3GradeMidterm "
			+ ", sg.IsLockedQtr4GradeMidterm , sg.IsLockedSem1GradeMidterm , sg.IsLockedSem2GradeMidterm , sg.IsLockedTri1GradeMidterm , sg.IsLockedTri2GradeMidterm "
			+ ", sg.IsLockedTri3GradeMidterm , sg.IsLockedHex1GradeMidterm , sg.IsLockedHex2GradeMidterm , sg.IsLockedHex3GradeMidterm , sg.IsLockedHex4GradeMidterm "
			+ ", sg.IsLockedHex5GradeMidterm , sg.IsLockedHex6GradeMidterm , sg.IsLockedSummerGradeMidterm , sg.CommentMidterm "
			+ ", sg.IsStudentStillInClass , sg.TeacherDefinedStudentID , sg.ClassSortOrder "
			+ ", c.CourseNum , c.IsTermExam , c.CourseTermType "
			+ ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID "
			+ ", cs.TermCode "
			+ "FROM "
			+ s_StudentsTableName + " s JOIN "
			+ s_GradesTableName + " sg ON s.StuRefNum = sg.StuRefNum JOIN "
			+ s_ClassesTableName + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN "
			+ s_CoursesTableName + " c ON c.CourseNum = cs.CourseNum JOIN "
			+ s_GradebookCoursesTableName + " gc ON gc.CourseNumber = sg.CourseNumber AND gc.SectionID = sg.SectionID "
			+ "WHERE gc.CourseNumber = "
			+ i_CourseNumber
			+ " AND gc.TeacherNumber = "
			+ i_TeacherNumber
			+ " AND gc.SectionID = "
			+ i_SectionID
			+ " AND sg.IsStudentStillInClass = 1"
			+ " ORDER BY sg.ClassSortOrder, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;"
			);
		//hide all grade columns - then show the one for the term code
		gv_main.Columns[1].Visible = false;
		// Grade columns 1 to 18 are hidden first so that at most one is shown afterwards; column 0
		// is left as it is. Because SaveGrades writes a grade field only when its column is
		// visible, this reset also keeps a column shown for a previously viewed course from being
		// saved into the current one.
		gv_main.Columns[2].Visible = false;
		gv_main.Columns[3].Visible = false;
		gv_main.Columns[4].Visible = false;
		gv_main.Columns[5].Visible = false;
		gv_main.Columns[6].Visible = false;
		gv_main.Columns[7].Visible = false;
		gv_main.Columns[8].Visible = false;
		gv_main.Columns[9].Visible = false;
		gv_main.Columns[10].Visible = false;
		gv_main.Columns[11].Visible = false;
		gv_main.Columns[12].Visible = false;
		gv_main.Columns[13].Visible = false;
		gv_main.Columns[14].Visible = false;
		gv_main.Columns[15].Visible = false;
		gv_main.Columns[16].Visible = false;
		gv_main.Columns[17].Visible = false;
		gv_main.Columns[18].Visible = false;
		
		// With no students, no grade column is shown and the grid binds an empty table.
		if (dt_Gradebook_GradesGV.Rows.Count > 0)
		{

			// Each term code selects one column, and SaveGrades maps that column back to a field.
			// For example, term code 6 shows column 10, whose ddl_qtr3_grade is saved as
			// Qtr3GradeMidterm. The mapping is not in column order: 1, 2, 10 and 11 are quarters 1
			// to 4; 7 and 15 are the semesters; 5, 9 and 14 are the trimesters; 3, 4, 6, 8, 12 and
			// 13 are hex 1 to 6; 16 is the exam, 17 the year grade and 18 summer.
			switch (i_TermCode)
			{
				// Term codes 1 and 17 both show the year grade column 17.
				case 1:
					{
						gv_main.Columns[17].Visible = true;
						break;
					}
				case 2:
					{
						//days 1-9
						gv_main.Columns[7].Visible = true;
						break;
					}
				case 3:
					{
						//days 10-18
						gv_main.Columns[15].Visible = true;
						break;
					}
				case 4:
					{
						//day 1-4
						gv_main.Columns[1].Visible = true;
						break;
					}
				case 5:
					{
						//day 5-9
						gv_main.Columns[2].Visible = true;
						break;
					}
				case 6:
					{
						//day 10-14
						gv_main.Columns[10].Visible = true;
						break;
					}
				case 7:
					{
						//day 15-18
						gv_main.Columns[11].Visible = true;
						break;
					}
				case 8:
					{
						//day 1-6
						gv_main.Columns[5].Visible = true;
						break;
					}
				case 9:
					{
						//day 7-12
						gv_main.Columns[9].Visible = true;
						break;
					}
				case 10:
					{
						//day 13-18
						gv_main.Columns[14].Visible = true;
						break;
					}
				case 11:
					{
						//day 1-3
						gv_main.Columns[3].Visible = true;
						break;
					}
				case 12:
					{
						//day 4-6
						gv_main.Columns[4].Visible = true;
						break;
					}
				case 13:
					{
						//day 7-9
						gv_main.Columns[6].Visible = true;
						break;
					}
				case 14:
					{
						//day 10-12
						gv_main.Columns[8].Visible = true;
						break;
					}
				case 15:
					{
						//day 13-15
						gv_main.Columns[12].Visible = true;
						break;
					}
				case 16:
					{
						//day 16-18
						gv_main.Columns[13].Visible = true;
						break;
					}
				case 17:
					{
						gv_main.Columns[17].Visible = true;
						break;
					}
				// Every term code from 18 through 34 shows the exam grade column 16.
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
				case 34:
					{
						gv_main.Columns[16].Visible = true;
						break;
					}
				// Term code 35 shows the summer grade column 18.
				case 35:
					{
						gv_main.Columns[18].Visible = true;
						break;
					}
				// Any other term code leaves all grade columns hidden, so SaveGrades writes only
				// the comment for each row.
				default:
					{
						break;
					}
			}
		}
		
		// DataBind recreates the grid rows, and their dropdowns stay empty until LoadGradeRows
		// fills them. Update refreshes the panel on partial postbacks.
		gv_main.DataSource = dt_Gradebook_GradesGV;
		gv_main.DataBind();
		update_panel_main.Update();
	}
	/// <summary>
	/// Fills every grid row's eighteen grade dropdowns and its comment dropdown, sets each to the
	/// stored value, and pairs each grade dropdown with its lock checkbox on the client. The grade
	/// values and system comments are read once and shared as the data source of every dropdown. It
	/// reads the hidden text boxes filled by the grid bind, so it must follow LoadStudentGrades.
	/// All eighteen pairs are filled even when only one column is visible.
	/// </summary>
	protected void LoadGradeRows()
	{
		//get gradeValues
		DataTable dt_GradeValues = AldaTor.Gradebook.LoadGradeValues();
		//get system comments
		DataTable dt_SystemComments = AldaTor.Gradebook.LoadSystemComments();

		//single database call for gradevalues and systemcomments
		for (int i = 0; i < gv_main.Rows.Count; i++)
		{
			//exam grades
			DropDownList ddlExamGrade = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade");
			// Each grade dropdown lists GradeName with GradeNumber as its value. SaveGrades later
			// converts the selected value with Convert.ToInt32, so GradeNumber values need to be
			// integers.
			ddlExamGrade.DataSource = dt_GradeValues;
			ddlExamGrade.DataTextField = "GradeName";
			ddlExamGrade.DataValueField = "GradeNumber";
			ddlExamGrade.DataBind();

			TextBox txtExamGrade = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade");
			// The stored grade arrives in the hidden txt_exam_grade box. It must match a
			// GradeNumber in the list, because setting SelectedValue on a filled DropDownList to a
			// value it lacks throws ArgumentOutOfRangeException.
			ddlExamGrade.SelectedValue = txtExamGrade.Text;
			TextBox txtExamGradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_locked");
			CheckBox cbExamGradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_locked");
			// The lock text must parse as a Boolean such as "True" or "False"; an empty string
			// makes Convert.ToBoolean throw FormatException.
			cbExamGradeLocked.Checked = Convert.ToBoolean(txtExamGradeLocked.Text);
			// Both client handlers receive the client IDs of the dropdown and of its own lock
			// checkbox, which ties each grade to its lock on the page. The same binding, selection
			// and pairing is repeated for each remaining grade below.
			ddlExamGrade.Attributes.Add("onchange", "return DDLChange('" + ddlExamGrade.ClientID + "' , '" + cbExamGradeLocked.ClientID + "');");
			cbExamGradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbExamGradeLocked.ClientID + "' , '" + ddlExamGrade.ClientID + "');");

			//year grade
			DropDownList ddlYearGrade = (DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade");
			ddlYearGrade.DataSource = dt_GradeValues;
			ddlYearGrade.DataTextField = "GradeName";
			ddlYearGrade.DataValueField = "GradeNumber";
			ddlYearGrade.DataBind();

			TextBox txtYearGrade = (TextBox)gv_main.Rows[i].FindControl("txt_year_grade");
			ddlYearGrade.SelectedValue = txtYearGrade.Text;
			TextBox txtYearGradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_year_grade_locked");
			CheckBox cbYearGradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked");
			cbYearGradeLocked.Checked = Convert.ToBoolean(txtYearGradeLocked.Text);
			ddlYearGrade.Attributes.Add("onchange", "return DDLChange('" + ddlYearGrade.ClientID + "' , '" + cbYearGradeLocked.ClientID + "');");
			cbYearGradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbYearGradeLocked.ClientID + "' , '" + ddlYearGrade.ClientID + "');");

			//qtr1 grade
			DropDownList ddlQtr1Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade");
			ddlQtr1Grade.DataSource = dt_GradeValues;
			ddlQtr1Grade.DataTextField = "GradeName";
			ddlQtr1Grade.DataValueField = "GradeNumber";
			ddlQtr1Grade.DataBind();

			TextBox txtQtr1Grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade");
			ddlQtr1Grade.SelectedValue = txtQtr1Grade.Text;
			TextBox txtQtr1GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade_locked");
			CheckBox cbQtr1GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked");
			cbQtr1GradeLocked.Checked = Convert.ToBoolean(txtQtr1GradeLocked.Text);
			ddlQtr1Grade.Attributes.Add("onchange", "return DDLChange('" + ddlQtr1Grade.ClientID + "' , '" + cbQtr1GradeLocked.ClientID + "');");
			cbQtr1GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbQtr1GradeLocked.ClientID + "' , '" + ddlQtr1Grade.ClientID + "');");

			//qtr2 grade
			DropDownList ddlQtr2Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade");
			ddlQtr2Grade.DataSource = dt_GradeValues;
			ddlQtr2Grade.DataTextField = "GradeName";
			ddlQtr2Grade.DataValueField = "GradeNumber";
			ddlQtr2Grade.DataBind();

			TextBox txtQtr2Grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade");
			ddlQtr2Grade.SelectedValue = txtQtr2Grade.Text;
			TextBox txtQtr2GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade_locked");
			CheckBox cbQtr2GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked");
			cbQtr2GradeLocked.Checked = Convert.ToBoolean(txtQtr2GradeLocked.Text);
			ddlQtr2Grade.Attributes.Add("onchange", "return DDLChange('" + ddlQtr2Grade.ClientID + "' , '" + cbQtr2GradeLocked.ClientID + "');");
			cbQtr2GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbQtr2GradeLocked.ClientID + "' , '" + ddlQtr2Grade.ClientID + "');");

			//qtr3 grade
			DropDownList ddlQtr3Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade");
			ddlQtr3Grade.DataSource = dt_GradeValues;
			ddlQtr3Grade.DataTextField = "GradeName";
			ddlQtr3Grade.DataValueField = "GradeNumber";
			ddlQtr3Grade.DataBind();

			TextBox txtQtr3Grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade");
			ddlQtr3Grade.SelectedValue = txtQtr3Grade.Text;
			TextBox txtQtr3GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade_locked");
			CheckBox cbQtr3GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked");
			cbQtr3GradeLocked.Checked = Convert.ToBoolean(txtQtr3GradeLocked.Text);
			ddlQtr3Grade.Attributes.Add("onchange", "return DDLChange('" + ddlQtr3Grade.ClientID + "' , '" + cbQtr3GradeLocked.ClientID + "');");
			cbQtr3GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbQtr3GradeLocked.ClientID + "' , '" + ddlQtr3Grade.ClientID + "');");

			//qtr4 grade
			DropDownList ddlQtr4Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade");
			ddlQtr4Grade.DataSource = dt_GradeValues;
			ddlQtr4Grade.DataTextField = "GradeName";
			ddlQtr4Grade.DataValueField = "GradeNumber";
			ddlQtr4Grade.DataBind();

			TextBox txtQtr4Grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade");
			ddlQtr4Grade.SelectedValue = txtQtr4Grade.Text;
			TextBox txtQtr4GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade_locked");
			CheckBox cbQtr4GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked");
			cbQtr4GradeLocked.Checked = Convert.ToBoolean(txtQtr4GradeLocked.Text);
			ddlQtr4Grade.Attributes.Add("onchange", "return DDLChange('" + ddlQtr4Grade.ClientID + "' , '" + cbQtr4GradeLocked.ClientID + "');");
			cbQtr4GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbQtr4GradeLocked.ClientID + "' , '" + ddlQtr4Grade.ClientID + "');");

			//sem1 grade
			DropDownList ddlSem1Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade");
			ddlSem1Grade.DataSource = dt_GradeValues;
			ddlSem1Grade.DataTextField = "GradeName";
			ddlSem1Grade.DataValueField = "GradeNumber";
			ddlSem1Grade.DataBind();

			TextBox txtSem1Grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade");
			ddlSem1Grade.SelectedValue = txtSem1Grade.Text;
			TextBox txtSem1GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade_locked");
			CheckBox cbSem1GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked");
			cbSem1GradeLocked.Checked = Convert.ToBoolean(txtSem1GradeLocked.Text);
			ddlSem1Grade.Attributes.Add("onchange", "return DDLChange('" + ddlSem1Grade.ClientID + "' , '" + cbSem1GradeLocked.ClientID + "');");
			cbSem1GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbSem1GradeLocked.ClientID + "' , '" + ddlSem1Grade.ClientID + "');");

			//sem2 grade
			DropDownList ddlSem2Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade");
			ddlSem2Grade.DataSource = dt_GradeValues;
			ddlSem2Grade.DataTextField = "GradeName";
			ddlSem2Grade.DataValueField = "GradeNumber";
			ddlSem2Grade.DataBind();

			TextBox txtSem2Grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade");
			ddlSem2Grade.SelectedValue = txtSem2Grade.Text;
			TextBox txtSem2GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade_locked");
			CheckBox cbSem2GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked");
			cbSem2GradeLocked.Checked = Convert.ToBoolean(txtSem2GradeLocked.Text);
			ddlSem2Grade.Attributes.Add("onchange", "return DDLChange('" + ddlSem2Grade.ClientID + "' , '" + cbSem2GradeLocked.ClientID + "');");
			cbSem2GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbSem2GradeLocked.ClientID + "' , '" + ddlSem2Grade.ClientID + "');");

			//tri1 grade
			DropDownList ddlTri1Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade");
			ddlTri1Grade.DataSource = dt_GradeValues;
			ddlTri1Grade.DataTextField = "GradeName";
			ddlTri1Grade.DataValueField = "GradeNumber";
			ddlTri1Grade.DataBind();

			TextBox txtTri1Grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade");
			ddlTri1Grade.SelectedValue = txtTri1Grade.Text;
			TextBox txtTri1GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade_locked");
			CheckBox cbTri1GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked");
			cbTri1GradeLocked.Checked = Convert.ToBoolean(txtTri1GradeLocked.Text);
			ddlTri1Grade.Attributes.Add("onchange", "return DDLChange('" + ddlTri1Grade.ClientID + "' , '" + cbTri1GradeLocked.ClientID + "');");
			cbTri1GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbTri1GradeLocked.ClientID + "' , '" + ddlTri1Grade.ClientID + "');");

			//tri2 grade
			DropDownList ddlTri2Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade");
			ddlTri2Grade.DataSource = dt_GradeValues;
			ddlTri2Grade.DataTextField = "GradeName";
			ddlTri2Grade.DataValueField = "GradeNumber";
			ddlTri2Grade.DataBind();

			TextBox txtTri2Grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade");
			ddlTri2Grade.SelectedValue = txtTri2Grade.Text;
			TextBox txtTri2GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade_locked");
			CheckBox cbTri2GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked");
			cbTri2GradeLocked.Checked = Convert.ToBoolean(txtTri2GradeLocked.Text);
			ddlTri2Grade.Attributes.Add("onchange", "return DDLChange('" + ddlTri2Grade.ClientID + "' , '" + cbTri2GradeLocked.ClientID + "');");
			cbTri2GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbTri2GradeLocked.ClientID + "' , '" + ddlTri2Grade.ClientID + "');");

			//tri3 grade
			DropDownList ddlTri3Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade");
			ddlTri3Grade.DataSource = dt_GradeValues;
			ddlTri3Grade.DataTextField = "GradeName";
			ddlTri3Grade.DataValueField = "GradeNumber";
			ddlTri3Grade.DataBind();

			TextBox txtTri3Grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade");
			ddlTri3Grade.SelectedValue = txtTri3Grade.Text;
			TextBox txtTri3GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade_locked");
			CheckBox cbTri3GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked");
			cbTri3GradeLocked.Checked = Convert.ToBoolean(txtTri3GradeLocked.Text);
			ddlTri3Grade.Attributes.Add("onchange", "return DDLChange('" + ddlTri3Grade.ClientID + "' , '" + cbTri3GradeLocked.ClientID + "');");
			cbTri3GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbTri3GradeLocked.ClientID + "' , '" + ddlTri3Grade.ClientID + "');");

			//hex1 grade
			DropDownList ddlHex1Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade");
			ddlHex1Grade.DataSource = dt_GradeValues;
			ddlHex1Grade.DataTextField = "GradeName";
			ddlHex1Grade.DataValueField = "GradeNumber";
			ddlHex1Grade.DataBind();

			TextBox txtHex1Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade");
			ddlHex1Grade.SelectedValue = txtHex1Grade.Text;
			TextBox txtHex1GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade_locked");
			CheckBox cbHex1GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked");
			cbHex1GradeLocked.Checked = Convert.ToBoolean(txtHex1GradeLocked.Text);
			ddlHex1Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex1Grade.ClientID + "' , '" + cbHex1GradeLocked.ClientID + "');");
			cbHex1GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex1GradeLocked.ClientID + "' , '" + ddlHex1Grade.ClientID + "');");

			//hex2 grade
			DropDownList ddlHex2Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade");
			ddlHex2Grade.DataSource = dt_GradeValues;
			ddlHex2Grade.DataTextField = "GradeName";
			ddlHex2Grade.DataValueField = "GradeNumber";
			ddlHex2Grade.DataBind();

			TextBox txtHex2Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade");
			ddlHex2Grade.SelectedValue = txtHex2Grade.Text;
			TextBox txtHex2GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade_locked");
			CheckBox cbHex2GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked");
			cbHex2GradeLocked.Checked = Convert.ToBoolean(txtHex2GradeLocked.Text);
			ddlHex2Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex2Grade.ClientID + "' , '" + cbHex2GradeLocked.ClientID + "');");
			cbHex2GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex2GradeLocked.ClientID + "' , '" + ddlHex2Grade.ClientID + "');");

			//hex3 grade
			DropDownList ddlHex3Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade");
			ddlHex3Grade.DataSource = dt_GradeValues;
			ddlHex3Grade.DataTextField = "GradeName";
			ddlHex3Grade.DataValueField = "GradeNumber";
			ddlHex3Grade.DataBind();

			TextBox txtHex3Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade");
			ddlHex3Grade.SelectedValue = txtHex3Grade.Text;
			TextBox txtHex3GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade_locked");
			CheckBox cbHex3GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked");
			cbHex3GradeLocked.Checked = Convert.ToBoolean(txtHex3GradeLocked.Text);
			ddlHex3Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex3Grade.ClientID + "' , '" + cbHex3GradeLocked.ClientID + "');");
			cbHex3GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex3GradeLocked.ClientID + "' , '" + ddlHex3Grade.ClientID + "');");

			//hex4 grade
			DropDownList ddlHex4Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade");
			ddlHex4Grade.DataSource = dt_GradeValues;
			ddlHex4Grade.DataTextField = "GradeName";
			ddlHex4Grade.DataValueField = "GradeNumber";
			ddlHex4Grade.DataBind();

			TextBox txtHex4Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade");
			ddlHex4Grade.SelectedValue = txtHex4Grade.Text;
			TextBox txtHex4GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade_locked");
			CheckBox cbHex4GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked");
			cbHex4GradeLocked.Checked = Convert.ToBoolean(txtHex4GradeLocked.Text);
			ddlHex4Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex4Grade.ClientID + "' , '" + cbHex4GradeLocked.ClientID + "');");
			cbHex4GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex4GradeLocked.ClientID + "' , '" + ddlHex4Grade.ClientID + "');");

			//hex5 grade
			DropDownList ddlHex5Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade");
			ddlHex5Grade.DataSource = dt_GradeValues;
			ddlHex5Grade.DataTextField = "GradeName";
			ddlHex5Grade.DataValueField = "GradeNumber";
			ddlHex5Grade.DataBind();

			TextBox txtHex5Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade");
			ddlHex5Grade.SelectedValue = txtHex5Grade.Text;
			TextBox txtHex5GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade_locked");
			CheckBox cbHex5GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked");
			cbHex5GradeLocked.Checked = Convert.ToBoolean(txtHex5GradeLocked.Text);
			ddlHex5Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex5Grade.ClientID + "' , '" + cbHex5GradeLocked.ClientID + "');");
			cbHex5GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex5GradeLocked.ClientID + "' , '" + ddlHex5Grade.ClientID + "');");

			//hex6 grade
			DropDownList ddlHex6Grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade");
			ddlHex6Grade.DataSource = dt_GradeValues;
			ddlHex6Grade.DataTextField = "GradeName";
			ddlHex6Grade.DataValueField = "GradeNumber";
			ddlHex6Grade.DataBind();

			TextBox txtHex6Grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade");
			ddlHex6Grade.SelectedValue = txtHex6Grade.Text;
			TextBox txtHex6GradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade_locked");
			CheckBox cbHex6GradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked");
			cbHex6GradeLocked.Checked = Convert.ToBoolean(txtHex6GradeLocked.Text);
			ddlHex6Grade.Attributes.Add("onchange", "return DDLChange('" + ddlHex6Grade.ClientID + "' , '" + cbHex6GradeLocked.ClientID + "');");
			cbHex6GradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbHex6GradeLocked.ClientID + "' , '" + ddlHex6Grade.ClientID + "');");

			//summer grade
			DropDownList ddlSummerGrade = (DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade");
			ddlSummerGrade.DataSource = dt_GradeValues;
			ddlSummerGrade.DataTextField = "GradeName";
			ddlSummerGrade.DataValueField = "GradeNumber";
			ddlSummerGrade.DataBind();

			TextBox txtSummerGrade = (TextBox)gv_main.Rows[i].FindControl("txt_summer_grade");
			ddlSummerGrade.SelectedValue = txtSummerGrade.Text;
			TextBox txtSummerGradeLocked = (TextBox)gv_main.Rows[i].FindControl("txt_summer_grade_locked");
			CheckBox cbSummerGradeLocked = (CheckBox)gv_main.Rows[i].FindControl("cb_summer_grade_locked");
			cbSummerGradeLocked.Checked = Convert.ToBoolean(txtSummerGradeLocked.Text);
			ddlSummerGrade.Attributes.Add("onchange", "return DDLChange('" + ddlSummerGrade.ClientID + "' , '" + cbSummerGradeLocked.ClientID + "');");
			cbSummerGradeLocked.Attributes.Add("onclick", "CheckBoxChange('" + cbSummerGradeLocked.ClientID + "' , '" + ddlSummerGrade.ClientID + "');");



			//comments
			DropDownList ddl_comment = (DropDownList)gv_main.Rows[i].FindControl("ddl_comment");
			// The comment dropdown lists system comments by CommentNumber. SaveGrades writes its
			// selected value to CommentMidterm for every row, whichever grade column is visible.
			ddl_comment.DataSource = dt_SystemComments;
			ddl_comment.DataTextField = "Comment";
			ddl_comment.DataValueField = "CommentNumber";
			ddl_comment.DataBind();
			// The blank item is inserted after DataBind so it sits first, ahead of the bound
			// comments. It gives value "0" a matching item, so a row whose txt_comment holds 0 can
			// be selected and saved back as 0.
			ddl_comment.Items.Insert(0, new ListItem("", "0"));
			TextBox txt_comment = (TextBox)gv_main.Rows[i].FindControl("txt_comment");
			ddl_comment.SelectedValue = txt_comment.Text;

		}
	}
	/// <summary>
	/// Switching courses rebuilds the grid for the new selection. Grade edits made before switching
	/// are not written, because SaveGrades is not called here.
	/// </summary>
	protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
	{
		//variables that correspond to loaded and viewing grades.
		//do not change!
		LoadStudentGrades();
		// LoadGradeRows must follow LoadStudentGrades because it fills the controls of the freshly
		// bound rows.
		LoadGradeRows();
		hdn_course_Orig.Value = ddl_courses.SelectedValue;
		update_panel_main.Update();

		//if office-view-teacher - disable - teacher is current selection - view purposes only!
		if (Convert.ToInt32((Session["OfficeUserID"])) != 0)
		{
			// The read-only state is reapplied after the rebind for office users.
			DisableControls();
		}
	}

	/// <summary>
	/// Saves before reloading. SaveGrades reads the posted dropdown and checkbox values from the
	/// current rows, and LoadStudentGrades then rebinds the grid, which would discard those values
	/// if it ran first. The reload then shows what the database holds.
	/// </summary>
	protected void btn_save_Click(object sender, EventArgs e)
	{
		SaveGrades();
		LoadStudentGrades();
		LoadGradeRows();
		update_panel_main.Update();
	}

	protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
	{
		int i_CourseNum = Convert.ToInt32(hdn_course_number.Value);
		int i_SectionID = Convert.ToInt32(hdn_course_section_id.Value);
		switch (e.Row.RowType)
		{
			case DataControlRowType.DataRow:

				break;
			case DataControlRowType.Header:

				break;

		}
	}

	/// <summary>
	/// While DisplayTeacherToOfficeLink still returns true, sends the teacher's midterm grades to
	/// the office and then saves the current section's grid. Otherwise it shows an alert and hides
	/// the link.
	/// </summary>
	protected void lb_teacher_to_office_OnClick(object sender, EventArgs e)
	{
		//Check if grade acceptance is on still - 
		//if not - give an error.
		int i_TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
		string s_TeacherName = Convert.ToString(Session["TeacherName"]);
		// The check is repeated on click because the link was shown on an earlier request, and the
		// result may have changed since then.
		bool b_Display = DorneNia.Grades.DisplayTeacherToOfficeLink("GradesMidterm");
		
		// SendGradebookMidtermGradesToOffice runs before SaveGrades below, so the current grid is
		// written only after the send call returns.
		if (b_Display == true)
		{
			//save teacher's midterm grades
			AldaTor.Gradebook.SendGradebookMidtermGradesToOffice(i_TeacherNumber, s_TeacherName);
			string s_QuarterDescription = AldaTor.Gradebook.GetGradeAcceptanceGrades();
			lb_teacher_to_office.Text = "Send Grades: " + s_QuarterDescription + " <br> for All Courses to Office.";
			update_panel_links.Update();
		}
		else
		{
			// The early return skips SaveGrades, so grid edits are not written on this path.
			// Hiding ph_teacher_to_office reaches the page through the update_panel_links.Update()
			// call.
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
			update_panel_main.Update();
			ph_teacher_to_office.Visible = false;
			update_panel_links.Update();
			return;
		}
		
		SaveGrades();
		update_panel_main.Update();
		// The confirmation alert is registered only when the send and SaveGrades both returned
		// without an exception.
		ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.'); </script>", false);
	}
	/// <summary>
	/// Builds one UPDATE per grid row and runs them all in a single call to RunNonQueryTransaction.
	/// Each statement sets the midterm comment, plus the grade and lock flag for each visible grade
	/// column whose lock checkbox is enabled. It targets the row by GradesID, StuRefNum, course
	/// number and section.
	/// </summary>
	protected void SaveGrades()
	{
		string s_GradebookGradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
		//hdn_course_number and hdn_course_section_id were set when the students were loaded
		int i_CourseNum = Convert.ToInt32(hdn_course_number.Value);
		// Convert.ToInt32 throws FormatException if these hidden fields were never set, so saving
		// works only after LoadStudentGrades has bound a section.
		int i_SectionID = Convert.ToInt32(hdn_course_section_id.Value);
		string s_sql = "";
		// Statements are concatenated into one string, each ending in a semicolon; with zero rows
		// the string stays empty.
		for (int i = 0; i < gv_main.Rows.Count; i++)
		{
			//build update query
			s_sql += "UPDATE " + s_GradebookGradesTable + " SET ";

			// GradesID and StuRefNum come from labels in the row, so each UPDATE is keyed to the
			// student that row was bound to.
			int i_GradesID = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_grades_id")).Text);
			long l_StuRefNum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
			int i_GradeNumberToDatabase;
			//based on loaded columns
			//start from top - not sequential of actual grades.
			if (gv_main.Columns[1].Visible == true)
			{
				// days 1-4
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade")).SelectedValue);
				CheckBox cb_qtr1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked");
				bool b_Locked = cb_qtr1_grade_locked.Checked;
				// A disabled lock checkbox leaves both the grade and its lock flag out of the
				// statement. b_Locked.ToString() yields True or False, which MySQL reads as its
				// boolean literals.
				if (cb_qtr1_grade_locked.Enabled == true)
				{
					// Every fragment starts with ", " so fragments can be appended in any
					// combination. The comma that ends up right after SET is removed by the
					// Replace at the end.
					s_sql += ", Qtr1GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedQtr1GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[2].Visible == true)
			{
				// days 5-9
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade")).SelectedValue);
				CheckBox cb_qtr2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked");
				bool b_Locked = cb_qtr2_grade_locked.Checked;
				if (cb_qtr2_grade_locked.Enabled == true)
				{
					s_sql += ", Qtr2GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedQtr2GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[10].Visible == true)
			{
				// days 10-14
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade")).SelectedValue);
				CheckBox cb_qtr3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked");
				bool b_Locked = cb_qtr3_grade_locked.Checked;
				if (cb_qtr3_grade_locked.Enabled == true)
				{
					s_sql += ", Qtr3GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedQtr3GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[11].Visible == true)
			{
				// days 15-18
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade")).SelectedValue);
				CheckBox cb_qtr4_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked");
				bool b_Locked = cb_qtr4_grade_locked.Checked;
				if (cb_qtr4_grade_locked.Enabled == true)
				{
					s_sql += ", Qtr4GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedQtr4GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[7].Visible == true)
			{
				// days 1-9
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade")).SelectedValue);
				CheckBox cb_sem1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked");
				bool b_Locked = cb_sem1_grade_locked.Checked;
				if (cb_sem1_grade_locked.Enabled == true)
				{
					s_sql += ", Sem1GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedSem1GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[15].Visible == true)
			{
				// days 10-18
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade")).SelectedValue);
				CheckBox cb_sem2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked");
				bool b_Locked = cb_sem2_grade_locked.Checked;
				if (cb_sem2_grade_locked.Enabled == true)
				{
					s_sql += ", Sem2GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedSem2GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[5].Visible == true)
			{
				// days 1-6
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade")).SelectedValue);
				CheckBox cb_tri1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked");
				bool b_Locked = cb_tri1_grade_locked.Checked;
				if (cb_tri1_grade_locked.Enabled == true)
				{
					s_sql += ", Tri1GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedTri1GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[9].Visible == true)
			{
				// days 7-12
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade")).SelectedValue);
				CheckBox cb_tri2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked");
				bool b_Locked = cb_tri2_grade_locked.Checked;
				if (cb_tri2_grade_locked.Enabled == true)
				{
					s_sql += ", Tri2GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedTri2GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[14].Visible == true)
			{
				// days 13-18
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade")).SelectedValue);
				CheckBox cb_tri3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked");
				bool b_Locked = cb_tri3_grade_locked.Checked;
				if (cb_tri3_grade_locked.Enabled == true)
				{
					s_sql += ", Tri3GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedTri3GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[3].Visible == true)
			{
				// days 1-3 - cols = visible hex1
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade")).SelectedValue);
				CheckBox cb_hex1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked");
				bool b_Locked = cb_hex1_grade_locked.Checked;
				if (cb_hex1_grade_locked.Enabled == true)
				{
					s_sql += ", Hex1GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex1GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[4].Visible == true)
			{
				// days 4-6 - cols = hex2
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade")).SelectedValue);
				CheckBox cb_hex2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked");
				bool b_Locked = cb_hex2_grade_locked.Checked;
				if (cb_hex2_grade_locked.Enabled == true)
				{
					s_sql += ", Hex2GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex2GradeMidterm = " + b_Locked.ToString();
				}
			}
			
			if (gv_main.Columns[6].Visible == true)
			{
				// days 7-9 - cols = hex3
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade")).SelectedValue);
				CheckBox cb_hex3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked");
				bool b_Locked = cb_hex3_grade_locked.Checked;
				if (cb_hex3_grade_locked.Enabled == true)
				{
					s_sql += ", Hex3GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex3GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[8].Visible == true)
			{
				// days 10-12 - cols = hex4
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade")).SelectedValue);
				CheckBox cb_hex4_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked");
				bool b_Locked = cb_hex4_grade_locked.Checked;
				if (cb_hex4_grade_locked.Enabled == true)
				{
					s_sql += ", Hex4GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex4GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[12].Visible == true)
			{
				// days 13-15 cols = hex5 
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade")).SelectedValue);
				CheckBox cb_hex5_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked");
				bool b_Locked = cb_hex5_grade_locked.Checked;
				if (cb_hex5_grade_locked.Enabled == true)
				{
					s_sql += ", Hex5GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex5GradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[13].Visible == true)
			{
				// days 16-18 - cols = hex6
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade")).SelectedValue);
				CheckBox cb_hex6_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked");
				bool b_Locked = cb_hex6_grade_locked.Checked;
				if (cb_hex6_grade_locked.Enabled == true)
				{
					s_sql += ", Hex6GradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedHex6GradeMidterm = " + b_Locked.ToString();
				}
			}
			// The exam, year and summer grades are checked the same way as the term grades.
			// LoadStudentGrades shows at most one column, so the order of these checks does not
			// change the statement.
			if (gv_main.Columns[16].Visible == true)
			{
				// end of the year exam  - allow change of final exam grade
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade")).SelectedValue);
				CheckBox cb_exam_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_locked");
				bool b_Locked = cb_exam_grade_locked.Checked;
				if (cb_exam_grade_locked.Enabled == true)
				{
					s_sql += ", ExamGradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedExamGradeMidterm = " + b_Locked.ToString();
				}
			}

			if (gv_main.Columns[17].Visible == true)
			{
				// year-long courses grade - allow change of year grade
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade")).SelectedValue);
				CheckBox cb_year_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked");
				bool b_Locked = cb_year_grade_locked.Checked;
				if (cb_year_grade_locked.Enabled == true)
				{
					s_sql += ", YearGradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedYearGradeMidterm = " + b_Locked.ToString();
				}
			}
			if (gv_main.Columns[18].Visible == true)
			{
				// allow change of summer grade
				i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade")).SelectedValue);
				CheckBox cb_summer_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_summer_grade_locked");
				bool b_Locked = cb_summer_grade_locked.Checked;
				if (cb_summer_grade_locked.Enabled == true)
				{
					s_sql += ", SummerGradeMidterm = " + i_GradeNumberToDatabase.ToString()
						+ ", IsLockedSummerGradeMidterm = " + b_Locked.ToString();
				}
			}
			// The comment is always written, so each statement has at least one assignment and SET
			// is never followed directly by WHERE.
			i_GradeNumberToDatabase = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_comment")).SelectedValue);
			s_sql += ", CommentMidterm = " + i_GradeNumberToDatabase.ToString()
						+ " WHERE GradesID = " + i_GradesID.ToString()
						+ " AND StuRefNum = " + l_StuRefNum.ToString()
						+ " AND CourseNumber = " + i_CourseNum.ToString()
						+ " AND SectionID = " + i_SectionID.ToString()
						+ ";";
			
		}
		// Example: with column 10 visible and its checkbox enabled, a row builds "UPDATE ... SET ,
		// Qtr3GradeMidterm = 4, IsLockedQtr3GradeMidterm = True, CommentMidterm = 0 WHERE ...".
		// The Replace turns "SET , " into "SET " in every statement at once.
		s_sql = s_sql.Replace("SET , ", "SET ");
		// Skips the database call when the grid had no rows.
		if (s_sql != "")
		{
			TelmeLio.DataAccess.RunNonQueryTransaction(s_sql);
		}
	}
}
