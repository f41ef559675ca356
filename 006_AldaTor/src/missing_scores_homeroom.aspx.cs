using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
	

public partial class missing_scores_homeroom : System.Web.UI.Page
{

	protected void Page_Load(object sender, EventArgs e)
	{
		// Only the first request runs the access checks and resets the controls. Later postbacks
		// rebuild the results through the event handlers, using whatever the controls hold at that
		// point.
		if (!IsPostBack)
		{

			//Need to make sure user doesn't have access to this page if the homeroom module is turned off
			if (Lic_Specs.IsHideHomeroomModuleInTeacherSWClient())
				Response.Redirect("~/Default.aspx");

			//Need to make sure users who are not authorized sub teachers don't have access to gradebook
			if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])))
			{
				// Response.Redirect(string) ends the response, so an unauthorised substitute never
				// reaches the queries below.
				HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
			}

			//Load in the current term code default term code description for teacher
			string CurTermCodeDescription = Convert.ToString(AldaTor.Gradebook.GetSessionObj("DefaultTermCodeDesc"));
			// The term shown here and the term codes used in the queries both come from session
			// values, so the label and the results describe the same term.
			lbl_default_term.Text = CurTermCodeDescription;

			// Print stays disabled until DoTheWork has bound a result set and turns it back on.
			btn_search.Visible = false;
			btn_print.Enabled = false;
			// The first load is always scoped to the current teacher. The building-wide view is
			// only reachable once the placeholder has been made visible and the box has been
			// checked on a postback.
			cb_all_students.Checked = false;
			
			// This must run before DoTheWork so the all-students placeholder is hidden or shown
			// before anything renders. Its return value is not used here.
			CheckForTeacherAccess();
			
			DoTheWork();
		}
	}
	
	//--------------------------------
	//--------BUILD THE MAIN----------
	//--------------------------------
	protected void btn_search_Click(object sender, EventArgs e)
	{
		// Every trigger reruns the whole build from the current state of the checkbox and radio
		// list, so the three handlers behave the same way.
		DoTheWork();
	}
	protected void cb_all_students_SelectedIndexChanged(object sender, EventArgs e)
	{
		DoTheWork();
	}
	
	protected void DoTheWork()
	{	

		//Establish the commonly used tables in this page
		string StudentInfoTable = SqlTableDefinitions.GetAYearTablename("Students");
		// The student, teacher and schedule tables are per year. The course and score tables are
		// per year and per building, so the building filters below only narrow the student side.
		string TeacherInfoTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
		string CourseIndex = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
		string CourseInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string ScoreInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish"); //This needs to be based off of when the Missing Scores page was last run
		string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

		//Determine the list of termcodes to include in the query (only non exam grade term codes)
		string TermCodeNoExamsList = AldaTor.Gradebook.GetGradeTermCodeListFromDefaultTermCodeNoExams(Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode")));
		
		//This variable will hold the teachernumber of the current teacher being edited
		int CurrentTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
		
		//Are we showing all students?
		bool ShowAllStudents = cb_all_students.Checked;
		
		
		//Build the query which returns the list of students who satisfy the conditions
		//To ensure accuracy, actually join to the schedules again to ensure the students chosen are still in the selected courses
		string QueryForStudents = "";
		string QueryForScores = "";

		//List all the missing scores
		if (Convert.ToInt16(this.rbl_SelectMissing.SelectedValue) == 0)
		{
			//Show data for all students
			if (ShowAllStudents)
			{
				// The second UNION arm returns every member student in the building with the same
				// filters as the first arm. The set is therefore all member students in the
				// building with Grade <> 98. DISTINCT collapses the many score rows per student
				// into one parent row. The term filter sits in the JOIN ON, so only non-exam term
				// codes count.
				QueryForStudents = "SELECT DISTINCT m.StuRefNum , m.StudentName FROM " + ScoreInfo + " m " +
				"JOIN (SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") ORDER BY m.StudentName, m.StuRefNum;";

				// Rows are ordered by student first, and then by date and course. The child view
				// keeps this order, so each student's grid lists assignments by date, then by
				// course.
				QueryForScores = "SELECT m.StuRefNum , m.StudentName , m.GradeTermCodeDescription , m.CourseName , m.StudentGrade , m.TeacherName , m.AssignmentName , m.AssignmentWeight , m.AssignmentScore , m.AssignmentPoints , t.Email , Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + ScoreInfo + " m " +
				"JOIN (SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") JOIN " + TeacherInfoTable + " t ON m.TeacherNumber = t.TeacherNumber ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;";
			}

			//Show only data assigned to selected teacher
			else
			{
				// A student belongs to this teacher when they sit in one of the teacher's
				// sections, either as main teacher or as additional teacher with
				// Teacher2GradebookAccess = 2, or when the teacher is their Homeroom or Homeroom2.
				// UNION removes students matched both ways.
				QueryForStudents = "SELECT DISTINCT m.StuRefNum , m.StudentName FROM " + ScoreInfo + " m JOIN (SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND (cs.Teacher = " + CurrentTeacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + CurrentTeacherNum.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND s.IsMember = 1 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND (s.Homeroom = " + CurrentTeacherNum.ToString() + " OR s.Homeroom2 = " + CurrentTeacherNum.ToString() + ") AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") ORDER BY m.StudentName, m.StuRefNum;";
				
				// The inner join to the teacher table drops any score whose TeacherNumber has no
				// teacher row. The student query has no such join, so such a student can still
				// appear with a shorter or empty grid.
				QueryForScores = "SELECT m.StuRefNum , m.StudentName , m.GradeTermCodeDescription , m.CourseName , m.StudentGrade , m.TeacherName , m.AssignmentName , m.AssignmentWeight , m.AssignmentScore , m.AssignmentPoints , t.Email , Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + ScoreInfo + " m JOIN (" +
				"SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 AND (cs.Teacher = " + CurrentTeacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + CurrentTeacherNum.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND (s.Homeroom = " + CurrentTeacherNum.ToString() + " OR s.Homeroom2 = " + CurrentTeacherNum.ToString() + ") AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") JOIN " + TeacherInfoTable + " t ON m.TeacherNumber = t.TeacherNumber ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;";
			}

		}

		//List only the scores marked as missing
		else
		{
			//Show data for all students
			if (ShowAllStudents)
			{
				// Only scores recorded as 'M' or 'MI' count, so a student appears only if at least
				// one such score exists in a non-exam term.
				QueryForStudents = "SELECT DISTINCT m.StuRefNum , m.StudentName FROM " + ScoreInfo + " m " +
				"JOIN (SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN " + CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") ORDER BY m.StudentName, m.StuRefNum;";

				// DISTINCT removes rows that are identical in every selected column. Two such
				// entries, for example the same assignment on the same date with the same score,
				// show only once.
				QueryForScores = "SELECT DISTINCT m.StuRefNum , m.StudentName , m.GradeTermCodeDescription , m.CourseName , m.StudentGrade , m.TeacherName , m.AssignmentName , m.AssignmentWeight , m.AssignmentScore , m.AssignmentPoints , t.Email , Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + ScoreInfo + " m JOIN (" +
				"SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 AND s.Grade <> 98 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 AND s.Grade <> 98 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") JOIN " + TeacherInfoTable + " t ON m.TeacherNumber = t.TeacherNumber ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;";
			}

			//Show only data assigned to selected teacher
			else
			{
				QueryForStudents = "SELECT DISTINCT m.StuRefNum , m.StudentName FROM " + ScoreInfo + " m JOIN " +
				"(SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND (cs.Teacher = " + CurrentTeacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + CurrentTeacherNum.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND s.IsMember = 1 AND s.Grade <> 98 " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND (s.Homeroom = " + CurrentTeacherNum.ToString() + " OR s.Homeroom2 = " + CurrentTeacherNum.ToString() + ") AND s.IsMember = 1 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") ORDER BY m.StudentName, m.StuRefNum;";
				
				QueryForScores = "SELECT DISTINCT m.StuRefNum , m.StudentName , m.GradeTermCodeDescription , m.CourseName , m.StudentGrade , m.TeacherName , m.AssignmentName , m.AssignmentWeight , m.AssignmentScore , m.AssignmentPoints , t.Email , Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate FROM " + ScoreInfo + " m JOIN (" +
				"SELECT s.StuRefNum FROM " + StudentInfoTable + " s JOIN " + ScheduleGradesTable + " sg ON sg.StuRefNum = s.StuRefNum " +
				"JOIN "+ CourseInfo + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
				"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.Grade <> 98 AND s.IsMember = 1 AND (cs.Teacher = " + CurrentTeacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + CurrentTeacherNum.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +
				"GROUP BY s.StuRefNum UNION SELECT s.StuRefNum FROM " + StudentInfoTable + " s WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND (s.Homeroom = " + CurrentTeacherNum.ToString() + " OR s.Homeroom2 = " + CurrentTeacherNum.ToString() + ") AND s.IsMember = 1 AND s.Grade <> 98 " +
				"GROUP BY StuRefNum) st ON st.sturefnum = m.sturefnum AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') AND m.GradeTermCode IN (" + TermCodeNoExamsList + ") JOIN " + TeacherInfoTable + " t ON m.TeacherNumber = t.TeacherNumber ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;";
			}	
		}

		
		
		
		//Create a data table which a list of students returned from the distribution
		DataTable dtStudentList = TelmeLio.DataAccess.RunSqlQuerywithDataTable(QueryForStudents);
		// Both queries are built from the same student set and term filter. Every score row should
		// therefore have a matching parent row for its StuRefNum.
		DataTable dtPscores = TelmeLio.DataAccess.RunSqlQuerywithDataTable(QueryForScores);

		//Now define the dataset (i.e. "Database object")
		DataSet ds = new DataSet();
		
		//Add two datatables to the DataSet; one is the list of students in the distribution and the other is all courses and grades assigned
		ds.Tables.Add(dtStudentList);
		// The relation below needs both tables in one DataSet. Because it is created with
		// createConstraints false, no unique constraint is placed on the parent StuRefNum. A
		// student returned with two different names yields two parent rows, and both show the same
		// child scores.
		ds.Tables.Add(dtPscores);
		
		//Declare the relationship between the two datatables
		DataRelation relation = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
		
		//Add the relationship to the dataset
		ds.Relations.Add(relation);


		//Finally, bind it to the master repeater
		rpt_students.DataSource = ds.Tables[0].DefaultView;
		// The repeater binds to the parent view. Each item binds its own grid in
		// rpt_students_ItemDataBound.
		rpt_students.DataBind();
		
		// Print is enabled even when no students are returned.
		btn_print.Enabled = true;
		
		// The main panel is refreshed explicitly so the async postback sends back the rebound
		// results.
		update_panel_main.Update();
	}

	protected void rpt_students_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
	{
		// Header, footer and separator items have no data row and no gv_main, so only data items
		// are bound.
		if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			//Get a gridview object out of the dataitem
			GridView gv = (GridView)e.Item.FindControl("gv_main");

			//And bind it to the child relation (using the view of the dataset specified)
			gv.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
			// The name passed to CreateChildView must match the relation name given in DoTheWork.
			// Otherwise the child view cannot be created.
			gv.DataBind();
		}
	}

	protected void rbl_SelectMissing_SelectedIndexChanged(object sender, EventArgs e)
	{
		DoTheWork();
	}
	
	//Check the AdminSettings to determine the teacher's access level and whether all students may be selected
	protected int CheckForTeacherAccess()
	{
		
		string AdminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
		// A level of 3 is used when the admin table has no row. In that case the all-students
		// option also stays hidden.
		int AccessLevel = 3;
				
		//Hide the all students checkbox by default
		ph_all_students.Visible = false;

		//Now check the database
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline, IsAllowTeachersSelectAllStudents FROM " + AdminTable + ";");
		
		//Make sure it isn't empty
		if (dt.Rows.Count != 0)
		{
			// Only the first row of the admin table is read. Convert.ToInt16 throws if the column
			// holds a value outside the Int16 range.
			AccessLevel = Convert.ToInt16(dt.Rows[0]["IsAllowTeacherViewAllDiscipline"]);

			// Convert.ToBoolean throws on a DBNull column, so this setting must be present
			// whenever a row exists.
			if (Convert.ToBoolean(dt.Rows[0]["IsAllowTeachersSelectAllStudents"]))
			{
				ph_all_students.Visible = true;
			}
		}

		return AccessLevel;
	}

}
