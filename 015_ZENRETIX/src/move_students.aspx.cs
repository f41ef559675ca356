/*
 * Moves or copies students' schedule rows from one course section to another in the current
 * building, in two steps: prepare, then verify. On first load Page_Load branches on district login
 * and privilege, fills the year dropdown with the current and previous year codes, records the
 * first year with data, and fills the course and section dropdowns through LoadCourseData,
 * update_from_section and update_to_section. btn_prepare_Click counts the students in the chosen
 * from-section, describes the operation in the verify labels and locks the selectors.
 * btn_verify_Click counts again, runs an UPDATE (move) or an INSERT…SELECT (copy), records SIF
 * events when enabled, then unlocks and refreshes the lists; btn_cancel_Click only unlocks. State
 * is shared through the session keys currentSQLYear and schoolSpecsYear, the ViewState-backed
 * firstYearClient and the dropdowns' selections.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using ElsaVo;
using PrireTia;

public class move_students : Page
{
    /// <summary>
    /// Page_Load sets this from Lic_Specs at the start of every request, before any postback event
    /// handler runs, so every query below can append it as its building filter; several handlers
    /// also set it again the same way before use.
    /// </summary>
    private short current_building_number;

    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_overall;
    protected Label lbl_move;
    protected DropDownList ddl_move_or_copy;
    protected Label lbl_from;
    /// <summary>
    /// Hidden by ddl_move_or_copy_SelectedIndexChanged when index 0 is chosen, at the same moment
    /// the from year is reset to the first entry.
    /// </summary>
    protected PlaceHolder ph_from_year;
    protected Label lbl_from_year;
    protected DropDownList ddl_from_year;
    /// <summary>
    /// Shown only by ddl_from_year_SelectedIndexChanged when the chosen year equals
    /// firstYearClient, and hidden again when another year is chosen.
    /// </summary>
    protected Label lbl_year_warning;
    protected Label lbl_from_course;
    protected DropDownList ddl_from_course;
    protected Label lbl_from_section;
    protected DropDownList ddl_from_section;
    protected Label lbl_to;
    protected Label lbl_to_course;
    protected DropDownList ddl_to_course;
    protected Label lbl_to_section;
    protected DropDownList ddl_to_section;
    protected Label lbl_results;
    protected Button btn_prepare;
    protected UpdatePanel update_panel_verify;
    /// <summary>
    /// Shown by btn_prepare_Click and hidden again by btn_verify_Click and btn_cancel_Click.
    /// </summary>
    protected Panel pnl_verify;
    protected Label lbl_perform_verify;
    protected Label lbl_perform_verify2;
    protected Label lbl_perform_verify3;
    protected Button btn_verify;
    protected Button btn_cancel;

    /// <summary>
    /// Kept in ViewState so that postbacks can compare the chosen year against it without running
    /// the existence checks in CheckSchoolFirstYearWithZENRETIX again. It is empty until that method
    /// finds a year.
    /// </summary>
    public string firstYearClient
    {
        get
        {
            // Returns the empty string until a value is set, so comparisons such as yearNumber !=
            // firstYearClient hold for every year when CheckSchoolFirstYearWithZENRETIX found no
            // year.
            object obj = ViewState["firstYearClient"];
            if (obj != null) return (string)obj;
            else return string.Empty;
        }
        set
        {
            ViewState["firstYearClient"] = value;
        }
    }

    /// <summary>
    /// Reduces a dropdown value to the digits of a parsed long, or to the word NULL when it does
    /// not parse, so only a number or NULL is spliced into the SQL. "12" gives 12, "007" gives 7,
    /// and "" or "abc" gives NULL; a condition such as Courses = NULL matches no rows in SQL, so an
    /// unparsable value selects nothing.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }


    /// <summary>
    /// Runs on every request. It always refreshes current_building_number but builds the page only
    /// on the first request; later postbacks leave the lists as their handlers last set them. Order
    /// matters in the first-load block: GetYears must fill ddl_from_year before its SelectedValue
    /// is read, and the course lists must be bound before the section lists, which read the
    /// selected course.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //1. Get the current building number
        var tempCurrentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        var currentBuildingNumber = tempCurrentBuildingSpecs.lic_Number;
        current_building_number = Convert.ToInt16(currentBuildingNumber);

        if (!Page.IsPostBack)
        {
            //2. Handle District/non-district things
            bool isDistrict = Lic_Specs.LoggedIntoDistrict();
            if (!isDistrict)
            { //Is not a District
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            { //Is a district, nothing else is loaded
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // A district login gets only the in-district panel; the return skips the privilege
                // check, the year lists and all data loading.
                return;
            }
            //3. Cancel page if user does not have building change privs
            if (CurrentUserSettings.GetCurrentUserPriv(2) == false)
            { //We need to redirect them off of the page
                // Redirect with a single argument ends the response, so an unprivileged user never
                // reaches the data loading below.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //4. Load proper year numbers and codes for the dropdown
            GetYears();
            // Nothing has been selected yet, so the DropDownList reports its first item, which
            // GetYears makes the current year code.
            var yearNumber = ddl_from_year.SelectedValue;
            //5. Determine the first year for this client with ZENRETIX.
            CheckSchoolFirstYearWithZENRETIX();
            //6. Load Dropdown menus
            LoadCourseData(yearNumber, current_building_number, true);
            // Runs while the first course is still the reported selection, so the from-section
            // list starts with that course's sections; clearing the course selection below does
            // not rebuild it.
            update_from_section(yearNumber, current_building_number);
            update_to_section();
            //7. Set the Course dropdowns to be empty, so the user can't click on 'Verify' right away
            ddl_from_course.SelectedIndex = -1;
            ddl_to_course.SelectedIndex = -1;
            //8. See if schedules are locked, and give appropriate feedback
            if (ScheduleUtils.GetScheduleLockingValue() != 0)
            {
                SqlGenericFunctions.DisplayError("ScheduleLock", "Some schedules are locked. Doing a Move Students operation will alter some students\\' schedules.", this);
            }
            // Disable the course and section dropdowns if there are no classes to move/copy
            if (ddl_to_course.Items.Count == 0)
            {
                ddl_to_course.Enabled = false;
                ddl_to_section.Enabled = false;
                btn_prepare.Enabled = false;
            }
        }

    }


    /// <summary>
    /// Fills ddl_from_course with every course of the given year and building. When current_year is
    /// true it also fills ddl_to_course with only the courses that have at least one section; with
    /// current_year false the to list keeps its contents. One query feeds both lists: section
    /// counts come from a LEFT JOIN on a grouped CourseSections subquery, so a course without
    /// sections keeps its row with a NULL SectionCount.
    /// </summary>
    protected void LoadCourseData(string yearXXYY, int buildingNum, bool current_year)
    {
        //Erase any old data.
        if (ddl_from_course.Items.Count > 0)
        {
            ddl_from_course.Items.Clear();
        }

        var coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNum);
        var courseSectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);
        // Convert.ToInt16 returns 0 for a missing session value, which selects the older display
        // format below.
        var intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        //If the school's specs year is 2021 or greater, then use the UserCourseID as the sort field
        var strSQLbase1 = "SELECT c.CourseNum , c.CourseName ";
        // From 2021 on, the text shows UserCourseID and the name, and rows are sorted numerically
        // by UserCourseID cast to a signed integer.
        if (intSchoolYear >= 2021)
        {
            strSQLbase1 += @", CAST(CONCAT(c.UserCourseID, ' - ', IF (c.CourseName IS NULL, '', c.CourseName)) AS CHAR(100)) AS CourseDisplay , 
                            CAST(c.UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else // Otherwise, sort the Course Number field in the old format - Fill with 0s up to 3 digits with leading 0s
        {
            // Worked case for the older format: CourseNum 7 named Art shows as "007 - Art", a NULL
            // name leaves "007 - ", and rows sort by CourseNum itself.
            strSQLbase1 += @", CAST(CONCAT(LPAD(CAST(c.CourseNum AS CHAR), 3 ,'0'), ' - ', IF (c.CourseName IS NULL, '', c.CourseName)) AS CHAR(100)) AS CourseDisplay , 
                            c.CourseNum AS CourseNumSort ";
        }
        var strSQLbase = strSQLbase1 + @", cs.SectionCount 
                                        FROM " + coursesTableName + @" c 
                                    LEFT JOIN 
                                        (SELECT CourseNum, COUNT(SectionID) AS SectionCount 
                                             FROM " + courseSectionsTableName + @" 
                                             GROUP BY CourseNum) cs 
                                    ON c.CourseNum = cs.CourseNum 
                                    ORDER BY CourseNumSort ASC;";
        var table1 = DataAccess.RunSqlQuerywithDataTable(strSQLbase);
        ddl_from_course.DataTextField = "CourseDisplay";
        ddl_from_course.DataValueField = "CourseNum";
        ddl_from_course.DataSource = table1;
        // Bound before the row filter is set, so the from list holds every course, including those
        // without sections.
        ddl_from_course.DataBind();
        //Update the To Course dropdown
        if (current_year == true)
        {
            // Binding a DataTable uses its DefaultView, so this filter limits the to list to
            // courses with at least one section. It must stay after the from list's DataBind, or
            // that list would be filtered too.
            table1.DefaultView.RowFilter = "SectionCount is not null";
            ddl_to_course.DataTextField = "CourseDisplay";
            ddl_to_course.DataValueField = "CourseNum";
            ddl_to_course.DataSource = table1;
            ddl_to_course.DataBind();
        }
        //Update panel
        update_panel_overall.Update();
    }

    /// <summary>
    /// Postback handler for a new from course: rebuilds the from-section list for that course in
    /// the year chosen in ddl_from_year.
    /// </summary>
    protected void ddl_from_course_clicked(object sender, EventArgs e)
    {
        var tempCurrentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        var currentBuildingNumber = tempCurrentBuildingSpecs.lic_Number;
        current_building_number = Convert.ToInt16(currentBuildingNumber);
        var yearNumber = ddl_from_year.SelectedValue;

        update_from_section(yearNumber, current_building_number);
    }
    /// <summary>
    /// Postback handler for a new to course: rebuilds the to-section list for it.
    /// </summary>
    protected void ddl_to_course_clicked(object sender, EventArgs e)
    {
        update_to_section();
    }

    /// <summary>
    /// Rebuilds ddl_from_section for the course selected in ddl_from_course, using the tables of
    /// the given year and building. The first entry, "Unscheduled Students" with value 0, is always
    /// present, so section 0 can be chosen even when no course is listed. Each further entry is one
    /// section, with its SectionID as value and term, period, enrolment, days met, teacher and room
    /// as text.
    /// </summary>
    protected void update_from_section(string yearXXYY, int buildingNum)
    {
        //Erase any old data.
        ddl_from_section.Items.Clear();

        //Base "unscheduled students" entry
        var listItem0 = new ListItem("Unscheduled Students", "0");
        ddl_from_section.Items.Add(listItem0);

        //Build our SQL queries
        var coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNum);
        var courseSectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);
        var daysTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, buildingNum);
        // The teacher, grade and student tables are named by year only; the building is applied to
        // students through DbBuildingNumber in the count query.
        var teacherTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        var roomTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, buildingNum);
        var gradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        var studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        var selectedCourses = ddl_from_course.SelectedValue;

        //Get the class section days first
        string strSQL1 = @"SELECT CourseNum , SectionID , SUM(IF(DayNumber=1,IsDayMet,0)) AS Day1 , 
                    SUM(IF(DayNumber=2,IsDayMet,0)) AS Day2 , SUM(IF(DayNumber=3,IsDayMet,0)) AS Day3 , 
                    SUM(IF(DayNumber=4,IsDayMet,0)) AS Day4 , SUM(IF(DayNumber=5,IsDayMet,0)) AS Day5 , 
                    SUM(IF(DayNumber=6,IsDayMet,0)) AS Day6 , SUM(IF(DayNumber=7,IsDayMet,0)) AS Day7 , 
                    SUM(IF(DayNumber=8,IsDayMet,0)) AS Day8 , SUM(IF(DayNumber=9,IsDayMet,0)) AS Day9 , 
                    SUM(IF(DayNumber=10,IsDayMet,0)) AS Day10 , SUM(IF(DayNumber=11,IsDayMet,0)) AS Day11 , 
                    SUM(IF(DayNumber=12,IsDayMet,0)) AS Day12 FROM " + daysTableName + @" 
                    GROUP BY CourseNum, SectionID ";

        //Build the SQL for the Student Count Query
        var strSQLForStuCount = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount " +
            "FROM " + gradesTableName + " sg JOIN " + studentsTableName + " s " +
            "ON sg.StuRefNum = s.StuRefNum " +
            "WHERE DbBuildingNumber = " + current_building_number.ToString() + " AND s.IsMember = 1 " +
            "GROUP BY sg.Courses, sg.Sections ";

        // Returns one row per section of the selected course. The days subquery pivots
        // CourseSectionsDays into Day1 to Day12 by summing IsDayMet per DayNumber: rows (1,1),
        // (2,0), (3,1) give Day1=1, Day2=0, Day3=1 and 0 for the rest. The count subquery counts
        // distinct member students of this building per course and section. Every other table is
        // LEFT JOINed, so a section with no teacher, room, days or students still appears, with
        // NULLs in those columns.
        var strSQLcourses = @"SELECT c.CourseNum , c.UserCourseID , cs.SectionID , c.CourseTermType , 
                cs.TermCode , cs.Period , t.Teacher , r.Room  , 
                csd.Day1 , csd.Day2 , csd.Day3 , csd.Day4 , csd.Day5 , 
                        csd.Day6 , csd.Day7 , csd.Day8 , csd.Day9 , csd.Day10 , csd.Day11 , 
                        csd.Day12 , sct.StuCount FROM " + coursesTableName + @" c 
                JOIN " + courseSectionsTableName + @" cs ON c.CourseNum = cs.CourseNum 
                LEFT JOIN " + teacherTableName + @" t ON cs.Teacher = t.TeacherNumber 
                LEFT JOIN " + roomTableName + @" r ON cs.Room = r.RoomNumber 
                LEFT JOIN (" + strSQL1 + @") csd ON cs.CourseNum = csd.CourseNum 
                AND cs.SectionID = csd.SectionID 
                LEFT JOIN (" + strSQLForStuCount + @") sct ON cs.CourseNum = sct.Courses 
                        AND cs.SectionID = sct.Sections 
                WHERE c.CourseNum = " + SqlNumber(selectedCourses) + @" 
                ORDER BY cs.TermCode ASC, cs.Period ASC, t.Teacher ASC;";
        var table1 = new DataTable();
        var courseSectionMapDays = new DataTable();

        //Get them
        if (selectedCourses != "")
        {
            table1 = DataAccess.RunSqlQuerywithDataTable(strSQLcourses);
            var sectionID = 0;
            // The days text comes from this in-memory table, which is built once for the course
            // and looked up per section; the Day columns of the query are not used for it.
            courseSectionMapDays = Courses.InMem_InitDaysMetForACourseSection(Convert.ToInt32(selectedCourses)); // PREPARE for loop
            string SectionDisplay = "";
            foreach (DataRow row in table1.Rows)
            {
                sectionID = Convert.ToInt32(row["SectionID"]);
                if (Convert.IsDBNull(row["TermCode"]))
                {
                    // A NULL TermCode shows "----" in place of a term name; a NULL Period shows
                    // "Per --".
                    SectionDisplay = "----";
                }
                else
                {
                    SectionDisplay = ScheduleUtils_thread_safe.GenerateTermDisplayName((int)Convert.ToInt16(row["CourseTermType"].ToString()), (int)Convert.ToInt16(row["TermCode"].ToString()));
                }
                if (Convert.IsDBNull(row["Period"]))
                {
                    SectionDisplay += " Per -- ";
                }
                else
                {
                    SectionDisplay = SectionDisplay + " Per " + row["Period"].ToString() + " ";
                }

                // Do a student count for each course section row
                if ((row["StuCount"]).ToString().Length > 0)
                {
                    SectionDisplay = SectionDisplay + " Enr " + row["StuCount"].ToString() + " ";
                }
                else
                {
                    SectionDisplay += " Enr 0 ";
                }
                // ENRL
                SectionDisplay = SectionDisplay + Courses.InMem_GetDaysMetForACourseSection(courseSectionMapDays, Convert.ToInt32(selectedCourses), sectionID);
                // A NULL teacher or room adds only the separating space, because DBNull turns into
                // an empty string.
                SectionDisplay = SectionDisplay + " " + row["Teacher"].ToString();
                SectionDisplay = SectionDisplay + " " + row["Room"].ToString();
                var listItem = new ListItem(SectionDisplay, row["SectionID"].ToString());
                ddl_from_section.Items.Add(listItem);
            }
        }
    }

    /// <summary>
    /// Built the same way as update_from_section, but for ddl_to_course and ddl_to_section. The
    /// table names come from the helpers that take no year, the same helpers btn_verify_Click uses
    /// for the table it writes to.
    /// </summary>
    protected void update_to_section()
    {
        //Erase any old data.
        ddl_to_section.Items.Clear();

        //Base "unscheduled students" entry
        var listItem0 = new ListItem("Unscheduled Students", "0");
        ddl_to_section.Items.Add(listItem0);

        //Build our SQL queries
        var coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        var daysTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        var teacherTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        var roomTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        var gradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        var selectedCourses = ddl_to_course.SelectedValue;

        //Get the class days first
        var strSQL1 = @"SELECT CourseNum , SectionID , SUM(IF(DayNumber=1,IsDayMet,0)) AS Day1 , 
                SUM(IF(DayNumber=2,IsDayMet,0)) AS   Day2 , SUM(IF(DayNumber=3,IsDayMet,0)) AS Day3 , 
                SUM(IF(DayNumber=4,IsDayMet,0)) AS Day4 , SUM(IF(DayNumber=5,IsDayMet,0)) AS Day5 , 
                SUM(IF(DayNumber=6,IsDayMet,0)) AS Day6 , SUM(IF(DayNumber=7,IsDayMet,0)) AS Day7 , 
                SUM(IF(DayNumber=8,IsDayMet,0)) AS Day8 , SUM(IF(DayNumber=9,IsDayMet,0)) AS Day9 , 
                SUM(IF(DayNumber=10,IsDayMet,0)) AS Day10 , SUM(IF(DayNumber=11,IsDayMet,0)) AS Day11 , 
                SUM(IF(DayNumber=12,IsDayMet,0)) AS Day12 
            FROM " + daysTableName + @" 
            GROUP BY CourseNum, SectionID";

        //Build the SQL for the Student Count Query
        var strSQLForStuCount = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount " +
            "FROM " + gradesTableName + " sg JOIN " + studentsTableName + " s " +
            "ON sg.StuRefNum = s.StuRefNum " +
            "WHERE DbBuildingNumber = " + current_building_number.ToString() + " AND s.IsMember = 1 " +
            "GROUP BY sg.Courses, sg.Sections";

        var strSQLcourses = @"SELECT c.CourseNum , c.UserCourseID , cs.SectionID , c.CourseTermType , 
                cs.TermCode , cs.Period , t.Teacher , r.Room  , 
                csd.Day1 , csd.Day2 , csd.Day3 , csd.Day4 , csd.Day5 , 
                        csd.Day6 , csd.Day7 , csd.Day8 , csd.Day9 , csd.Day10 , csd.Day11 , 
                        csd.Day12 , sct.StuCount FROM " + coursesTableName + @" c 
                JOIN " + courseSectionsTableName + @" cs ON c.CourseNum = cs.CourseNum 
                LEFT JOIN " + teacherTableName + @" t ON cs.Teacher = t.TeacherNumber 
                LEFT JOIN " + roomTableName + @" r ON cs.Room = r.RoomNumber 
                LEFT JOIN (" + strSQL1 + @") csd ON cs.CourseNum = csd.CourseNum 
                AND cs.SectionID = csd.SectionID 
                LEFT JOIN (" + strSQLForStuCount + @") sct ON cs.CourseNum = sct.Courses 
                        AND cs.SectionID = sct.Sections 
                WHERE c.CourseNum = " + SqlNumber(selectedCourses) + @"
                ORDER BY cs.TermCode ASC, cs.Period ASC, t.Teacher ASC;";
        var table1 = new DataTable();
        var courseSectionMapDays = new DataTable();

        //Get them
        if (selectedCourses != "")
        {
            table1 = DataAccess.RunSqlQuerywithDataTable(strSQLcourses);
            var sectionID = 0;
            courseSectionMapDays = Courses.InMem_InitDaysMetForACourseSection(Convert.ToInt32(selectedCourses)); // PREPARE for loop
            string SectionDisplay = "";
            // Each entry is built as in update_from_section, except that the enrolment text has no
            // empty check: a section with no counted students shows "Enr" followed by nothing, not
            // 0.
            foreach (DataRow row in table1.Rows)
            {
                sectionID = Convert.ToInt32(row["SectionID"]);
                if (Convert.IsDBNull(row["TermCode"]))
                {
                    SectionDisplay = "----";
                }
                else
                {
                    SectionDisplay = ScheduleUtils_thread_safe.GenerateTermDisplayName((int)Convert.ToInt16(row["CourseTermType"].ToString()), (int)Convert.ToInt16(row["TermCode"].ToString()));
                }
                if (Convert.IsDBNull(row["Period"]))
                {
                    SectionDisplay += " Per -- ";
                }
                else
                {
                    SectionDisplay = SectionDisplay + " Per " + row["Period"].ToString() + " ";
                }
                // ENRL
                SectionDisplay = SectionDisplay + " Enr " + row["StuCount"].ToString() + " ";
                SectionDisplay = SectionDisplay + Courses.InMem_GetDaysMetForACourseSection(courseSectionMapDays, Convert.ToInt32(selectedCourses), sectionID);
                SectionDisplay = SectionDisplay + " " + row["Teacher"].ToString();
                SectionDisplay = SectionDisplay + " " + row["Room"].ToString();
                var listItem = new ListItem(SectionDisplay, row["SectionID"].ToString());
                ddl_to_section.Items.Add(listItem);
            }
        }
    }

    /// <summary>
    /// First step of the operation. It counts the member students of this building who have a grade
    /// row for the chosen from course and section in the chosen year, writes a description into the
    /// three verify labels, shows pnl_verify and disables the selectors, so the values
    /// btn_verify_Click reads cannot change in between. When the chosen year equals firstYearClient
    /// nothing happens, and no verify panel appears.
    /// </summary>
    protected void btn_prepare_Click(object sender, EventArgs e)
    {
        //Figure out which year we're querying
        var yearNumber = ddl_from_year.SelectedValue;
        var currentDatabaseYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        /* PREPARE A SELECT statement to SEE HOW MANY RECORDS WE WILL MOVE/COPY */
        if (yearNumber != firstYearClient)
        {

            //Copy our client table names
            var yearGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearNumber);
            var yearStudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearNumber);


            //Make the panel visible
            pnl_verify.Visible = true;
            //Disable our options so things can't be changed now 
            ddl_move_or_copy.Enabled = false;
            ddl_to_course.Enabled = false;
            ddl_to_section.Enabled = false;
            ddl_from_course.Enabled = false;
            ddl_from_section.Enabled = false;
            ddl_from_year.Enabled = false;

            //Get the current number of students for our "from" course
            var strSQL = "SELECT DISTINCT s.* " +
            "FROM " + yearGradesTable + " sg " +
            "INNER JOIN " + yearStudentsTable + " s " +
            "ON sg.StuRefNum=s.StuRefNum " +
            "WHERE s.DbBuildingNumber=" + current_building_number.ToString() + " " +
            "AND sg.Courses = " + SqlNumber(ddl_from_course.SelectedValue) + " " +
            "AND sg.Sections = " + SqlNumber(ddl_from_section.SelectedValue) + " " +
            "AND s.IsMember='1';";
            // Counted from the chosen year's tables, so for a past year this counts students as
            // recorded in that year.
            var table1 = DataAccess.RunSqlQuerywithDataTable(strSQL);
            var numberOfStudents = table1.Rows.Count;

            string strLabel1 = "";
            string strLabel2 = "";
            string strLabel3 = "";

            // For a past year with students, each student is checked against the current-year
            // Students table to find who is still a member. The zero check also keeps the
            // trailing-separator Remove below from running on an empty string, where it would
            // throw.
            if (yearNumber != currentDatabaseYear && numberOfStudents != 0)
            {
                var currentYearStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
                var nameYearSelected = ddl_from_year.SelectedItem.ToString();
                // GetYears adds the current year first, so item 0 is the current year's label. The
                // past-year wording always says copy.
                var nameYearCurrent = ddl_from_year.Items[0].Text;
                var listedStufRefNum = "";
                int currentYearInDistrictStudentsCount = 0;

                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    var StuRefNum = table1.Rows[i]["StuRefNum"].ToString();
                    listedStufRefNum = listedStufRefNum + StuRefNum + ", ";
                }

                // Drops the final ", ": rows 101 and 205 give "101, 205, " and then "101, 205".
                listedStufRefNum = listedStufRefNum.Remove(listedStufRefNum.Length - 2, 2);
                //Get those students who are members in the current year
                strSQL = "SELECT CONCAT(FirstName , ' ', LastName) AS StudentName "
                    + "FROM " + currentYearStudentsTable
                    + " WHERE StuRefNum IN(" + listedStufRefNum + ")"
                    + " AND IsMember = 1;";
                var table2 = DataAccess.RunSqlQuerywithDataTable(strSQL);
                currentYearInDistrictStudentsCount = table2.Rows.Count;

                // Worked case: 10 students found in the past year, 8 of them members now, gives
                // skipped = 2 and the underlined note; equal counts leave the note out.
                if (currentYearInDistrictStudentsCount != numberOfStudents)
                {
                    int skipped = numberOfStudents - currentYearInDistrictStudentsCount;
                    strLabel1 = "You have selected to copy " + numberOfStudents.ToString() + " students ";
                    strLabel2 = "from " + nameYearSelected + " Course " + ddl_from_course.SelectedItem.Text + ", " + ddl_from_section.SelectedItem.Text;
                    strLabel3 = " to " + nameYearCurrent + " Course " + ddl_to_course.SelectedItem.Text + ", "
                       + ddl_to_section.SelectedItem.Text + "<br><br><u>" + skipped.ToString() + " students will be skipped</u> as they are nonmembers in the current year.";
                }
                else
                {
                    strLabel1 = "You have selected to copy " + numberOfStudents.ToString() + " students";
                    strLabel2 = "from " + nameYearSelected + " Course " + ddl_from_course.SelectedItem.Text + ", " + ddl_from_section.SelectedItem.Text;
                    strLabel3 = " to " + nameYearCurrent + " Course " + ddl_to_course.SelectedItem.Text + ", " + ddl_to_section.SelectedItem.Text;
                }
            }
            else
            {
                // Reached for the current year, or for a past year with no students. Value "0"
                // reads as move and any other value as copy, the same test btn_verify_Click uses.
                if (ddl_move_or_copy.SelectedValue == "0")
                {
                    strLabel1 = "You have selected to move " + numberOfStudents.ToString() + " students";
                }
                else
                {
                    strLabel1 = "You have selected to copy " + numberOfStudents.ToString() + " students";
                }
                strLabel2 = "from Course " + ddl_from_course.SelectedItem.Text + ", " + ddl_from_section.SelectedItem.Text;
                strLabel3 = " to Course " + ddl_to_course.SelectedItem.Text + ", " + ddl_to_section.SelectedItem.Text;
            }
            lbl_perform_verify.Text = strLabel1;
            lbl_perform_verify2.Text = strLabel2;
            lbl_perform_verify3.Text = strLabel3;
            //Update panels
            update_panel_overall.Update();
            update_panel_verify.Update();
        }
    }

    /// <summary>
    /// Second step: counts the from section again, performs the move or copy in one statement,
    /// records SIF events when enabled, shows an alert and returns the page to its unlocked state.
    /// All selections are read again from the dropdowns, which btn_prepare_Click left disabled on
    /// the values it described.
    /// </summary>
    protected void btn_verify_Click(object sender, EventArgs e)
    {   /**
        * Update the Students Schedules
        * THIS IS CALLED FROM THE DIVIDER PANEL OF THE UI TO VERIFY THE MOVE STUDENTS OPERATION.
        */
        var yearNumber = ddl_from_year.SelectedValue;
        var currentDatabaseYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        var tempCurrentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        var currentBuildingNumber = tempCurrentBuildingSpecs.lic_Number;
        current_building_number = Convert.ToInt16(currentBuildingNumber);
        // THIS IS WHERE THE UPDATE STATEMENT IS MADE.
        var yearGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        var yearStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        var yearGradesTableOld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearNumber);
        var yearStudentsTableOld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearNumber);
        var strSQL = "";

        var table1 = new DataTable();
        var studentList = "";
        int numberOfStudents;

        if (yearNumber == currentDatabaseYear)
        {
            //Get the students of the from section for the current year
            table1 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.*  " +
                "FROM " + yearGradesTable + " sg  " +
                "INNER JOIN " + yearStudentsTable + " s " +
                "ON sg.StuRefNum=s.StuRefNum " +
                "WHERE s.DbBuildingNumber=" + current_building_number.ToString() + " " +
                "AND sg.Courses = " + SqlNumber(ddl_from_course.SelectedValue) + " " +
                "AND sg.Sections = " + SqlNumber(ddl_from_section.SelectedValue) + " " +
                "AND s.IsMember='1';");
        }
        else
        {
            //Get the students of the from section for the past year
            table1 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.*  " +
                "FROM " + yearGradesTableOld + " sg  " +
                "INNER JOIN " + yearStudentsTableOld + " s " +
                "ON sg.StuRefNum=s.StuRefNum " +
                "WHERE s.DbBuildingNumber=" + current_building_number.ToString() + " " +
                "AND sg.Courses = " + SqlNumber(ddl_from_course.SelectedValue) + " " +
                "AND sg.Sections = " + SqlNumber(ddl_from_section.SelectedValue) + " " +
                "AND s.IsMember='1';");

            // Only a past-year copy uses this list. It limits the INSERT and the SIF ADD events to
            // these students, and stays in the "a, b, " form until it is trimmed.
            for (int i = 0; i < table1.Rows.Count; i++)
            {
                var StuRefNum = table1.Rows[i]["StuRefNum"].ToString();
                studentList = studentList + StuRefNum + ", ";
            }
        }

        // The success alert reports this count, taken before the change, not the number of rows
        // the statement changes.
        numberOfStudents = table1.Rows.Count;

        //Determine if copying or moving students
        if (ddl_move_or_copy.SelectedValue == "0") //This means MOVE
        {
            // A move rewrites the matching grade rows in place in the table named without a year,
            // whatever year is chosen, and clears SectionLock; each student keeps one row, now
            // pointing at the target course and section.
            strSQL = "UPDATE " + yearGradesTable + " sg " +
                "JOIN " + yearStudentsTable + " s ON sg.StuRefNum = s.StuRefNum " +
                "SET sg.Courses = " + SqlNumber(ddl_to_course.SelectedValue) + " , " +
                "sg.Sections = " + SqlNumber(ddl_to_section.SelectedValue) + " , " +
                "sg.SectionLock = 0 , " +
                "sg.UpdateDate = Now() " +
                "WHERE sg.Courses = " + SqlNumber(ddl_from_course.SelectedValue) + " " +
                "AND sg.Sections = " + SqlNumber(ddl_from_section.SelectedValue) + " " +
                "AND s.DbBuildingNumber = " + current_building_number.ToString() + " " +
                "AND s.IsMember = 1;"; // Set the SectionLock to be off when Moving
        }
        else
        {
            //Determine who should get copied to the new year.
            string studentListSQL = ";";
            // The guard skips the trim for an empty list, where Remove would throw; without the IN
            // clause the statement simply ends with ";".
            if (yearNumber != currentDatabaseYear && !String.IsNullOrEmpty(studentList))
            {
                studentList = studentList.Remove(studentList.Length - 2, 2);
                studentListSQL = "AND s.StuRefNum IN(" + studentList + ");";
            }

            // A copy inserts new rows and leaves the source rows untouched. Rows are read from the
            // chosen year's grades table but joined to the Students table named without a year, so
            // membership and building are checked as they stand now, which matches the skipped
            // count btn_prepare_Click showed.
            strSQL = "INSERT INTO " + yearGradesTable + " (StuRefNum, Courses, Sections, SectionLock, UpdateDate) " +
            "SELECT sg.StuRefNum , " + SqlNumber(ddl_to_course.SelectedValue) + " , " + SqlNumber(ddl_to_section.SelectedValue) + " , 0 , Now() " +
            "FROM " + yearGradesTableOld + " sg " +
            "JOIN " + yearStudentsTable + " s ON sg.StuRefNum = s.StuRefNum " +
            "WHERE sg.Courses = " + SqlNumber(ddl_from_course.SelectedValue) + " " +
            "AND sg.Sections = " + SqlNumber(ddl_from_section.SelectedValue) + " " +
            "AND s.DbBuildingNumber = " + current_building_number.ToString() + " " +
            "AND s.IsMember = 1 " + studentListSQL;
        }
        // This single call runs the statement built above; everything after it only reports on the
        // result.
        DataAccess.RunNonQueryTransaction(strSQL);

        // SIF events are recorded only for clients with SIF enabled: one course event and one
        // section event for the target, then one schedule event per student.
        if (Lic_Specs.IsSIFEnabledClient())
        {
            Common.Insert_SIF_Course_Event(ddl_to_course.SelectedValue, "UPDATE", "SchoolCourseInfo", "A", "Move Students");
            Common.Insert_SIF_Course_Section_Event(ddl_to_course.SelectedValue, ddl_to_section.SelectedValue, "CHANGE", "SectionInfo", "A", "Move Students");

            // For a move, the list is every member student of this building now in the target
            // section, which includes any who were there before the move; each one gets an UPDATE
            // event.
            if (ddl_move_or_copy.SelectedValue == "0") //This means MOVE
            {
                //Loop through A LIST OF ALL THE STUDETNS THAT WERE UPDATED AND UPDATE THEIR SCHEDULE EVENT CHANGED.
                table1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.LastName, s.FirstName FROM " + yearGradesTable + " sg JOIN " + yearStudentsTable + " s ON sg.StuRefNum = s.StuRefNum WHERE sg.Courses = " + SqlNumber(ddl_to_course.SelectedValue) + " AND sg.Sections = " + SqlNumber(ddl_to_section.SelectedValue) + " AND s.DbBuildingNumber = " + current_building_number.ToString() + " AND s.IsMember = 1;");
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    Common.Insert_SIF_Student_Schedule_Event(table1.Rows[i]["StuRefNum"].ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Move Students");
                }
            }
            else
            {
                string studentListSQL = ";";
                // The copy branch above already trimmed studentList under this same condition, so
                // it is used here without another Remove. A current-year copy therefore sends ADD
                // events for every member student now in the target section.
                if (yearNumber != currentDatabaseYear && !String.IsNullOrEmpty(studentList))
                {
                    studentListSQL = "AND s.StuRefNum IN(" + studentList + ");";
                }

                table1 = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.LastName, s.FirstName FROM " +
                    "" + yearGradesTable + " sg JOIN " + yearStudentsTable + @" s ON sg.StuRefNum = s.StuRefNum 
                         WHERE sg.Courses = " + SqlNumber(ddl_to_course.SelectedValue) + @" 
                         AND sg.Sections = " + SqlNumber(ddl_to_section.SelectedValue) + @" 
                         AND s.DbBuildingNumber = " + current_building_number.ToString() + @" 
                         AND s.IsMember = 1 " + studentListSQL);
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    Common.Insert_SIF_Student_Schedule_Event(table1.Rows[i]["StuRefNum"].ToString(), "ADD", "StudentSectionEnrollment", "A", "Move Students");
                }
            } //End stu master 
        }//END SIF TRIGGER

        //Send user a success message
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CompletedScript", "<script language='javascript'>alert('" + "Successfully updated schedules for " + numberOfStudents.ToString() + " students." + "'); </script>", false);

        //Hide the panel
        pnl_verify.Visible = false;
        //Enable our options again
        ddl_move_or_copy.Enabled = true;
        ddl_to_course.Enabled = true;
        ddl_to_section.Enabled = true;
        ddl_from_course.Enabled = true;
        ddl_from_section.Enabled = true;
        ddl_from_year.Enabled = true;

        //Reset the Dropdowns
        update_from_section(yearNumber, current_building_number);
        // Together with the line above, this rebuilds both section lists so their enrolment counts
        // reflect the change.
        update_to_section();

        //Clear out my labels
        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";
        //Update panels
        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Undoes the locking done by btn_prepare_Click and clears its labels without touching any
    /// data.
    /// </summary>
    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        //Hide the panel
        pnl_verify.Visible = false;
        //Enable our options again
        ddl_move_or_copy.Enabled = true;
        ddl_to_course.Enabled = true;
        ddl_to_section.Enabled = true;
        ddl_from_course.Enabled = true;
        ddl_from_section.Enabled = true;
        ddl_from_year.Enabled = true;
        //Clear out my labels
        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";
        //Update panels
        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Reloads the from lists when the from year changes. current_year is true only when the chosen
    /// code equals the session's currentSQLYear, and only then is ddl_to_course rebuilt; otherwise
    /// the to list keeps its contents. The reload branch returns before the panel updates at the
    /// end, since LoadCourseData already updates the overall panel.
    /// </summary>
    protected void ddl_from_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_from_year_TEMP = (DropDownList)sender;
        var yearNumber = ddl_from_year_TEMP.SelectedValue;
        var tempCurrentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        var currentBuildingNumber = tempCurrentBuildingSpecs.lic_Number;
        current_building_number = Convert.ToInt16(currentBuildingNumber);
        var currentDatabaseYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        bool current_year = false;
        if (yearNumber == currentDatabaseYear)
        {
            current_year = true;
        }
        //Allow year changing only if the Year is not the School First Year With ZENRETIX
        if (yearNumber != firstYearClient)
        {
            lbl_year_warning.Visible = false;
            LoadCourseData(yearNumber, current_building_number, current_year);
            update_from_section(yearNumber, current_building_number);
            return;
        }
        else
        {
            // Choosing firstYearClient keeps the previous lists and only shows this warning, whose
            // text quotes the session's current year code.
            lbl_year_warning.Text = "You can't go farther back than " + currentDatabaseYear + ".";
            lbl_year_warning.Visible = true;
        }
        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    protected void ddl_move_or_copy_SelectedIndexChanged(object sender, EventArgs e)
    {
        /* When this dropdown is selected and it's on the default selected index, 
         * then set the dropdown to be first year and set it to hidden and reload the data 
         * This is necessary because some widgets on the width changed depending on the operation selected */
        DropDownList ddl_move_or_copy_COPY = (DropDownList)sender;
        // Index 0 resets the from side to the current year: the course and section lists are
        // reloaded for currentSQLYear, ddl_from_year returns to its first entry and the year
        // picker is hidden. Any other index only shows the picker and leaves the loaded lists
        // unchanged.
        if (ddl_move_or_copy_COPY.SelectedIndex == 0)
        {
            var currentDatabaseYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            var tempCurrentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
            var currentBuildingNumber = tempCurrentBuildingSpecs.lic_Number;
            current_building_number = Convert.ToInt16(currentBuildingNumber);
            LoadCourseData(currentDatabaseYear, current_building_number, true);
            update_from_section(currentDatabaseYear, current_building_number);
            ddl_from_year.SelectedIndex = 0;
            ph_from_year.Visible = false;
        }
        else
        {
            ph_from_year.Visible = true;
        }
    }

    /// <summary>
    /// Adds two entries to ddl_from_year, the current year first and the previous year second,
    /// without clearing the list, so it is called only on the first request. A year code joins two
    /// two-digit years, and subtracting 101 lowers both halves by one: 2425 gives 2324, shown as
    /// "24-25" and "23-24".
    /// </summary>
    protected void GetYears()
    {
        var currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["currentSQLYear"]);
        var currentSchoolYearMinusOne = currentSchoolYear - 101;

        var currentSchoolYearFormat = "";
        var currentSchoolYearMinusOneFormat = "";

        //This tests if a year code is 3 digits. We must convert them to 4 digit code, and add a 0 at the front.
        //This addresses the 9-10 school year, in which the codes became 910 to 1011
        if (currentSchoolYear.ToString().Length == 3)
        {
            // A three-digit code such as 910 is padded to "0910", and its predecessor 809 to
            // "0809", so Substring(0,2) and Substring(2,2) always see four characters.
            currentSchoolYearFormat = "0" + currentSchoolYear.ToString();
            currentSchoolYearMinusOneFormat = "0" + currentSchoolYearMinusOne.ToString();
        }
        else
        {
            currentSchoolYearFormat = currentSchoolYear.ToString();
            if (currentSchoolYearMinusOne.ToString().Length == 3)
            { //800-801 school year prevented this from displaying correctly
                // Here the current code has four digits but the previous one may not: 1011 minus
                // 101 is 910, which is padded to "0910".
                currentSchoolYearMinusOneFormat = "0" + currentSchoolYearMinusOne.ToString();
            }
            else
            {
                currentSchoolYearMinusOneFormat = currentSchoolYearMinusOne.ToString();
            }
        }

        //Build our 2 Year choices for the dropdown:
        var ddlYear1 = new ListItem();
        var ddlYear2 = new ListItem();

        ddlYear1.Text = currentSchoolYearFormat.Substring(0, 2) + "-" + currentSchoolYearFormat.Substring(2, 2);
        ddlYear1.Value = currentSchoolYearFormat;
        ddlYear2.Text = currentSchoolYearMinusOneFormat.Substring(0, 2) + "-" + currentSchoolYearMinusOneFormat.Substring(2, 2);
        ddlYear2.Value = currentSchoolYearMinusOneFormat;

        ddl_from_year.Items.Add(ddlYear1);
        ddl_from_year.Items.Add(ddlYear2);
    }

    /// <summary>
    /// Finds the first i from 2009 to 2026 for which DoesSchoolYearDataExist returns true and
    /// stores a code built from the last two digits of i-1 and i. i = 2015 gives "1415", and i =
    /// 2009 gives "0809", the same zero-padded form GetYears uses for dropdown values. If no year
    /// matches, firstYearClient is left unchanged.
    /// </summary>
    protected void CheckSchoolFirstYearWithZENRETIX()
    {
        for (int i = 2009; i <= 2026; i++)
        {
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
            {
                var currentYear = i.ToString().Substring(2, 2);
                var lastYear = (i - 1).ToString().Substring(2, 2);
                firstYearClient = lastYear + currentYear;
                break;
            }
        }
    }

} //END PAGE
