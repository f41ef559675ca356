/*
 * Builds a missing-scores report for one building, emails a student's missing assignments to that
 * student's contacts, and exports the data as CSV. The user picks a term type and a term, a grade
 * or a hand-built student list, and whether to keep only rows scored 'M' or 'MI'. GenerateDataset
 * turns those choices into SQL over per-year tables and returns either three related tables (full
 * report) or one distinct summary table (condensed). The search and export handlers both call it.
 * The full report's per-student email link fills a modal from that student's contact and course
 * repeaters, and the send handler cleans the body, sends it, and logs the message. ResetPage and
 * GenerateDataset each switch on the same five term-type IDs, so they must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Web;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using TelmeLio;
using NorleTro;
using ElsaVo;
using MySql.Data.MySqlClient;

public partial class missing_scores : System.Web.UI.Page
	{
		/// <summary>
		/// Runs on every request. The one-time setup inside only runs on the first GET, and later
		/// postbacks keep control state through view state.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Registered as a full postback control on every request, so the export click does a
			// normal page postback and not an async update-panel postback. The file written by
			// Common.ExportFile_To_Text can then reach the browser.
			ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);

			if (!IsPostBack)
			{
				// Only the branch where LoggedIntoDistrict is false goes on to the search-control
				// setup below. The other branch switches panels and returns at once, so none of
				// the dropdowns or report placeholders are set up in that case.
				if (!Lic_Specs.LoggedIntoDistrict())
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

        // Grade mode is the default, so ManageSelect shows the grade placeholder and fills
        // ddl_grades with "All" first.
        rbl_select.SelectedValue = "G";
        ManageSelect();


        // Term types come from Courses.LoadTermTypes. The entries whose value is "1" and "17" are
        // then removed, so they can never be searched. If FindByValue finds nothing, it returns
        // null and Remove does nothing.
        ddl_term_types.DataSource = Courses.LoadTermTypes();
        ddl_term_types.DataValueField = "TermTypeID";
        ddl_term_types.DataTextField = "TermTypeDescription";
        ddl_term_types.DataBind();

        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));


        // Must run after the DataBind above, because ResetPage reads ddl_term_types.SelectedItem.
        // With an empty list that item is null and the conversion throws.
        ResetPage();

        // Neither report is shown and printing stays disabled until btn_search_Click has bound a
        // result.
        ph_condensed_report.Visible = false;
			  ph_full_report.Visible = false;

        btn_print.Enabled = false;
      }
		}


    /// <summary>
    /// Maps the selected term's code to the comma-separated GradeTermCode values that
    /// GenerateDataset places inside an SQL IN clause. For example, code 11 yields
    /// "1,2,4,8,11,17,18,19,21,25,28,34". Any code not listed, including the 0 that GenerateDataset
    /// keeps when no term list matched, returns an empty string.
    /// </summary>
    public static string GetTermCodeList(int term_code)
    {
      string results = "";

      switch (term_code)
      {
        case 2:
          results = "1,2,4,5,8,9,11,12,13,17,18,19,21,22,25,26,28,29,30,34";
          break;
        case 3:
          results = "1,3,6,7,9,10,14,15,16,17,18,20,23,24,26,27,31,32,33,34";
          break;
        case 4:
          results = "1,2,4,8,11,12,17,18,19,21,25,28,29,34";
          break;
        case 5:
          results = "1,2,5,8,9,12,13,17,18,19,22,25,26,29,30,34";
          break;
        case 6:
          results = "1,3,6,9,10,14,15,17,18,20,23,26,27,31,32,34";
          break;
        case 7:
          results = "1,3,7,10,15,16,17,18,20,24,33,34";
          break;
        case 8:
          results = "1,2,4,5,8,11,12,17,18,19,21,22,25,28,29,34";
          break;
        case 9:
          results = "1,2,3,5,6,9,13,14,17,18,19,22,23,26,27,30,31,34";
          break;
        case 10:
          results = "1,3,6,7,10,15,16,17,18,20,23,24,27,32,33,34";
          break;
        case 11:
          results = "1,2,4,8,11,17,18,19,21,25,28,34";
          break;
        case 12:
          results = "1,2,4,5,8,12,17,18,19,21,22,25,29,34";
          break;
        case 13:
          results = "1,2,5,9,13,17,18,19,22,26,30,34";
          break;
        case 14:
          results = "1,3,6,9,14,17,18,20,23,26,31,34";
          break;
        case 15:
          results = "1,3,6,7,10,15,17,18,20,23,24,27,32,34";
          break;
        case 16:
          results = "1,3,7,10,16,17,18,20,24,27,33,34";
          break;
        case 35:
          results = "35";
          break;
      }

      return results;
    }


    /// <summary>
    /// Rebuilds the dataset from the current filter controls on every click. No earlier result is
    /// cached, so the report always reflects the database at click time.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
		{

      DataSet dataset = GenerateDataset();


      // "F" binds the Students table. Its Assignments and Contacts children are bound per row in
      // rpt_students_ItemDataBound through the DataSet relations. Any other value binds the
      // distinct summary table, which GenerateDataset also names "Assignments".
      if (this.rbl_ReportType.SelectedValue == "F")
      {
        this.rpt_students.DataSource = dataset.Tables["Students"].DefaultView; 
        this.rpt_students.DataBind();

        this.ph_condensed_report.Visible = false;
        this.ph_full_report.Visible = true;
      }
      else
      {
        this.rpt_condensed.DataSource = dataset.Tables["Assignments"].DefaultView;
        this.rpt_condensed.DataBind();

        this.ph_condensed_report.Visible = true;
        this.ph_full_report.Visible = false;
      }

      // Printing is enabled only after a report has been bound. update_panel_main is refreshed so
      // the newly bound repeater reaches the browser in the partial-page response.
      this.btn_print.Enabled = true;
      this.update_panel_main.Update();
    }

    /// <summary>
    /// Runs the same queries again instead of reusing the search result. The export therefore
    /// matches the current filters even if the user changed them without searching.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
      DataTable assignments_dt = GenerateDataset().Tables["Assignments"];
      
      // In full mode the Assignments table is the child column of the "StuRefNum" relation.
      // DataColumnCollection.Remove throws for a column that belongs to a relation, so the
      // relation must be removed before the column is dropped.
      if (rbl_ReportType.SelectedValue == "F")
      {
        //remove unneccesary columns
        assignments_dt.ParentRelations.Remove("StuRefNum");
        assignments_dt.Columns.Remove("StuRefNum");
        assignments_dt.Columns.Remove("GradeTermCodeDescription");
        assignments_dt.Columns.Remove("Email");
      }
      else
      {
        // The condensed table holds only the six SelectDistinct columns and no relation. StuRefNum
        // is the only one removed; GradeTermCodeDescription and Email do not exist there.
        assignments_dt.Columns.Remove("StuRefNum");
      }


      // Common.ExportFile_To_Text takes its file name, delimiter, table and header-row count from
      // these Session keys. All four must be set before the call. The header count is stored as
      // the string "0".
      Session["ExportFileName"] = "MissingScores.csv";
      Session["ExportFileDelimiter"] = ",";
      Session["ExportFileDataTable"] = assignments_dt;
      Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

      Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Fills ddl_grades from Student.LoadGradesBuilding, using the Grade column as both text and
    /// value.
    /// </summary>
    protected void LoadGrades()
    {
      DataTable dt = new DataTable();

      dt = Student.LoadGradesBuilding();

      this.ddl_grades.DataTextField = "Grade";
      this.ddl_grades.DataValueField = "Grade";

      this.ddl_grades.DataSource = dt;
      this.ddl_grades.DataBind();

      // "All" is inserted at index 0 with the same text and value. GenerateDataset treats that
      // exact value as "no grade filter".
      this.ddl_grades.Items.Insert(0, "All");
    }

    /// <summary>
    /// Builds the report data in four steps. It resolves the per-year table names, turns the term,
    /// student and missing-score choices into SQL fragments, and runs the students, assignments and
    /// contacts queries. Then it packages the tables according to the report type. Each query also
    /// keeps only rows for the current building number and rows with s.IsMember = 1.
    /// </summary>
    protected DataSet GenerateDataset()
    {
      // Resolves names through SqlTableDefinitions: some per year only, others per year and
      // building. The contact tables use fixed names.
      string CurrentYearStudentsView = SqlTableDefinitions.GetAYearTablename("Students");
      string CurrentYearTeachersView = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
      string CurrentYearView = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish");
      string CurrentYearView2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
      string CurrentYearGradebookScoresTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
      string ContactsTable = "Contacts";
      string ContactsRelationshipTable = "StuContactRef";
      string HouseholdRelationshipTable = "StuContactRefOther";

      string grade = this.ddl_grades.SelectedValue;
      DateTime today = System.DateTime.Now;
      string today_string = today.Date.ToString("yyyy-MM-dd");

      DataTable students_dt = new DataTable();
      DataTable assignments_dt = new DataTable();
      DataTable contacts_dt = new DataTable();

      //Loook up Term Code List
      int term_type = Convert.ToInt32(this.ddl_term_types.SelectedItem.Value);
      int TermCode = 0;
      string termText = "";
      // Reads the radio list that ResetPage made visible for the same term type, so each of these
      // lists needs a selected item. A term type not listed here leaves TermCode at 0 and termText
      // empty.
      switch (term_type)
      {
        case 4:
          TermCode = Convert.ToInt32(this.rbl_Quarters.SelectedItem.Value);
          termText = this.rbl_Quarters.SelectedItem.Text;
          break;
        case 2:
          TermCode = Convert.ToInt32(this.rbl_Semesters.SelectedItem.Value);
          termText = this.rbl_Semesters.SelectedItem.Text;
          break;
        case 8:
          TermCode = Convert.ToInt32(this.rbl_Trimesters.SelectedItem.Value);
          termText = this.rbl_Trimesters.SelectedItem.Text;
          break;
        case 11:
          TermCode = Convert.ToInt32(this.rbl_Weeks.SelectedItem.Value);
          termText = this.rbl_Weeks.SelectedItem.Text;
          break;
        case 35:
          TermCode = Convert.ToInt32(this.rbl_Summer.SelectedItem.Value);
          termText = this.rbl_Summer.SelectedItem.Text;
          break;

      }

      // Stores the term label in a hidden field. The repeater header handlers read it from there
      // to print "Term: ..." above the report.
      this.hdn_term_text.Value = termText;

      // Every main query appends this fragment after its WHERE conditions. It filters on the m
      // alias, which each of them uses.
      string terms = "AND m.GradeTermCode IN (" + GetTermCodeList(TermCode) + ") ";

      string filtered_students = "";


      //generate list of students in Sub List, if needed
      if (this.rbl_select.SelectedValue.ToString().Equals("R"))
      {

        string term_code = "";
        string terms_codes = "";
        // Each chosen student's value is escaped, quoted and followed by a comma, and the last
        // comma is trimmed. Values 101 and 205 become "AND s.StudentID IN ('101','205') ". If the
        // list is empty, filtered_students stays empty and no student filter is applied.
        if (this.lbox_student_sub.Items.Count > 0)
        {
          for( int j = 0; j < this.lbox_student_sub.Items.Count; j++)
          {
            term_code = this.lbox_student_sub.Items[j].Value;
            terms_codes = terms_codes + "'" + MySqlHelper.EscapeString(term_code) + "',";
          }

          terms_codes = terms_codes.Remove(terms_codes.Length - 1, 1);

          filtered_students = "AND s.StudentID IN (" + terms_codes + ") ";
        }


      }
      else
      {
        // Only a specific grade adds a filter, with the value escaped and quoted. "All" leaves
        // filtered_students empty.
        if (grade != "All")
        {
          filtered_students = " AND s.Grade = '" + MySqlHelper.EscapeString(grade) + "' ";
        }

      }

      // Value 0 runs the queries without a score condition. Any other value adds
      // "m.AssignmentScore = 'M' OR 'MI'" to the student query and the assignment query. The two
      // branches otherwise differ only in that the second has no join to the ScheduleGrades table.
      if (Convert.ToInt16(this.rbl_SelectMissing.SelectedValue) == 0)
      {

        //Load student information and missing scores
        students_dt = DataAccess.RunSqlQuerywithDataTable(
        //Student Detail
          "SELECT DISTINCT " +
          "  m.StuRefNum , " +
          "  m.StudentName AS Student, " +
          "  tt.Teacher AS Advisor " +
          "FROM " + CurrentYearView + " m " +
          "JOIN " + CurrentYearStudentsView + " s ON s.sturefnum = m.sturefnum " +
          "LEFT JOIN " + CurrentYearGradebookScoresTable + " sg ON sg.Courses = m.CourseNumber AND sg.Sections = CourseSectionID AND sg.StuRefNum = m.StuRefNum " +
          "LEFT JOIN " + CurrentYearTeachersView + " tt ON tt.TeacherNumber = s.Homeroom " +
          "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 " +
          filtered_students +
          terms +
          "ORDER BY m.StudentName, m.StuRefNum;");


        //Load Assignments Table
        assignments_dt = DataAccess.RunSqlQuerywithDataTable(
        //Assignment Detail
          "SELECT DISTINCT " +
          "  m.StuRefNum , " +
          "  m.StudentName AS Student , " +
          "  m.GradeTermCodeDescription , " +
          "  m.CourseName AS Subject , " +
          "  m.StudentGrade AS Grade , " +
          "  m.TeacherName AS Teacher , " +
          "  m.AssignmentName , " +
          "  m.AssignmentWeight , " +
          "  m.AssignmentScore , " +
          "  m.AssignmentPoints , " +
          "  gbs.ScoreNote , " +
          "  t.Email , " +
          "  Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
          "  t2.Teacher AS Advisor " +
          "FROM " + CurrentYearView + " m " +
          "JOIN " + CurrentYearStudentsView + " s ON s.sturefnum = m.sturefnum " +
          "LEFT JOIN " + CurrentYearTeachersView + " t ON m.TeacherNumber = t.TeacherNumber " +
          "LEFT JOIN " + CurrentYearTeachersView + " t2 ON s.Homeroom = t2.TeacherNumber " +
          "LEFT JOIN " + CurrentYearGradebookScoresTable + " sg ON sg.Courses = m.CourseNumber AND sg.Sections = CourseSectionID AND sg.StuRefNum = m.StuRefNum " +
          "LEFT JOIN " + CurrentYearView2 + " gbs ON gbs.StuRefNum = s.StuRefNum AND gbs.CategoryID = m.CategoryID And gbs.AssignmentID = m.AssignmentID " +
          "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 " +
          filtered_students +
          terms +
          "ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;");


        //Build a string for the in list
        string students_in_list = "";
        // The list is seeded with "0" so the IN lists below are never empty. With no matching
        // students they read "IN (0)". With students 12 and 40 they read "IN (0,12,40)".
        List<string> student_ids = new List<string>();
        student_ids.Add("0");

        for (int i = 0; i < students_dt.Rows.Count; i++)
        {
          student_ids.Add(students_dt.Rows[i]["StuRefNum"].ToString());
        }

        students_in_list = String.Join(",", student_ids);


        // Subquery of contact rows linked to the selected students. Only rows whose link has
        // IsIncludeInMailings = 1, RecordType = 1 and IsUsed = 1 are kept. It is left-joined below
        // so that students without such a contact still get one row.
        string contacts_table = "SELECT scr2.StuRefNum, scr2.FamilyNumber , c.* " +
                  "FROM " + CurrentYearStudentsView + " s2 " +
                  "JOIN " + ContactsRelationshipTable + " scr2 " +
                  "ON s2.StuRefNum = scr2.StuRefNum " +
                  "JOIN " + ContactsTable + " c " +
                  "ON scr2.FamRefNum = c.FamRefNum " +
                  "WHERE scr2.IsIncludeInMailings = 1 " +
                  "AND scr2.RecordType = 1 " +
                  "AND scr2.IsUsed = 1 " +
                  "AND s2.StuRefNum IN (" + students_in_list + ")";


        //Load Contacts

        contacts_dt = DataAccess.RunSqlQuerywithDataTable(
          "SELECT s.StuRefNum , " +
          "IF(scr.FamilyNumber IS NULL, 0, scr.FamilyNumber) AS FamilyNumber , " +
          "s.StudentID , " +
          "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
          "o.EmailAddress AS StudentEmail1 , " +
          "o.EmailAddress2 AS StudentEmail2 , " +
          "CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , " +
          "scr.Email AS ContactEmail1 , " +
          "scr.Email2 AS ContactEmail2 , " +
          "scr.Email3 AS ContactEmail3 , " +
          "scr.Email4 AS ContactEmail4 , " +
          "scr.Email5 AS ContactEmail5 , " +
          "scr.Email6 AS ContactEmail6 , " +
          "scr.Email7 AS ContactEmail7 , " +
          "scr.Email8 AS ContactEmail8 , " +
          "0 AS ContactEmailSent , " +
          "0 AS StudentEmailSent " +
          "FROM " + CurrentYearStudentsView + " s " +
          "JOIN " + HouseholdRelationshipTable + " o " +
          "ON o.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " +
          "(" + contacts_table + ") scr " +
          "ON s.StuRefNum = scr.StuRefNum " +
          "WHERE s.StuRefNum IN (" + students_in_list + ");");
        
      }
      else
      {
        //Load student information and missing scores
        students_dt = DataAccess.RunSqlQuerywithDataTable(
        //Student Detail
          "SELECT DISTINCT " +
          "  m.StuRefNum , " +
          "  m.StudentName AS Student, " +
          "  tt.Teacher AS Advisor " +
          "FROM " + CurrentYearView + " m " +
          "JOIN " + CurrentYearStudentsView + " s ON s.sturefnum = m.sturefnum " +
          "LEFT JOIN " + CurrentYearTeachersView + " tt ON tt.TeacherNumber = s.Homeroom " +
          "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 " +
          "AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') " +
          filtered_students +
          terms +
          "ORDER BY m.StudentName, m.StuRefNum;");


        //Load Assignments Table
        assignments_dt = DataAccess.RunSqlQuerywithDataTable(
        //Assignment Detail
          "SELECT DISTINCT " +
          "  m.StuRefNum , " +
          "  m.StudentName AS Student , " +
          "  m.GradeTermCodeDescription , " +
          "  m.CourseName AS Subject , " +
          "  m.StudentGrade AS Grade , " +
          "  m.TeacherName AS Teacher , " +
          "  m.AssignmentName , " +
          "  m.AssignmentWeight , " +
          "  m.AssignmentScore , " +
          "  m.AssignmentPoints , " +
          "  gbs.ScoreNote , " +
          "  t.Email , " +
          "  Date_Format(m.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , " +
          "  t2.Teacher AS Advisor " +
          "FROM " + CurrentYearView + " m " +
          "JOIN " + CurrentYearStudentsView + " s ON s.sturefnum = m.sturefnum " +
          "LEFT JOIN " + CurrentYearTeachersView + " t ON m.TeacherNumber = t.TeacherNumber " +
          "LEFT JOIN " + CurrentYearTeachersView + " t2 ON s.Homeroom = t2.TeacherNumber " +
          "LEFT JOIN " + CurrentYearView2 + " gbs ON gbs.StuRefNum = s.StuRefNum AND gbs.CategoryID = m.CategoryID And gbs.AssignmentID = m.AssignmentID " +
          "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IsMember = 1 " +
          filtered_students +
          "AND (m.AssignmentScore = 'M' OR m.AssignmentScore = 'MI') " +
          terms +
          "ORDER BY m.StudentName, m.StuRefNum, m.AssignmentDate, m.CourseName;");


        //Build a string for the in list
        string students_in_list = "";
        // Same seeding as the other branch, so the contact queries never receive an empty IN list.
        List<string> student_ids = new List<string>();
        student_ids.Add("0");

        for (int i = 0; i < students_dt.Rows.Count; i++)
        {
          student_ids.Add(students_dt.Rows[i]["StuRefNum"].ToString());
        }

        students_in_list = String.Join(",", student_ids);


        // Same contact subquery and flags as the first branch, limited to the students found under
        // the missing-score filter.
        string contacts_table = "SELECT scr2.StuRefNum, scr2.FamilyNumber , c.* " +
          "FROM " + CurrentYearStudentsView + " s2 " +
          "JOIN " + ContactsRelationshipTable + " scr2 " +
          "ON s2.StuRefNum = scr2.StuRefNum " +
          "JOIN " + ContactsTable + " c " +
          "ON scr2.FamRefNum = c.FamRefNum " +
          "WHERE scr2.IsIncludeInMailings = 1 " +
          "AND scr2.RecordType = 1 " +
          "AND scr2.IsUsed = 1 " +
          "AND s2.StuRefNum IN (" + students_in_list + ")";

        //Load Contacts

        contacts_dt = DataAccess.RunSqlQuerywithDataTable(
          "SELECT s.StuRefNum , " +
          "IF(scr.FamilyNumber IS NULL, 0, scr.FamilyNumber) AS FamilyNumber , " +
          "s.StudentID , " +
          "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , " +
          "o.EmailAddress AS StudentEmail1 , " +
          "o.EmailAddress2 AS StudentEmail2 , " +
          "CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , " +
          "scr.Email AS ContactEmail1 , " +
          "scr.Email2 AS ContactEmail2 , " +
          "scr.Email3 AS ContactEmail3 , " +
          "scr.Email4 AS ContactEmail4 , " +
          "scr.Email5 AS ContactEmail5 , " +
          "scr.Email6 AS ContactEmail6 , " +
          "scr.Email7 AS ContactEmail7 , " +
          "scr.Email8 AS ContactEmail8 , " +
          "0 AS ContactEmailSent , " +
          "0 AS StudentEmailSent " +
          "FROM " + CurrentYearStudentsView + " s " +
          "JOIN " + HouseholdRelationshipTable + " o " +
          "ON o.StuRefNum = s.StuRefNum " +
          "LEFT JOIN " +
          "(" + contacts_table + ") scr " +
          "ON s.StuRefNum = scr.StuRefNum " +
          "WHERE s.StuRefNum IN (" + students_in_list + ");");
      }



      string report_type = rbl_ReportType.SelectedValue;

      DataSet ds = new DataSet();

      // Full mode keeps all three tables and links them by StuRefNum. The relation names
      // "StuRefNum" and "Stu_Contacts" are looked up by name in rpt_students_ItemDataBound and
      // btn_export_Click.
      if (report_type == "F")
      {
        ds.Tables.Add(students_dt);
        ds.Tables.Add(assignments_dt);
        ds.Tables.Add(contacts_dt);

        ds.Tables[0].TableName = "Students";
        ds.Tables[1].TableName = "Assignments";
        ds.Tables[2].TableName = "Contacts";

        // The last argument, false, creates no unique or foreign-key constraints.
        // Students.StuRefNum need not be unique, and child rows without a parent are allowed
        // instead of throwing.
        DataRelation rel = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
        DataRelation rel2 = new DataRelation("Stu_Contacts", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"], false);

        ds.Relations.Add(rel);
        ds.Relations.Add(rel2);
      }
      else
      {
        // Condensed mode reduces the assignment rows to distinct Student, Subject, Grade, Teacher,
        // Advisor and StuRefNum combinations. For example, three missing assignments for one
        // student in one course with one teacher become a single row.
        DataTable Results = Common_thread_safe.SelectDistinct(assignments_dt, new string[] {"Student",
          "Subject", "Grade", "Teacher", "Advisor", "StuRefNum"});

        ds.Tables.Add(Results);

        // Named "Assignments" like the full-mode table, so the search and export handlers can find
        // it by the same name in both modes.
        ds.Tables[0].TableName = "Assignments";
      }

      return ds;
    }


    /// <summary>
    /// The header shows the filter values that are current when the repeater binds. Each student
    /// row binds its two nested repeaters to the child rows reached through the DataSet relations.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      if (e.Item.ItemType == ListItemType.Header)
      {
        Label lbl_grade = (Label)e.Item.FindControl("lbl_report_grade");
        lbl_grade.Text = "Grade: " + this.ddl_grades.SelectedValue;

        Label lbl_missing = (Label)e.Item.FindControl("lbl_report_missing_scores");
        lbl_missing.Text = "Missing Scores: " + this.rbl_SelectMissing.SelectedItem.Text;

        Label lbl_term = (Label)e.Item.FindControl("lbl_report_term");
        lbl_term.Text = "Term: " + this.hdn_term_text.Value;
      }

      if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
      {
        var rpt_courses = (Repeater)e.Item.FindControl("rpt_courses");
        var rpt_contacts = (Repeater)e.Item.FindControl("rpt_contacts");

        // CreateChildView takes the relation name and returns only the assignment rows whose
        // StuRefNum matches this student row.
        rpt_courses.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
        rpt_courses.DataBind();

        rpt_contacts.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("Stu_Contacts");
        rpt_contacts.DataBind();
      }

      // By the time the footer binds, every data item has been created. A count of zero therefore
      // means the Students table was empty, and the no-data label is shown.
      if (this.rpt_students.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
      {
        Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
        lbl_no_data.Visible = true;
      }
    }

    /// <summary>
    /// Same header and empty-result handling as the full report, but without nested repeaters,
    /// because the condensed table has no relations.
    /// </summary>
    protected void rpt_condensed_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      if (e.Item.ItemType == ListItemType.Header)
      {
        Label lbl_grade = (Label)e.Item.FindControl("lbl_report_grade");
        lbl_grade.Text = "Grade: " + this.ddl_grades.SelectedValue;

        Label lbl_missing = (Label)e.Item.FindControl("lbl_report_missing_scores");
        lbl_missing.Text = "Missing Scores: " + this.rbl_SelectMissing.SelectedItem.Text;

        Label lbl_term = (Label)e.Item.FindControl("lbl_report_term");
        lbl_term.Text = "Term: " + this.hdn_term_text.Value;
      }

      if (this.rpt_condensed.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
      {
        Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
        lbl_no_data.Visible = true;
      }
    }


    /// <summary>
    /// Shows only the radio list that matches the selected term type and enables search. A
    /// term-type value outside these five changes no visibility and leaves btn_search as it was.
    /// update_panel_search is refreshed so the change appears after an async postback.
    /// </summary>
    protected void ResetPage()
		{
			switch (Convert.ToInt32(this.ddl_term_types.SelectedItem.Value))
			{
				case 4:// Quarter
					this.rbl_Quarters.Visible = true;
					this.rbl_Semesters.Visible = false;
					this.rbl_Trimesters.Visible = false;
					this.rbl_Weeks.Visible = false;
					this.rbl_Summer.Visible = false;
					this.btn_search.Enabled = true;
					break;
				case 2:// Semester
					this.rbl_Quarters.Visible = false;
					this.rbl_Semesters.Visible = true;
					this.rbl_Trimesters.Visible = false;
					this.rbl_Weeks.Visible = false;
					this.rbl_Summer.Visible = false;
					this.btn_search.Enabled = true;
					break;
				case 8:// Trimmester
					this.rbl_Quarters.Visible = false;
					this.rbl_Semesters.Visible = false;
					this.rbl_Trimesters.Visible = true;
					this.rbl_Weeks.Visible = false;
					this.rbl_Summer.Visible = false;
					this.btn_search.Enabled = true;
					break;
				case 11: //Weeks
					this.rbl_Quarters.Visible = false;
					this.rbl_Semesters.Visible = false;
					this.rbl_Trimesters.Visible = false;
					this.rbl_Weeks.Visible = true;
					this.rbl_Summer.Visible = false;
					this.btn_search.Enabled = true;
					break;
				case 35: // summer
					this.rbl_Quarters.Visible = false;
					this.rbl_Semesters.Visible = false;
					this.rbl_Trimesters.Visible = false;
					this.rbl_Weeks.Visible = false;
					this.rbl_Summer.Visible = true;
					this.btn_search.Enabled = true;
					break;
			}
			this.update_panel_search.Update();
		}


		/// <summary>
		/// Called when the term type changes. It switches to the matching term radio list.
		/// </summary>
		protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
		{
			ResetPage();
		}


		/// <summary>
		/// Sends the edited email to the contacts filled in by lb_email_pri_contacts_Click, and
		/// sends a copy to the reply-to address. It then writes an HTML summary of the message and
		/// its send result to the external communication log.
		/// </summary>
		protected void btn_ok_send_email_pri_contacts_Click(object sender, System.EventArgs e)
    {
      ////Get the current user information
      String userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

      ////geting the data of logedin school from licensense specification page    
      System.Web.HttpContext appContext = System.Web.HttpContext.Current;
      string school_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
      string school_id = Lic_Specs.CurrentBuildingSpecs().lic_Number;
      // The school year comes from Session["schoolSpecsYear"] and the following year, joined with
      // a hyphen.
      string school_year_start = Convert.ToInt32(appContext.Session["schoolSpecsYear"]).ToString();
      string school_year_end = (Convert.ToInt32(appContext.Session["schoolSpecsYear"]) + 1).ToString();
      string school_year = school_year_start + "-" + school_year_end;

      string to_addresses = this.hdn_email_to.Value;
      string reply_to_address = this.txt_reply_to_address.Text;
      string subject = this.txt_email_subject.Text;
      string body = this.rad_editor_email_body.Content;
      string cc_addresses = this.txt_cc.Text;
      string bcc_addresses = this.txt_bcc.Text;

      // Major Cleansing

      // THIS REMOVES ALL THE ROGUE '<br />' TAG ISSUE TO
      // BE USERS
      Regex tagPattern = new Regex(@"(?is)^\s*(?:<br\s*/?>|<p[^>]*>(?:\s|&nbsp;|<br\s*/?>)*</p>|<div[^>]*>(?:\s|&nbsp;|<br\s*/?>)*</div>)+");
      // The ^ anchor limits this pattern to the start of the body. It strips a leading run of <br>
      // tags, or of <p>/<div> blocks that contain only whitespace, &nbsp; or <br>. For example,
      // "<p>&nbsp;</p><br/>Hi" becomes "Hi".
      body = tagPattern.Replace(body, string.Empty);

      Regex afterCloseTagTrash = new Regex(@"(?is)(</?(?:table|thead|tbody|tfoot|tr|td|th)[^>]*>)\s*(?:<br\s*/?>\s*)+");
      // Removes <br> runs that directly follow any opening or closing table-structure tag, keeping
      // the tag itself through $1. "</tr><br><br><tr>" becomes "</tr><tr>".
      body = afterCloseTagTrash.Replace(body, "$1");

      Regex beforeOpenTagTrash = new Regex(@"(?is)(?:<br\s*/?>\s*)+(</?(?:table|thead|tbody|tfoot|tr|td|th)[^>]*>)");
      // The mirror of the step above: removes <br> runs directly before a table-structure tag, so
      // "<br /><table>" becomes "<table>".
      body = beforeOpenTagTrash.Replace(body, "$1");

      Regex tagGap = new Regex(@">\s+<");
      // Drops whitespace between adjacent tags, for example "</td>\n  <td>" becomes "</td><td>".
      // The final Trim then removes outer whitespace left by the earlier replacements.
      body = tagGap.Replace(body, "><");

      body = body.Trim();
      // THIS THE END OF THE 'MAJOR CLEANSING' SESSIONS



      DataTable dt = Common.LoadAdminSettings();
      // Sender address and display name come from the first admin-settings row, so that table must
      // hold at least one row.
      string from_address = dt.Rows[0]["SendFromEmailAddress"].ToString();
      string send_from_displayname = dt.Rows[0]["SentFromDisplayName"].ToString();

      MailMessage messageToStudentsContacts = new MailMessage();
      MailMessage copyOfMessageToUser = new MailMessage();

      //validate rply to address
      if (!Common_thread_safe.IsValidEmailAddress(reply_to_address))
      {
        mpe_email_pri_contacts.Show();
        this.txt_reply_to_address.Focus();

        String email_error = "<script language='javascript'>alert('Required field: Reply To Address: [" + HttpUtility.JavaScriptStringEncode(reply_to_address) + "] is missing or not valid.');</script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Reply to Address Invalid", email_error, false);
        return;

      }


      string attachment1_name = "", attachment2_name = "";

      // The CC box is split on commas, and each part is checked after trimming. Parts that fail
      // validation are skipped without any message, and the rest are added. The same split is
      // repeated for the copy message further down.
      if (!String.IsNullOrEmpty(cc_addresses))
      {
        //seperate out to individual email addresses
        string[] ccs = cc_addresses.Split(',');

        foreach (string s in ccs)
        {
          string studentCCemailAddress = s.ToString();
          //validate email
          if (Common_thread_safe.IsValidEmailAddress(studentCCemailAddress.Trim()))
          {
            messageToStudentsContacts.CC.Add(studentCCemailAddress);
          }

        }//End - foreach
      }

      if (!String.IsNullOrEmpty(bcc_addresses))
      {
        //seperate out to individual email addresses
        string[] bccs = bcc_addresses.Split(',');

        foreach (string s in bccs)
        {
          string studentBCCemailAddress = s.ToString();

          //validate email
          if (Common_thread_safe.IsValidEmailAddress(studentBCCemailAddress.Trim()))
          {
            messageToStudentsContacts.Bcc.Add(studentBCCemailAddress);
          }

        }//End - foreach
      }


      //Send To Students/Contacts

      messageToStudentsContacts.From = new MailAddress(from_address, send_from_displayname);
      // hdn_email_to holds the comma-separated list built by lb_email_pri_contacts_Click.
      // MailAddressCollection.Add parses such a list into separate recipients.
      messageToStudentsContacts.ReplyToList.Add(reply_to_address);
      messageToStudentsContacts.To.Add(to_addresses);
      messageToStudentsContacts.Subject = subject;
      messageToStudentsContacts.Body = body;
      messageToStudentsContacts.IsBodyHtml = true;
      messageToStudentsContacts.Priority = MailPriority.Normal;

      //Send Copy To User

      if (!String.IsNullOrEmpty(cc_addresses))
      {
        //seperate out to individual email addresses
        string[] ccs2 = cc_addresses.Split(',');

        foreach (string s in ccs2)
        {
          string studentCCemailAddress = s.ToString();
          //validate email
          if (Common_thread_safe.IsValidEmailAddress(studentCCemailAddress.Trim()))
          {
            copyOfMessageToUser.CC.Add(studentCCemailAddress);
          }

        }//End - foreach
      }

      if (!String.IsNullOrEmpty(bcc_addresses))
      {
        //seperate out to individual email addresses
        string[] bccs2 = bcc_addresses.Split(',');

        foreach (string s in bccs2)
        {
          string studentBCCemailAddress = s.ToString();

          //validate email
          if (Common_thread_safe.IsValidEmailAddress(studentBCCemailAddress.Trim()))
          {
            copyOfMessageToUser.Bcc.Add(studentBCCemailAddress);
          }

        }//End - foreach
      }

      copyOfMessageToUser.From = new MailAddress(from_address, send_from_displayname);
      copyOfMessageToUser.ReplyToList.Add(reply_to_address);
      // The copy goes to the reply-to address, with the same CC and BCC, so the sending user keeps
      // a record.
      copyOfMessageToUser.To.Add(reply_to_address);
      copyOfMessageToUser.Subject = subject;
      copyOfMessageToUser.Body = body;
      copyOfMessageToUser.IsBodyHtml = true;
      copyOfMessageToUser.Priority = MailPriority.Normal;



      //file upload page 1

      Double listLimit = 20000000;//20MB
      Double totalFileSize = 0;

      // The limit is checked against the combined upload size, 20,000,000 bytes. Example: uploads
      // of 12,000,000 and 9,000,000 bytes total 21,000,000, so the method alerts and returns
      // before either message is sent.
      if (FileUpload1.HasFile)
      {
        totalFileSize = totalFileSize + FileUpload1.PostedFile.ContentLength;

        attachment1_name = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);

        // One Attachment object, reading the upload stream, is added to both messages, so both
        // sends read the same stream.
        Attachment attachment = new Attachment(FileUpload1.FileContent, attachment1_name);
        messageToStudentsContacts.Attachments.Add(attachment);
        copyOfMessageToUser.Attachments.Add(attachment);
      }


      ////file upload page 2
      if (FileUpload2.HasFile)
      {

        totalFileSize = totalFileSize + FileUpload2.PostedFile.ContentLength;

        attachment2_name = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);

        Attachment attachment2 = new Attachment(FileUpload2.FileContent, attachment2_name);
        messageToStudentsContacts.Attachments.Add(attachment2);
        copyOfMessageToUser.Attachments.Add(attachment2);
      }

      if (totalFileSize > listLimit)
      {

        string email_error = "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Attachment(s) Too Large", email_error, false);

        return;
      }



      string studentSendErrorStatusMessage = "";
      //sending copy of the message to the user
      Common.SendEmail(copyOfMessageToUser, ref studentSendErrorStatusMessage);


      string studentSendSuccessStatusMessage = "";
      string status = "";
      if (!PrireTia.Common.SendEmail(messageToStudentsContacts, ref studentSendSuccessStatusMessage))
      {
        String email_error = "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(studentSendSuccessStatusMessage) + "'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", email_error, false);
        status = "Error:  " + studentSendSuccessStatusMessage;
      }
      else
      {
        String email_error = "<script language='javascript'>alert('Email sent!'); </script>";
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", email_error, false);

        status = "Successful";
      }


      // Builds the log entry as an HTML table. Addresses, CC/BCC text, subject and status are
      // HTML-encoded, but the body is stored as-is. The school ID is padded to three digits, for
      // example "7" becomes "007".
      string logContents = "<table>";
      logContents += "<tr><td><b>" + school_year + " " + school_name + "(" + school_id.PadLeft(3, '0') + ") Email sent from Edit Schedule and Grades by user: </b>" + userName + ". </td></tr>";
      logContents += "<tr><td><b>From:  </b>" + HttpUtility.HtmlEncode(messageToStudentsContacts.From.ToString()) + "</td></tr>";
      logContents += "<tr><td><b>Reply To:  </b>" + HttpUtility.HtmlEncode(messageToStudentsContacts.ReplyToList.ToString()) + "</td></tr>";
      logContents += "<tr><td><b>Cc: </b>" + HttpUtility.HtmlEncode(txt_cc.Text) + "</td></tr>";
      logContents += "<tr><td><b>Bcc: </b>" + HttpUtility.HtmlEncode(txt_bcc.Text) + "</td></tr>";
      logContents += "<tr><td><b>Subject:  </b>" + HttpUtility.HtmlEncode(subject) + "</td></tr>";
      logContents += "<tr><td><b>To:  </b>" + HttpUtility.HtmlEncode(messageToStudentsContacts.To.ToString()) + "</td></tr>";
      logContents += "<tr><td><b>Body:  </b>" + body + "</td></tr>";
      logContents += "<tr><td><b>Status:  </b>" + HttpUtility.HtmlEncode(status) + "</td></tr></table>";


      short userLogged_RoleID = 25; // Documnetation UserRoleId(Staff)
      SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(
        CommunicationModuleID: 1, //(1 - Email)
        schoolID: school_id.PadLeft(3, '0'),
        schoolYear: school_year,
        logContents: logContents,
        CommunicationOriginID: userLogged_RoleID,
        CommunicationOriginName: userName
        );


    }//End method btn_ok_send_email_pri_contacts_Click




    /// <summary>
    /// Runs from the email link in one student row of the full report. It resets the modal's fields
    /// and fills them from that row: subject from the student label, recipients from the contact
    /// repeater, and body from the rendered course repeater plus the user's plain-text signature.
    /// Then it opens the modal.
    /// </summary>
    protected void lb_email_pri_contacts_Click(object sender, System.EventArgs e)
    {

      //load from address
      DataTable dt = PrireTia.Common.LoadAdminSettings();

      string from_address = dt.Rows[0]["SendFromEmailAddress"].ToString();
      string send_from_displayname = dt.Rows[0]["SentFromDisplayName"].ToString();

      this.txt_reply_to_address.Text = "";

      // With no sender address configured, a notice is shown and sending is disabled. In the other
      // branch the send button is not enabled here; that happens below only when at least one
      // contact address was found.
      if (string.IsNullOrEmpty(from_address))
      {
        this.lbl_from_address_data.Text = "'Send From Email Address' is not set for this building in File->Administrator Options";
        this.btn_send_email_pri_contacts.Enabled = false;

      }
      else
      {
        string from_address_full = HttpUtility.HtmlEncode(new MailAddress(from_address, send_from_displayname).ToString());

        this.lbl_from_address_data.Text = from_address_full;
        this.lbl_from_address_data.ToolTip = "'Send From Email Address' is set for this building in File->Administrator Options";
      }


      this.txt_cc.Text = "";
      this.txt_bcc.Text = "";
      this.lbl_pri_contacts_data.Text = "";
      this.hdn_email_to.Value = "";
      this.txt_email_subject.Text = "";

      //load email signature
      int userID = CurrentUserSettings.GetCurrentUserSettings().UserID;
      MySqlConnection sqlConnection = new MySqlConnection(DataAccess.ConnectionString());


      // The signature is fetched with a new connection object. Tags are stripped with the
      // non-greedy "<.*?>" and every &nbsp; is dropped, so "<b>Office</b>&nbsp;" becomes "Office".
      string emailSignatureRow = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(userID, sqlConnection);
      // strip html
      String plainEmailSignature = System.Text.RegularExpressions.Regex.Replace(emailSignatureRow, "<.*?>", string.Empty);
      plainEmailSignature = plainEmailSignature.Replace("&nbsp;", "");



      //grab the row the contact email buttin is on

      Control c = (Control)sender;

      // The sender's NamingContainer is the RepeaterItem of the clicked row, so FindControl
      // searches only that student's labels and nested repeaters.
      Control item = c.NamingContainer;
      this.txt_email_subject.Text = "Missing Assignment List for " + ((Label)item.FindControl("lbl_student_data")).Text;
      
      Repeater rpt_contacts = (Repeater)item.FindControl("rpt_contacts");



      string to_address_list = "";
      string to_name_list = "";
      String studentEmails = "";

      foreach (RepeaterItem items in rpt_contacts.Items)
      {
        if (items.ItemType == ListItemType.Item || items.ItemType == ListItemType.AlternatingItem)
        {

          string contactName = ((HiddenField)items.FindControl("hf_ContactName")).Value.ToString();

          String contactEmail = "";
          String StudentEmail = "";



          // Runs i from 1 to 8 over the hidden fields of each contact row. Only i 1 and 2 have
          // student-email fields. Every contact row belongs to the same student, so the Contains
          // check stops that student's addresses from being collected once per contact.
          for (int i = 1; i < 9; i++)
          {
            //student email
            //cc only emails, we don't need to contact them
            if (i <= 2)
            {
              StudentEmail = ((HiddenField)items.FindControl("hf_StudentEmail" + i.ToString())).Value.ToString();

              if (StudentEmail.Trim() != "" && !studentEmails.Contains(StudentEmail.Trim()))
              {
                studentEmails += StudentEmail + ",";
              }
            }

            contactEmail = ((HiddenField)items.FindControl("hf_ContactEmail" + i.ToString())).Value.ToString();

            // Each address not already in the list adds one address and one quoted contact name. A
            // contact with two different addresses therefore appears twice in the name list.
            if (contactEmail.Trim() != "" && !to_address_list.Contains(contactEmail.Trim()))
            {
              to_name_list = to_name_list + @"""" + contactName + @"""" + ", ";
              to_address_list = to_address_list + contactEmail + ",";
            }
          }//End - for loop
        }
      }//End - foreach


      Repeater rpt_courses = (Repeater)item.FindControl("rpt_courses");

      System.IO.StringWriter writer = new System.IO.StringWriter();
      var textWriter = new HtmlTextWriter(writer);

      // Renders the student's course repeater, as bound for the report, to HTML. That HTML becomes
      // the starting email body.
      rpt_courses.RenderControl(textWriter);

      rad_editor_email_body.Content = writer.ToString();



      //add student CCs first
      if (!string.IsNullOrEmpty(studentEmails))
      {
        // Removes the trailing comma. The student addresses then go into CC, not To.
        studentEmails = studentEmails.Remove(studentEmails.Length - 1, 1);
        this.txt_cc.Text = studentEmails;
      }


      // With no contact addresses there is nobody to send to, so every input and the send button
      // are disabled. The modal still opens so the user can see this.
      if (to_address_list == "")
      {
        this.txt_reply_to_address.Enabled = false;
        this.txt_email_subject.Enabled = false;
        rad_editor_email_body.Enabled = false;
        this.btn_send_email_pri_contacts.Enabled = false;
        this.txt_cc.Enabled = false;
        this.txt_bcc.Enabled = false;
      }
      else
      {
        // Trims the trailing ", " (two characters) from the names and the trailing "," from the
        // addresses. For example, "\"A\", \"B\", " becomes "\"A\", \"B\"".
        to_name_list = to_name_list.Remove(to_name_list.Length - 2, 2);
        this.lbl_pri_contacts_data.Text = to_name_list;
        to_address_list = to_address_list.Remove(to_address_list.Length - 1, 1);
        this.hdn_email_to.Value = to_address_list;

        this.txt_reply_to_address.Enabled = true;
        this.txt_email_subject.Enabled = true;
        rad_editor_email_body.Enabled = true;
        this.btn_send_email_pri_contacts.Enabled = true;
        this.txt_cc.Enabled = true;
        this.txt_bcc.Enabled = true;

      }

      // The signature is appended after the rendered course list, following two newlines. Because
      // it is done last, it is kept in both branches above.
      this.rad_editor_email_body.Content = this.rad_editor_email_body.Content + "\n\n" + plainEmailSignature;

      mpe_email_pri_contacts.Show();

    }//End method lb_email_pri_contacts_Click



    protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
    {
      ManageSelect();
    }

    /// <summary>
    /// "R" shows the student picker and clears any previously picked students. "G" shows the grade
    /// dropdown and rebinds it, which puts "All" back at the top. Any other value changes nothing.
    /// </summary>
    protected void ManageSelect()
    {
      switch (this.rbl_select.SelectedValue.ToString())
      {
        case "R":  //Random
          this.ph_random.Visible = true;
          this.ph_grade.Visible = false;
          this.lbox_student_sub.Items.Clear();
          break;
        case "G":  //Grade
          this.ph_random.Visible = false;
          this.ph_grade.Visible = true;
          LoadGrades();
          break;
      }
    }



    //for search data

    protected DataTable LoadStudents(string limit, string expression)
    {
      bool include_buildings = true;
      bool include_endDate_statuses = true;
      bool includeGrades = true;

      // Always asks for buildings, end-date statuses and grades. Only the row limit and the search
      // text vary between calls.
      return Student.LoadStudentNamesBuilding(include_buildings, limit, expression, include_endDate_statuses, includeGrades);
    }


    /// <summary>
    /// Load-on-demand handler for the student combo box. The typed text is passed through
    /// StringCleaner and results are capped by the "LIMIT 150" fragment. The bound StudentID is the
    /// value that GenerateDataset later matches against s.StudentID.
    /// </summary>
    protected void wc_students_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
      var sLimit = "LIMIT 150";

      var dt = LoadStudents(sLimit, Common_thread_safe.StringCleaner(e.Text));
      this.wc_students.DataTextField = "FullName";
      this.wc_students.DataValueField = "StudentID";
      this.wc_students.DataSource = dt;
      this.wc_students.DataBind();
    }


    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
      string value = this.wc_students.SelectedValue;

      // An empty selection adds nothing. There is no duplicate check, so the same student can be
      // added twice; that only repeats the ID in the IN list.
      if (value != "")
      {
        ListItem li = new ListItem();
        li.Value = value;
        li.Text = this.wc_students.Text;
        this.lbox_student_sub.Items.Add(li);
        this.lbox_student_sub.DataBind();

      }

      // Clears the combo box and refocuses it, so the next student can be searched for straight
      // away.
      this.wc_students.Text = "";
      this.wc_students.Focus();
    }

    /// <summary>
    /// Clicking an entry removes it. A new ListItem with the same Value and Text is enough, because
    /// ListItemCollection.Remove finds items by ListItem equality, which compares those two
    /// properties. With duplicates, only the first match is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
      ListItem li = new ListItem();
      li.Value = this.lbox_student_sub.SelectedItem.Value;
      li.Text = this.lbox_student_sub.SelectedItem.Text;
      this.lbox_student_sub.Items.Remove(li);
    }

    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
      {

        var score_note_ph = (PlaceHolder)e.Item.FindControl("ph_score_note_data");
        DataRowView drv = e.Item.DataItem as DataRowView;

        // The score-note placeholder shows only when the checkbox is ticked and the note is
        // non-empty. A NULL note from the left join converts to "" and stays hidden.
        if (cb_include_score_notes.Checked && !drv.Row["ScoreNote"].ToString().Equals(""))
        {
          score_note_ph.Visible = true;
        }
        else
        {
          score_note_ph.Visible = false;
        }
      }
    }

  }
