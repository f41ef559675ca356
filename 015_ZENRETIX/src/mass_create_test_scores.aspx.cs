/*
 * Lets a user pick a course section and a test, then inserts one test score row for each member
 * student scheduled in that section, all with the same score and date. Page_Load sets the building
 * number on every request and, on first load, fills the course, section, category and test
 * dropdowns. Changing the course refills the sections, and changing the category refills the
 * tests. Saving takes two steps: btn_prepare_Click counts the students and shows a verify panel
 * with course and section locked, then btn_verify_Click parses the date, runs an INSERT ... SELECT
 * and unlocks the form. btn_cancel_Click unlocks the form without writing anything.
 */
using System;
using System.Web;
using System.Web.UI;

using AjaxControlToolkit;
using System.Data;
using System.Configuration;
using TelmeLio;
using ZENRETIXSecurity;
using ZENRETIXPassword;
using GalmeNia;
using ZENRETIXOrgTables;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using ElsaVo;
using DorneNia;

public partial class mass_create_test_scores : System.Web.UI.Page
{
    /// <summary>
    /// Building number used to filter students by DbBuildingNumber in every query; it is set in
    /// Page_Load on each request, so it is ready before any button or dropdown handler reads it.
    /// </summary>
    Int16 current_building_number ;
    protected void Page_Load(object sender, EventArgs e)
    {
        String license_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        
        
        // Convert.ToInt16 throws if the license number is not numeric or is above 32767.
        current_building_number = Convert.ToInt16(license_number);

        if (!IsPostBack)  //load the database controls on first load up  
        {
            // When LoggedIntoDistrict is true, the method returns here, so the permission check
            // and the dropdown loading below run only when it is false.
            if (Lic_Specs.LoggedIntoDistrict()) {   // user has selected a district      
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return; 
            }
            else {       
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // A user without the mass_create_test_scores privilege is redirected before any data
            // is loaded.
            if (!CurrentUserSettings.GetCurrentUserPriv(TestScoresPermGroup.mass_create_test_scores))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadCourseData();
            // The section list is filled for whichever course is selected right after binding;
            // with no courses it stays empty.
            update_to_section();

            ddl_to_course.SelectedIndex = -1;

            // With no courses that have sections, the course, section and prepare controls are
            // disabled, so a save cannot start.
            if (ddl_to_course.Items.Count == 0)
            {
                ddl_to_course.Enabled = false;
                ddl_to_section.Enabled = false;
                btn_prepare.Enabled = false;

            }
            LoadTestCategory();
            LoadTestsByCategory();




        }



    }


    /// <summary>
    /// Binds the course dropdown with the course number as the value, showing only courses that
    /// have at least one section.
    /// </summary>
    protected void LoadCourseData()
    {
        String courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String courseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");


        // A missing session value converts to 0 and so falls into the pre-2021 display branch.
        int schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        String sqlstring = "SELECT c.CourseNum , c.CourseName ";
        // uses raw number up until schoolYear 2020, then uses new user course ID.
        if (schoolSpecsYear >= 2021)
        {
            sqlstring += ", CAST(CONCAT(c.UserCourseID, ' - ', IF (c.CourseName IS NULL, '', c.CourseName)) AS CHAR(100)) AS CourseDisplay , CAST(c.UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {

            // Pads the course number to three digits, so course 7 named Algebra shows as "007 -
            // Algebra". It sorts by the raw number.
            sqlstring += ", CAST(CONCAT(LPAD(c.CourseNum,3,'0'), ' - ', IF (c.CourseName IS NULL, '', c.CourseName)) AS CHAR(100)) AS CourseDisplay , c.CourseNum AS CourseNumSort ";
        }

        // The LEFT JOIN leaves SectionCount NULL for courses with no rows in the sections table.
        sqlstring += ", cs.SectionCount FROM " + courseTable + " c LEFT JOIN " +
       "    (SELECT CourseNum, COUNT(SectionID) AS SectionCount" +
       "      FROM " + courseSectionTable + "" +
        "     GROUP BY CourseNum) cs ON c.CourseNum = cs.CourseNum ORDER BY CourseNumSort ASC;";

        DataTable courses = DataAccess.RunSqlQuerywithDataTable(sqlstring);
        // Binding a DataTable goes through its DefaultView, so this filter drops courses whose
        // SectionCount is NULL from the dropdown.
        courses.DefaultView.RowFilter = "SectionCount is not null";

        ddl_to_course.DataTextField = "CourseDisplay"; //What we see
        ddl_to_course.DataValueField = "CourseNum";  //What is behind the scenes.
        ddl_to_course.DataSource = courses;
        ddl_to_course.DataBind();
        update_panel_overall.Update();

    }

  
    /// <summary>
    /// Handler for a course change: rebuilds the section list for the new course.
    /// </summary>
    protected void ddl_to_course_clicked(Object sender, EventArgs e)
    {

        update_to_section();

    }

    /// <summary>
    /// Handler for a category change: reloads the tests for that category.
    /// </summary>
    protected void ddl_test_category_clicked(Object sender, EventArgs e)
    {
        LoadTestsByCategory();
    }

    /// <summary>
    /// Lists only categories that contain at least one test the current user has marked
    /// IsShowOnScreen in TestScorePreferences. It then preselects the first category so
    /// LoadTestsByCategory has a value to read.
    /// </summary>
    protected void LoadTestCategory()
    {
        String StaticTestCodesTable = "Static_TestCodes";
        String StaticTestCategoryTable = "static_test_categories";
        String TestScorePreferencesTable = "TestScorePreferences";

        CurrentUserSettings settings;
        // Reads the user object from session; its UserID limits the preferences join to this user.
        settings = (CurrentUserSettings)Session["currUserObject"];
       
        // GROUP BY CategoryNumber collapses the many test rows per category into one dropdown
        // entry.
        DataTable categories = DataAccess.RunSqlQuerywithDataTable("SELECT c.CategoryName," +
                                                                        "  c.CategoryNumber, " +
                                                                        " c.RecordType " +
                                                                        "FROM " + StaticTestCategoryTable + " c " +
                                                                        "JOIN " + StaticTestCodesTable + " t " +
                                                                        "ON t.CategoryNumber=c.CategoryNumber " +
                                                                        "JOIN " + TestScorePreferencesTable + " p " +
                                                                        "ON t.TestID = p.TestId " +
                                                                        "WHERE p.UserRecordNumber = " + settings.UserID + 
                                                                        " AND p.IsShowOnScreen = true " +
                                                                        "GROUP BY c.CategoryNumber " + 
                                                                        "ORDER BY c.CategoryName");
        ddl_test_category.DataTextField = "CategoryName";
        ddl_test_category.DataValueField = "CategoryNumber";
        ddl_test_category.DataSource = categories;
        ddl_test_category.DataBind();

        if (categories.Rows.Count == 0)
        {
            // With no categories the selected value is set to "0", which LoadTestsByCategory then
            // queries as a category number.
            ddl_test_category.SelectedValue = "0";
        }
        else
        {
            ddl_test_category.SelectedValue = Convert.ToString(categories.Rows[0]["CategoryNumber"]);
        }
    }



    /// <summary>
    /// Lists every test in the selected category that is active in the session's school year. Tests
    /// here are not narrowed by the user's preferences; only the category list is.
    /// </summary>
    protected void LoadTestsByCategory()
    {
        String StaticTestCodesTable = "Static_TestCodes";
        String categoryNumber = ddl_test_category.SelectedValue;

        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable TestNames =
            DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(TestName, ' - ', Description) as TestName, " +
                                    " TestID, " +
                                   " RecordType " +
                                " FROM " + StaticTestCodesTable + " WHERE CategoryNumber=" + Convert.ToInt32(categoryNumber) + " AND " +
                                "(StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear + ") " + 
                                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear + ") " +
                                " ORDER BY TestName;");



        // Items are cleared first so a category change does not leave the previous category's
        // tests in the list.
        ddl_test_name.Items.Clear();
        ddl_test_name.DataTextField = "TestName";
        ddl_test_name.DataValueField = "TestID";
        ddl_test_name.DataSource = TestNames;
        ddl_test_name.DataBind();

        if (TestNames.Rows.Count == 0)
        {
            ddl_test_name.SelectedValue = "0";
        }
        else
        {
            ddl_test_name.SelectedValue = Convert.ToString(TestNames.Rows[0]["TestID"]);
        }

    }


    /// <summary>
    /// Rebuilds the section dropdown for the selected course. Each item's text combines term,
    /// period, enrollment, days met, teacher and room, and its value is the SectionID.
    /// </summary>
    protected void update_to_section()
    {

        ddl_to_section.Items.Clear();
        

        String CourseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String CourseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String CourseSectionDaysTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");

        String sysTeacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        String sysRoomTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        String sGTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String sTable = SqlTableDefinitions.GetAYearTablename("Students");

        String chosen_to_course = ddl_to_course.SelectedValue;
        int chosen_course_num;
        // An empty or non-numeric selection leaves chosen_course_num at 0. The query is skipped
        // below when the selection is empty.
        Int32.TryParse(chosen_to_course, out chosen_course_num);


        // Pivots the per-day rows into columns Day1..Day12, each holding the summed IsDayMet for
        // that day number. This gives one row per course and section.
        String SQLDaysMetMatrix = "SELECT CourseNum , SectionID , " +
                "SUM(IF(DayNumber=1,IsDayMet,0)) AS Day1 , " +
                "SUM(IF(DayNumber=2,IsDayMet,0)) AS Day2 , " +
                "SUM(IF(DayNumber=3,IsDayMet,0)) AS Day3 , " +
                "SUM(IF(DayNumber=4,IsDayMet,0)) AS Day4 , " +
                "SUM(IF(DayNumber=5,IsDayMet,0)) AS Day5 , " +
                "SUM(IF(DayNumber=6,IsDayMet,0)) AS Day6 , " +
                "SUM(IF(DayNumber=7,IsDayMet,0)) AS Day7 , " +
                "SUM(IF(DayNumber=8,IsDayMet,0)) AS Day8 , " +
                "SUM(IF(DayNumber=9,IsDayMet,0)) AS Day9 , " +
                "SUM(IF(DayNumber=10,IsDayMet,0)) AS Day10 , " +
                "SUM(IF(DayNumber=11,IsDayMet,0)) AS Day11 , " +
                "SUM(IF(DayNumber=12,IsDayMet,0)) AS Day12 " +
                "FROM " + CourseSectionDaysTable + " " +
                "GROUP BY CourseNum, SectionID";


        // Counts distinct member students per course and section in the current building, so a
        // student with several schedule rows counts once.
        String SQLStuCount = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount " +
                "FROM " + sGTable + " sg JOIN " + sTable + " s ON sg.StuRefNum = s.StuRefNum " +
                "WHERE DbBuildingNumber = " + current_building_number +
                " AND s.IsMember = 1 " +
                "GROUP BY sg.Courses, sg.Sections";


        String sqlstring =" SELECT c.CourseNum  " +
                ", cs.SectionID  " +
                ", c.CourseTermType " + // needed for decoding to friendly strings by ScheduleUtils_thread_safe.cs
                ", cs.TermCode " +
                ", cs.Period " +
                ", t.Teacher  " +
                ", r.Room " +
                ", csd.Day1 " +
                ", csd.Day2 " +
                ", csd.Day3 " +
                ", csd.Day4 " +
                ", csd.Day5 " +
                ", csd.Day6 " +
                ", csd.Day7 " +
                ", csd.Day8 " +
                ", csd.Day9 " +
                ", csd.Day10 " +
                ", csd.Day11 " +
                ", csd.Day12 " +
                ", sct.StuCount  "+
                "FROM " + CourseTable + " c JOIN " + CourseSectionTable + " cs ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + sysTeacherTable + " t ON cs.Teacher = t.TeacherNumber " +
                "LEFT JOIN " + sysRoomTable + " r ON cs.Room = r.RoomNumber " +
                "LEFT JOIN (" + SQLDaysMetMatrix +") csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID " + 
                "LEFT JOIN (" + SQLStuCount + ") sct ON cs.CourseNum = sct.Courses AND cs.SectionID = sct.Sections " + 
                "WHERE c.CourseNum = " + chosen_course_num +
                "  ORDER BY  cs.TermCode  ASC , cs.Period ASC , t.Teacher ASC;";


        DataTable sf_results;

        if (chosen_to_course != "")
        {
            sf_results =
                DataAccess.RunSqlQuerywithDataTable(sqlstring);

            int sectionNum = 0;
            // Loads the days-met data for the whole course once, and each section's text is then
            // looked up from it inside the loop.
            var coursesInMemSchedule = Courses.InMem_InitDaysMetForACourseSection(Convert.ToInt32(chosen_to_course));

            String temp_term = "";
            foreach (DataRow r_item in sf_results.Rows)
            {
                sectionNum = Convert.ToInt32(r_item["SectionID"]);

                // A section with no TermCode shows "----" instead of a term name built from the
                // course term type and term code.
                if (Convert.IsDBNull(r_item["TermCode"])) {
                    temp_term = "----";
                }
                else {
                    temp_term = ScheduleUtils_thread_safe.GenerateTermDisplayName(
                        (int)Convert.ToInt16(r_item["CourseTermType"].ToString()),
                        (int)Convert.ToInt16(r_item["TermCode"].ToString())); 
                }


                if (Convert.IsDBNull(r_item["Period"]))
                {
                    temp_term += " Per -- ";
                }
                else
                {
                    temp_term += " Per " + r_item["Period"].ToString() + " ";
                }

                // A section with no enrolled members has a NULL StuCount, which prints as "Enr "
                // followed by nothing.
                temp_term += " Enr " +   r_item["StuCount"].ToString() + " ";


                temp_term += Courses.InMem_GetDaysMetForACourseSection(coursesInMemSchedule, Convert.ToInt32(chosen_to_course), sectionNum);
                temp_term += " " + r_item["Teacher"].ToString();
                temp_term += " " + r_item["Room"].ToString();


                ListItem item = new ListItem(temp_term, r_item["SectionID"].ToString());
                ddl_to_section.Items.Add(item);

            }
        }

    }

    /// <summary>
    /// First step of saving. It locks the course and section dropdowns so the selection being
    /// confirmed cannot change. It then shows the student count and the chosen test, course and
    /// section in the verify panel.
    /// </summary>
    protected void btn_prepare_Click(object sender, EventArgs e)
    {
        String sGTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String sTable = SqlTableDefinitions.GetAYearTablename("Students");

        pnl_verify.Visible = true;

        ddl_to_course.Enabled = false;
        ddl_to_section.Enabled = false;
      



        // DISTINCT on student columns keeps a student listed in several schedule rows for the same
        // course and section from being counted twice.
        DataTable results_for_stucount =
            DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.*  FROM " + sGTable + " sg " +
            "  INNER JOIN " + sTable + " s " +
            " ON sg.StuRefNum=s.StuRefNum " +
            " WHERE s.DbBuildingNumber=" + current_building_number +
            " AND sg.Courses = " + Convert.ToInt32(ddl_to_course.SelectedValue) +
            " AND sg.Sections = " + Convert.ToInt32(ddl_to_section.SelectedValue) +
            " AND s.IsMember='1';");  //16 August 2013  Two Section One Course for example  Block and MS Wordnext to the same course  causes duplicates //20 August  Changed JOIN to Inner Join and added distinct


        int number_of_students_in_course_section = results_for_stucount.Rows.Count;

        String verify_string = "You have selected to create test scores for " + number_of_students_in_course_section.ToString() + " students";

        String verify_string2 = "for test/assessment " + ddl_test_name.SelectedItem.Text;

        String verify_string3 = " for students in Course " + ddl_to_course.SelectedItem.Text + ", " + ddl_to_section.SelectedItem.Text;




        lbl_perform_verify.Text = verify_string;
        lbl_perform_verify2.Text = verify_string2;
        lbl_perform_verify3.Text = verify_string3;
        
        // Both update panels are refreshed because the locked dropdowns sit in one panel and the
        // verify labels in the other.
        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Second step of saving. It checks the date, builds the score literal and inserts one
    /// TestScores row per matching member student. It then reports the count, hides the verify
    /// panel and unlocks the course and section.
    /// </summary>
    protected void btn_verify_Click(object sender, EventArgs e)
    {
        String sGTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String sTable = SqlTableDefinitions.GetAYearTablename("Students");
        String TestScoresTable = "TestScores";

        String rawdate = txt_date.Text;
        short dateType = -1;
        String formatted_date = ParseAssessmentDate(rawdate, out dateType);

        // An unrecognized date shows an alert and returns before anything is written, leaving the
        // verify panel open.
        if (dateType == -1) //not valid
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "dateScript", "<script language='javascript'>alert('The date is not in a recognized format.'); </script>", false);
            return;
        }

        String scoreString = txt_score.Text;
        if (scoreString == "")
        {
            // An empty score is written as SQL NULL. Any other text is escaped with MySqlHelper
            // and quoted as a string literal.
            scoreString = "NULL";
        }
        else
        {
            scoreString = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(scoreString) + "'";
        }


        // The count is taken again at save time rather than reused from the prepare step, and it
        // is used only in the success message.
        int number_of_students_in_course_section =
            DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.*  FROM " + sGTable + " sg " +
                                                "  INNER JOIN " + sTable + " s " +
                                                " ON sg.StuRefNum=s.StuRefNum " +
                                                " WHERE s.DbBuildingNumber=" + current_building_number +
                                                " AND sg.Courses = " + Convert.ToInt32(ddl_to_course.SelectedValue) +
                                                " AND sg.Sections = " + Convert.ToInt32(ddl_to_section.SelectedValue) +
                                                " AND s.IsMember='1';").Rows.Count;  //16 August 2013  Two Section One Course for example  Block and MS Wordnext to the same course  causes duplicates //20 August  Changed JOIN to Inner Join and added distinct



        // Each inserted row takes the student's current Grade from the students table, the
        // selected TestID, the shared score, date and date type, and Now() as CreationDate.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + TestScoresTable + " (StuRefNum, TestID, Grade, Score, Date, DateType, CreationDate) " +
                                          "SELECT sg.StuRefNum , " + Convert.ToInt32(ddl_test_name.SelectedValue) + " , s.Grade , " + scoreString + " , " + formatted_date + " , " +
                                          dateType + " , Now() " +
                                        "FROM " + sGTable + " sg " +
                                        "JOIN " + sTable + " s ON sg.StuRefNum = s.StuRefNum " +
                                        "WHERE sg.Courses = " + Convert.ToInt32(ddl_to_course.SelectedValue) +
                                        " AND sg.Sections = " + Convert.ToInt32(ddl_to_section.SelectedValue) +
                                        " AND s.DbBuildingNumber = " + current_building_number +
                                        " AND s.IsMember = 1;");

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CompletedScript", "<script language='javascript'>alert('Successfully created test score records for " + number_of_students_in_course_section.ToString() + " students.'); </script>", false);

        pnl_verify.Visible = false;

        ddl_to_course.Enabled = true;
        ddl_to_section.Enabled = true;

        // Rebuilds the section list so the enrollment counts in it are current after the save.
        update_to_section();


        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";

        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Leaves the verify step without writing: hides the panel, unlocks course and section, and
    /// clears the verify labels.
    /// </summary>
    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        pnl_verify.Visible = false;
        ddl_to_course.Enabled = true;
        ddl_to_section.Enabled = true;

       
        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";

        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Converts the entered date to a quoted MySQL date literal and reports its precision in
    /// datetype: 0 for full date, 1 for month and year, 2 for year only, -1 for unrecognized. For
    /// unrecognized input it returns an empty string.
    /// </summary>
    protected string ParseAssessmentDate(String imm_date, out short datetype)
    {
        String mysqldate = "";
        imm_date = imm_date.Trim();

        if (imm_date == "")
        {
            // An empty date box falls back to today's short date string, whose format follows the
            // server culture.
            imm_date = DateTime.Today.ToShortDateString();
        }

        datetype = -1;  
        // Patterns check only shape: month 1–12 with an optional leading zero, day up to 31, and a
        // year of two digits or 19xx/20xx. "12/31/24" matches the full date pattern, and "3/2024"
        // matches month/year.
        String regex_fulldate_string = "^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9])|([0-2][0-9])|(3[0-1]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        String regex_monthdateString =
                    "^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        String regex_yeardateString =
                    "^(([0-9][0-9])|((19|20)[0-9][0-9]))$";

        RegexStringValidator validator = new RegexStringValidator(regex_fulldate_string);
        RegexStringValidator validator2 = new RegexStringValidator(regex_monthdateString);
        RegexStringValidator validator3 = new RegexStringValidator(regex_yeardateString);
       
        // Validate throws when the input does not match, so datetype is set only on a match. The
        // three patterns differ in slash count, so at most one of them can match.
        try
        {
            validator.Validate(imm_date);
            datetype = 0;
        }
        catch
        {

        }

        try
        {
            validator2.Validate(imm_date);
            datetype = 1;
        }
        catch
        {

        }

        try
        {   
                validator3.Validate(imm_date);
                datetype = 2; 
        }
        catch
        {

        }
        

        if (imm_date.Length > 0)
        {
            if (datetype == 0 ) //full date
            {

                // The full date goes to ReformatDateForMySQL. The month/year and year-only forms
                // use the NoDay and NoDayOrMonth variants of that helper.
                mysqldate = "'" + Common_thread_safe.ReformatDateForMySQL(imm_date) + "'";
            }
            else if (datetype == 1) //month year
            {
                mysqldate = "'" + Common_thread_safe.ReformatDateForMySQL_NoDay(imm_date) + "'";
            }

            else if (datetype == 2) //year only 
            {
                mysqldate = "'" + Common_thread_safe.ReformatDateForMySQL_NoDayOrMonth(imm_date) + "'";
            }
        }
        else
        {
            mysqldate = "'" + DateTime.Today.ToShortDateString() + "'";
        }

        return mysqldate;
    }
}
