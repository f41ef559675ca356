/*
 * Builds a per-student period attendance report: the teacher picks students and a day range, and
 * the page shows each student's contacts, daily period codes and per-period totals. Page_Load
 * fills the student and day lists once, and a search builds and runs MySQL queries, then nests the
 * results in a DataSet whose relations feed the child repeaters. The shared visibleTable adds ten
 * isVisible style columns to every result table, and the number of school periods read at search
 * time decides which of them say visible or hidden. Students move into lbox_students_sub by
 * postback, and that list alone decides whose rows the search returns.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using TelmeLio;
using System.Data.SqlClient;
using BririVio;
using PrireTia;
using AldaTor;
using Telerik.Web.UI;
using FileHelpers;
using Google.Apis.Util.Store;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;

public partial class Teacher_Period_Attend_Report_For_a_Stu : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so later postbacks, such as the all-students checkbox, load students the
    /// same way as the first load; it is set in Page_Load from EnableCAEByAdvisor.
    /// </summary>
    public bool period_Att_By_Adv
    {
        get 
        { 
            // An absent ViewState entry reads as false, which means students come from the
            // teacher's sections.
            if (ViewState["period_Att_By_Adv"] == null)
            {
                return false;
            }
            else
            {
                return Convert.ToBoolean(ViewState["period_Att_By_Adv"]);
            }
        }
        set 
        {
            ViewState["period_Att_By_Adv"] = value;
        }
    }

    /// <summary>
    /// Set in btn_search_Click to SchoolPeriods + 1 and read by return_Attendence_Count and the
    /// visibility loops. Because it is an instance field, it starts at 0 on each request.
    /// </summary>
    private int period_number;
    /// <summary>
    /// Static, so one instance is shared by every request in the application domain. It has ten
    /// string columns and no rows, and merging it into a table only appends those columns.
    /// </summary>
    private static DataTable visibleTable = new DataTable();

    //*****************************************************************************
    // Page_Load()
    // USED TO INITIATE ALL OBJECTS ON PAGE. IT ALSO CALLS SEVERAL FUNCTIONS THAT
    // CREATE THE IDs FOR JAVASCRIPT CALLS.
    //*****************************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // The lists, client script hooks and visibility columns are set up only on the first
        // request; postbacks keep the list contents through view state.
        if (!IsPostBack)
        {
            // Convert turns a missing session value into 0 or false, so a missing SubstituteNumber
            // counts as not a substitute. Response.Redirect ends the request, so the rest of the
            // setup is skipped for a substitute without gradebook access.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            //Check if EnableCAEByAdvisor is allowed or not
            string AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
            // Rows[0] is read without a row-count check, so the admin info table must hold a row
            // for this year and building.
            DataTable allow = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnableCAEByAdvisor, IsAllowReasonsCAE FROM " + AdminInfo + ";");
            period_Att_By_Adv = Convert.ToBoolean(allow.Rows[0]["EnableCAEByAdvisor"]);
            
            // ClientID gives the rendered element ids, which the client function ListBoxFind needs
            // to filter the student list as the user types.
            string txt_find_string = txt_find.ClientID.ToString();
            string lbox_students_sring = lbox_students.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_string + "' , '" + lbox_students_sring + "');");

            // Each change of the start day runs the client function ListBoxFromChangeTo.
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            // LoadVisiTable runs after the lists are filled; it must have run once in the
            // application domain before any search merges visibleTable.
            LoadStudents();
            LoadDays();
            LoadVisiTable();
        }
    }

    //*****************************************************************************
    // cb_all_students_SelectedIndexChanged()
    // USED TO RELOAD THE STUDENTS WHEN THE ALL STUDENTS CHECKBOX CHANGES.
    //*****************************************************************************
    protected void cb_all_students_SelectedIndexChanged(object sender, EventArgs e)
    {   
            // Reloads with the new checkbox state; the advisor-or-sections choice comes from the
            // ViewState flag, so it stays the same.
            LoadStudents();
    }

    //*****************************************************************************
    // LoadStudents()
    // USED TO LOAD STUDENTS INTO THE APPROPRIATE LISTBOXS. IT WILL LOAD STUDENTS
    // IN EITHER THE SECTIONS TAUGHT OR THE SECTIONS THE TEACHER IS AN ADVISOR.
    //*****************************************************************************
    protected void LoadStudents()
    {
        // When checked, both loaders return every attendance student in the building, whichever
        // mode is chosen.
        bool all_students = cb_all_students.Checked;
        if (period_Att_By_Adv == false)
        {
            LoadStudentsOfSections(all_students);
        }
        else
        {
            LoadStudentsOfThisAdvisor(all_students);
        }

        // With an empty list, search, print and the list are disabled, so a search can't start
        // with nothing to choose from.
        if (lbox_students.Items.Count > 0)
        {
            btn_search.Enabled = true;
            btn_print.Enabled = true;
            lbox_students.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_print.Enabled = false;
            lbox_students.Enabled = false;
        }

        // Refreshes the search panel so the enabled states and new list reach the browser on a
        // partial postback.
        update_panel_search.Update();
    }

    //*****************************************************************************
    // LoadDays()
    // USED TO LOAD DAYS INTO THE APPROPRIATE LISTBOXS.
    //*****************************************************************************
    protected void LoadDays()
    {      
        
        // The day table must supply DayNumber and DayName columns, which both day lists bind to.
        DataTable dtDays = Common.LoadDays();
      
            lbox_days_from.DataValueField = "DayNumber";
            lbox_days_from.DataTextField = "DayName";
            lbox_days_from.DataSource = dtDays;
            lbox_days_from.DataBind();
            // The start day defaults to the first school day.
            lbox_days_from.SelectedIndex = 0;

            lbox_days_to.DataValueField = "DayNumber";
            lbox_days_to.DataTextField = "DayName";
            lbox_days_to.DataSource = dtDays;
            lbox_days_to.DataBind();

            // Today's date as month/day/year without zero padding, the form passed to
            // Common.FindClosestDayNumber.
            string date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString() ;

            lbox_days_to.SelectedValue = Common.FindClosestDayNumber(date, false).ToString();

            // If no end day was selected, the end day falls back to the first school day.
            if (lbox_days_to.SelectedValue.Length == 0)
            {
                //No closest day found to today. Set to first.
                lbox_days_to.SelectedIndex = 0;
            }       
        
    }

    //*****************************************************************************
    // LoadVisiTable()
    // USED TO CREATE THE COLUMNS OF THE SHARED TABLE THAT HOLDS THE VISIBILITY
    // STYLES OF THE PERIOD COLUMNS.
    //*****************************************************************************
    protected void LoadVisiTable()
    {
        // The columns are added only while the shared table has none, so later page loads don't
        // add duplicates.
        if (visibleTable.Columns.Count < 1)
        {
            DataColumn col0 = new DataColumn("isVisible0");
            DataColumn col1 = new DataColumn("isVisible1");
            DataColumn col2 = new DataColumn("isVisible2");
            DataColumn col3 = new DataColumn("isVisible3");
            DataColumn col4 = new DataColumn("isVisible4");
            DataColumn col5 = new DataColumn("isVisible5");
            DataColumn col6 = new DataColumn("isVisible6");
            DataColumn col7 = new DataColumn("isVisible7");
            DataColumn col8 = new DataColumn("isVisible8");
            DataColumn col9 = new DataColumn("isVisible9");

            // Every style column is a string, because the loops write "visibility: visible;" or
            // "visibility: hidden;" into them.
            col0.DataType = System.Type.GetType("System.String"); col1.DataType = System.Type.GetType("System.String"); col2.DataType = System.Type.GetType("System.String");
            col3.DataType = System.Type.GetType("System.String"); col4.DataType = System.Type.GetType("System.String"); col5.DataType = System.Type.GetType("System.String");
            col6.DataType = System.Type.GetType("System.String"); col7.DataType = System.Type.GetType("System.String"); col8.DataType = System.Type.GetType("System.String");
            col9.DataType = System.Type.GetType("System.String");

            visibleTable.Columns.Add(col0); visibleTable.Columns.Add(col1); visibleTable.Columns.Add(col2);
            visibleTable.Columns.Add(col3); visibleTable.Columns.Add(col4); visibleTable.Columns.Add(col5);
            visibleTable.Columns.Add(col6); visibleTable.Columns.Add(col7); visibleTable.Columns.Add(col8);
            visibleTable.Columns.Add(col9);
        }
    }

    //*****************************************************************************
    // LoadStudentsOfSections
    // Loads Students into the listbox of the sections the current teacher is an 
    // instructor of. The parameter is used to dictate if we want to 
    // load all students of the building instead.
    //*****************************************************************************
    public void LoadStudentsOfSections(bool all_students)
    {
        // Students and ScheduleGrades use year-only table names, while CourseSections and Courses
        // also carry the building number.
        string student_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string f_schedule_grades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string f_course_sections_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string f_courses_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // The teacher number is put into the SQL text as an integer string.
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        
        string SQLquery = "";

        
        // REPLACE with the SQL literal '''' removes apostrophes, so a last name containing one
        // sorts as if it had none.
        if (all_students == true)
        {
            // Grade 98 and students not included in attendance are left out, and only students of
            // the current licensed building are returned.
            SQLquery = "SELECT StudentID , "
                     + "CONCAT(LastName, ', ', FirstName) AS FullName "
                     + "FROM " + student_tbl_name + " "
                     + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND IncludeInAttendance = 1 AND Grade <> 98 "
                     + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
       }
        else
        {
            // A student qualifies when a section they are scheduled in has this teacher as
            // Teacher, or as AdditionalTeacher1 with Teacher2GradebookAccess 1 or 2. DISTINCT
            // lists a student in several such sections once, and the inner join to Courses drops
            // sections whose course row is missing.
            SQLquery = "SELECT DISTINCT s.StudentID , "
                     + "CONCAT(s.LastName, ', ', s.FirstName) AS FullName "
                     + "FROM " + student_tbl_name + " s "
                        + "JOIN " + f_schedule_grades_table_name + " sg ON s.StuRefNum = sg.StuRefNum "
                         + "JOIN " + f_course_sections_table_name + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                         + "JOIN " + f_courses_table_name + " c ON c.CourseNum = cs.CourseNum "
                     + "WHERE (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess IN (1,2))) AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 "
                     + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        // The list shows "Last, First" and posts StudentID as the value, which the search later
        // converts to Int64.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(SQLquery);

        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StudentID";
        lbox_students.DataSource = dt_students;
        lbox_students.DataBind();       
    }

    //*****************************************************************************
    // LoadStudentsOfThisAdvisor
    // Loads Students into the listbox whose homeroom is the current teacher.
    // The parameter is used to dictate if we want to 
    // load all students of the building instead.
    //*****************************************************************************
    public void LoadStudentsOfThisAdvisor(bool all_students)
    {
        // The PeriodAttendance table name is built here, but only the Students table is queried in
        // this method.
        string student_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string f_period_attend_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string SQLquery = "";

        // This branch is the same building-wide query as in LoadStudentsOfSections.
        if (all_students == true)
        {
            SQLquery = "SELECT StudentID , "
                     + "CONCAT(LastName, ', ', FirstName) AS FullName "
                     + "FROM " + student_tbl_name + " "
                     + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND IncludeInAttendance = 1 AND Grade <> 98 "
                     + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        else
        {
            // A student qualifies when either HomeRoom or HomeRoom2 equals the current teacher
            // number.
            SQLquery = "SELECT StudentID , "
                     + "CONCAT(LastName, ', ', FirstName) AS FullName "
                     + "FROM " + student_tbl_name + " "
                     + "WHERE (HomeRoom = " + teacher_number.ToString() + " OR HomeRoom2 = " + teacher_number.ToString() + ") "
                     + "AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND IncludeInAttendance = 1 AND Grade <> 98 "
                     + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        
        // Binds the same text and value fields as the sections loader, so the rest of the page
        // works the same in both modes.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(SQLquery);

        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StudentID";
        lbox_students.DataSource = dt_students;
        lbox_students.DataBind();
        
    }

    //*****************************************************************************
    // btn_search_Click()
    // USED TO RUN QUERY AND DISPLAY PER FOR THE SELECTED STUDENTS.
    //*****************************************************************************
    protected void btn_search_Click(object sender, EventArgs e)
    {         
  
        // The guard checks for a selection in lbox_students, but the filter below is built from
        // the entries in lbox_students_sub.
        if (lbox_students.SelectedIndex != -1)
        {
            // *------ VARIABLES ------* //
            string tbl_name_students = SqlTableDefinitions.GetAYearTablename("Students");
            string tbl_name_Period_Attend = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
            string tbl_SchoolPeriods = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
            string tbl_name_Attendance_View = SqlTableDefinitions.GetAYearTablename("Attendance_View");
            string tbl_name_AttLastLocation_YYYYY = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            string tbl_name_Contacts = "Contacts";
            string tbl_name_StuContactRef = "StuContactRef";
            string tbl_name_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
            string tbl_name_ContactsPhones = "ContactsPhones";
            string tbl_SysInfo_Reasons =SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
            string tbl_static_attendanceampmcodes = "static_attendanceampmcodes";
            
            string SQLquery_specific = "";
            string SQLquery_specific_list = "";
            // Builds a comma-separated ID list, for example "1001,1002" from two entries, with the
            // trailing comma removed.
            if (lbox_students_sub.Items.Count > 0)
            {
                for (int i = 0; i < lbox_students_sub.Items.Count; i++)
                {
                    // Converting to Int64 throws on a non-numeric value, so only digits reach the
                    // IN list.
                    SQLquery_specific = Convert.ToInt64(lbox_students_sub.Items[i].Value).ToString();
                    SQLquery_specific_list = SQLquery_specific_list + SQLquery_specific + ",";
                }
                SQLquery_specific_list = SQLquery_specific_list.Remove(SQLquery_specific_list.Length - 1, 1);
            }
           // *------ VARIABLES ------* //

           // *------ SCHOOL PERIODS ------* //
            string schoolPeriods = "";
            // SchoolPeriods comes from the same admin info table as the advisor flag.
            DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + tbl_SchoolPeriods + ";");
            if (dt_temp.Rows.Count > 0)
            {
                schoolPeriods = dt_temp.Rows[0].ItemArray.GetValue(0).ToString();
                // For example, SchoolPeriods 7 gives period_number 8. With no row, period_number
                // stays 0.
                period_number = Convert.ToInt32(schoolPeriods) + 1;
            }

           // *------ QUERY SPECIFIC ------* //
            string SQLquery_filter = "";
            string SQLquery_filter_addition = "";
            bool showRepeater = false;

            // Every query below restricts to the chosen student IDs; the student table is further
            // ordered by StudentID.
            SQLquery_filter = "AND s.StudentID IN (" + SQLquery_specific_list + ") ";
            SQLquery_filter_addition = "ORDER BY s.StudentID;";

            // The output placeholder and repeater flag are always turned on once a search runs.
            ph_student_output.Visible = true;       
            showRepeater = true;            

            string alise_0 = "";
            string alise_1 = "";
            string alise_2 = "";
            string alise_3 = "";
            string alise_5 = "";
            string alise_6 = "";
            string alise_7 = "";
            string alise_8 = "";
            string alise_9 = "";

            // Builds the SQL pieces period by period. Period k joins reason table alias res(k+1)
            // and code table alias x(k+1) on PerKKReason and PerKKAttendCode. alise_0 and alise_1
            // collect N_code_desc and N_reason columns, alise_2 and alise_3 collect the bare codes
            // and reason numbers, alise_7 and alise_8 collect the joins, and alise_9 ORs a
            // nonzero-code test. For example, period_number 8 joins periods 0 through 8 and puts a
            // blank in period 9.
            if (period_number >= 0)
            {
                // period_number is never negative here, so period 0 is always part of the query.
                alise_0 = ", x1.AmPmDescription AS 0_code_desc ";
                alise_1 = ", res1.LineNumber AS 0_reason ";
                alise_2 = ", x1.AmPmCode ";
                alise_3 = ", res1.LineNumber ";
                alise_6 = ", x1.AmPmCode ";
                alise_5 = ", res1.LineNumber ";
                // LEFT JOINs keep the attendance row when a code or reason has no matching lookup
                // row; those columns then come back NULL.
                alise_7 = "LEFT JOIN " + tbl_SysInfo_Reasons + " res1 ON a.Per00Reason = res1.LineNumber ";
                alise_8 = "LEFT JOIN " + tbl_static_attendanceampmcodes + " x1 ON a.Per00AttendCode = x1.AmPmCode ";
                // The WHERE clause later wraps these ORed tests in parentheses, so a day is kept
                // only when at least one joined period has a matched, nonzero code.
                alise_9 = "x1.AmPmCode <> 0 ";
                // Each nested level adds period N only when period_number is at least N; the first
                // level that fails runs its else branch.
                if (period_number >= 1)
                {
                    alise_0 += ", x2.AmPmDescription AS 1_code_desc ";
                    alise_1 += ", res2.LineNumber AS 1_reason ";
                    alise_2 += ", x2.AmPmCode ";
                    alise_3 += ", res2.LineNumber ";
                    alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res2 ON a.Per01Reason = res2.LineNumber ";
                    alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x2 ON  a.Per01AttendCode = x2.AmPmCode ";
                    alise_9 += " OR x2.AmPmCode <> 0 ";
                    if (period_number >= 2)
                    {
                        alise_0 += ", x3.AmPmDescription AS 2_code_desc ";
                        alise_1 += ", res3.LineNumber AS 2_reason ";
                        alise_2 += ", x3.AmPmCode ";
                        alise_3 += ", res3.LineNumber ";
                        alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res3 ON a.Per02Reason = res3.LineNumber ";
                        alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x3 ON a.Per02AttendCode = x3.AmPmCode ";
                        alise_9 += " OR x3.AmPmCode <> 0 ";
                        if (period_number >= 3)
                        {
                            alise_0 += ", x4.AmPmDescription AS 3_code_desc ";
                            alise_1 += ", res4.LineNumber AS 3_reason ";
                            alise_2 += ", x4.AmPmCode ";
                            alise_3 += ", res4.LineNumber ";
                            alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res4 ON a.Per03Reason = res4.LineNumber ";
                            alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x4 ON a.Per03AttendCode = x4.AmPmCode ";
                            alise_9 += " OR x4.AmPmCode <> 0 ";
                            if (period_number >= 4)
                            {                                
                                alise_0 += ", x5.AmPmDescription AS 4_code_desc ";
                                alise_1 += ", res5.LineNumber AS 4_reason ";
                                alise_2 += ", x5.AmPmCode ";
                                alise_3 += ", res5.LineNumber ";
                                alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res5 ON a.Per04Reason = res5.LineNumber ";
                                alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x5 ON a.Per04AttendCode = x5.AmPmCode ";
                                alise_9 += " OR x5.AmPmCode <> 0 ";
                                if (period_number >= 5)
                                {                                    
                                    alise_0 += ", x6.AmPmDescription AS 5_code_desc ";
                                    alise_1 += ", res6.LineNumber AS 5_reason ";
                                    alise_2 += ", x6.AmPmCode ";
                                    alise_3 += ", res6.LineNumber ";
                                    alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res6 ON a.Per05Reason = res6.LineNumber ";
                                    alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x6 ON a.Per05AttendCode = x6.AmPmCode ";
                                    alise_9 += " OR x6.AmPmCode <> 0 ";
                                    if (period_number >= 6)
                                    {                                        
                                        alise_0 += ", x7.AmPmDescription AS 6_code_desc ";
                                        alise_1 += ", res7.LineNumber AS 6_reason ";
                                        alise_2 += ", x7.AmPmCode ";
                                        alise_3 += ", res7.LineNumber ";
                                        alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res7 ON a.Per06Reason = res7.LineNumber ";
                                        alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x7 ON a.Per06AttendCode = x7.AmPmCode ";
                                        alise_9 += " OR x7.AmPmCode <> 0 ";
                                        if (period_number >= 7)
                                        {                                            
                                            alise_0 += ", x8.AmPmDescription AS 7_code_desc ";
                                            alise_1 += ", res8.LineNumber AS 7_reason ";
                                            alise_2 += ", x8.AmPmCode ";
                                            alise_3 += ", res8.LineNumber ";
                                            alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res8 ON a.Per07Reason = res8.LineNumber ";
                                            alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x8 ON a.Per07AttendCode = x8.AmPmCode ";
                                            alise_9 += " OR x8.AmPmCode <> 0 ";
                                            if (period_number >= 8)
                                            {                                                
                                                alise_0 += ", x9.AmPmDescription AS 8_code_desc ";
                                                alise_1 += ", res9.LineNumber AS 8_reason ";
                                                alise_2 += ", x9.AmPmCode ";
                                                alise_3 += ", res9.LineNumber ";
                                                alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res9 ON a.Per08Reason = res9.LineNumber ";
                                                alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x9 ON a.Per08AttendCode = x9.AmPmCode ";
                                                alise_9 += " OR x9.AmPmCode <> 0 ";
                                                if (period_number >= 9)
                                                {                                                    
                                                    alise_0 += ", x10.AmPmDescription AS 9_code_desc ";
                                                    alise_1 += ", res10.LineNumber AS 9_reason ";
                                                    alise_2 += ", x10.AmPmCode ";
                                                    alise_3 += ", res10.LineNumber ";
                                                    alise_7 += "LEFT JOIN " + tbl_SysInfo_Reasons + " res10 ON a.Per09Reason = res10.LineNumber ";
                                                    alise_8 += "LEFT JOIN " + tbl_static_attendanceampmcodes + " x10 ON a.Per09AttendCode = x10.AmPmCode ";
                                                    alise_9 += " OR x10.AmPmCode <> 0 ";                                                  
                                                }
                                                else
                                                {
                                                    // At the first period N beyond period_number,
                                                    // alise_0 and alise_1 get one blank N_code_desc and
                                                    // N_reason column of five spaces. alise_6 and
                                                    // alise_5 are rebuilt from the gathered codes and
                                                    // reasons plus blank columns for periods N through
                                                    // 9.
                                                    alise_6 = alise_2 + ", '     ' AS 9_code_desc ";
                                                    alise_0 += ", '     ' AS 9_code_desc ";
                                                    alise_1 += ", '     ' AS 9_reason ";
                                                    alise_5 = alise_3 + ", '     ' AS 9_reason ";                                                                                                      
                                                }
                                            }
                                            else
                                            {
                                                alise_6 = alise_2 + ", '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                                alise_0 += ", '     ' AS 8_code_desc ";
                                                alise_1 += ", '     ' AS 8_reason ";
                                                alise_5 = alise_3 + ", '     ' AS 8_reason , '     ' AS 9_reason ";                                                                                                  
                                            }
                                        }
                                        else
                                        {
                                            alise_6 = alise_2 + ", '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                            alise_0 += ", '     ' AS 7_code_desc ";
                                            alise_1 += ", '     ' AS 7_reason ";
                                            alise_5 = alise_3 + ", '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                                                                          
                                        }
                                    }
                                    else
                                    {
                                        alise_6 = alise_2 + ", '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                        alise_0 += ", '     ' AS 6_code_desc ";
                                        alise_1 += ", '     ' AS 6_reason ";
                                        alise_5 = alise_3 + ", '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                                                  
                                    }
                                }
                                else
                                {
                                    alise_6 = alise_2 + ", '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                    alise_0 += ", '     ' AS 5_code_desc ";
                                    alise_1 += ", '     ' AS 5_reason ";
                                    alise_5 = alise_3 + ", '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                                               
                                }
                            }
                            else
                            {
                                alise_6 = alise_2 + ", '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                                alise_0 += ", '     ' AS 4_code_desc ";
                                alise_1 += ", '     ' AS 4_reason ";
                                alise_5 = alise_3 + ", '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                              
                            }
                        }
                        else
                        {
                            alise_6 = alise_2 + ", '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                            alise_0 += ", '     ' AS 3_code_desc ";
                            alise_1 += ", '     ' AS 3_reason ";
                            alise_5 = alise_3 + ", '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                          
                        }
                    }
                    else
                    {
                        alise_6 = alise_2 + ", '     ' AS 2_code_desc , '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                        alise_0 += ", '     ' AS 2_code_desc ";
                        alise_1 += ", '     ' AS 2_reason ";
                        alise_5 = alise_3 + ", '     ' AS 2_reason , '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";                       
                    }
                }
                else
                {
                    // With period_number 0, only period 0 is real and this branch adds the blanks
                    // from period 1 on.
                    alise_6 = alise_2 + ", '     ' AS 1_code_desc , '     ' AS 2_code_desc , '     ' AS 3_code_desc , '     ' AS 4_code_desc , '     ' AS 5_code_desc , '     ' AS 6_code_desc , '     ' AS 7_code_desc , '     ' AS 8_code_desc , '     ' AS 9_code_desc ";
                    alise_0 += ", '     ' AS 1_code_desc ";
                    alise_1 += ", '     ' AS 1_reason ";
                    alise_5 = alise_3 + ", '     ' AS 1_reason , '     ' AS 2_reason , '     ' AS 3_reason , '     ' AS 4_reason , '     ' AS 5_reason , '     ' AS 6_reason , '     ' AS 7_reason , '     ' AS 8_reason , '     ' AS 9_reason ";
                }
            }

            // The round trip through Convert.ToInt32 keeps the day values numeric before they are
            // put into the SQL text.
            string from_Day = Convert.ToInt32(lbox_days_from.SelectedValue).ToString();
            string to_Day = Convert.ToInt32(lbox_days_to.SelectedValue).ToString();
            
            // The day range sits in the LEFT JOIN's ON clause. Attendance rows outside it get NULL
            // student columns, and WHERE s.LastName <> '' then drops them, so only days in range
            // remain. Day reads as the day number, the first three letters of the weekday name and
            // the date as mm/dd/yyyy. Code descriptions start at column index 6, after StudentID,
            // StuRefNum, Daynum, Day, FullNameLF and Grade.
            DataTable dr_all_Atten = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                  "SELECT s.StudentID , a.StuRefNum , a.DayNum  AS Daynum , "
                                + "CONCAT(CAST((" + "CASE WHEN a.DayNum IS NULL THEN 0 ELSE a.DayNum END" + ") AS CHAR), " + "' '" + ", SUBSTRING(DayName(DayDate), 1, 3), ' ', CAST(Date_Format(DayDate, '%m/%d/%Y') AS CHAR))  AS Day , "
                                + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade " + alise_0 + alise_1 + alise_6 + alise_5 
                                + "FROM " + tbl_name_Period_Attend + " a "
                                + "LEFT JOIN " +tbl_name_students + " s ON a.StuRefNum = s.StuRefNum AND a.DayNum BETWEEN "  + from_Day +  " AND " + to_Day + " "
                                + "LEFT JOIN " + tbl_name_DayNames + " d ON a.DayNum = d.DayNumber " + alise_7 + alise_8 
                                + "WHERE s.LastName <> '' AND (" + alise_9 + ") AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " 
                                + "AND s.IncludeInAttendance = 1 " + SQLquery_filter
                                + " ORDER BY a.DayNum;"
                );
           // Printing is first enabled by whether any attendance rows came back; the final state
           // is set again from the student count further down.
           if (dr_all_Atten.Rows.Count>0)
           {
               btn_print.Enabled = true;
           }
           else
           {
              btn_print.Enabled = false;
           }

            //Code Table
         DataTable dt_code = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                  "SELECT LineNumber, Reasons "
                                + "FROM " + tbl_SysInfo_Reasons + " "
                                + "WHERE Reasons IS NOT NULL AND Reasons <> '' "
                                + "ORDER BY LineNumber;"
                );
         // The footer lists the reasons that have non-empty text, ordered by line number.
         gv_footer.DataSource = dt_code;
         // The footer is hidden when no attendance rows were found, because printing was just
         // disabled.
         if (btn_print.Enabled.CompareTo(false) == 0)
             gv_footer.Visible = false;
         
         gv_footer.DataBind();

         // *------ STUDENTS TABLE ------* //
         DataTable dr_all_Stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT s.StuRefNum , s.StudentID , s.FirstName , s.LastName , " 
                                + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " 
                                + "Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , "
                                + "s.Homeroom "
                  + "FROM " + tbl_name_students + " s " +
                    "LEFT JOIN " + tbl_name_Attendance_View + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + from_Day + " AND " + to_Day + " " +
                    "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " + 
                    "AND s.IncludeInAttendance = 1 " +  SQLquery_filter + SQLquery_filter_addition
                );
         // *------ CONTACTS TABLE ------* //
        DataTable dt_all_Contact = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                  "SELECT s.StuRefNum , c.FamRefNum , "
                                + "CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , "
                                + "c.Address , c.Address2 , "
                                + "p.number AS Phone , "
                                + "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip "
                  + "FROM " + tbl_name_Contacts + " c JOIN " + tbl_name_StuContactRef + " sc ON c.FamRefNum = sc.FamRefNum "
                            + "JOIN " + tbl_name_students + " s ON sc.StuRefNum = s.StuRefNum "
                            + "LEFT JOIN " + tbl_name_ContactsPhones + " p ON p.famrefnum = c.famrefnum AND p.id=(SELECT id FROM " + tbl_name_ContactsPhones + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1) " 
                            + "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber=" + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() 
                            + " AND s.IncludeInAttendance = 1 AND sc.IsIncludeInReports = 1 AND sc.RecordType = 1 " +  SQLquery_filter
                );
         // *------ ATTENDANCE COUNT TABLE ------*      
         int count_s = dr_all_Stu.Rows.Count;
         // The student query returns nine columns (StuRefNum through Homeroom); its LEFT JOIN to
         // Attendance_View selects nothing, and DISTINCT folds the rows it repeats. The merge
         // appends isVisible0 to isVisible9 at indexes 9 to 18.
         dr_all_Stu.Merge(visibleTable);

         // count_s was taken before the merge; merging a table with no rows adds none.
         for (int i = 0; i < count_s; i++)
         {
             for (int j = 9; j < dr_all_Stu.Columns.Count; j++)
             {
                 // Style column 9 + k is visible when k < period_number. For example,
                 // period_number 8 makes columns 9 to 16 visible and 17 to 18 hidden.
                 if (j < period_number + 9)
                 {
                     dr_all_Stu.Rows[i].SetField(j, "visibility: visible;");
                 }
                 else
                 {
                     dr_all_Stu.Rows[i].SetField(j, "visibility: hidden;");
                 }
             }
         }

         // The ten style columns go on the end of the attendance table, whatever width the period
         // SQL gave it.
         dr_all_Atten.Merge(visibleTable);

         int count_t = dr_all_Atten.Rows.Count;
         // The last ten columns are the ones just merged in, so start_value points at isVisible0.
         int start_value = dr_all_Atten.Columns.Count - 10;

         //i for number of rows
         for (int i = 0; i < count_t; i++)
         {
             //This for loop is for modifying visibility
             for (int j = start_value; j < dr_all_Atten.Columns.Count; j++)
             {
                 // j_compare is the period index 0 to 9 of this style column.
                 int j_compare = j - start_value;
                 
                 if (j_compare < period_number)
                 {
                     dr_all_Atten.Rows[i].SetField(j, "visibility: visible;");
                 }
                 else
                 {
                     dr_all_Atten.Rows[i].SetField(j, "visibility: hidden;");
                 }
             }
         }

         // Called over every selected student's attendance rows at once, so all four total rows
         // carry the StuRefNum of the first attendance row.
         DataTable from_return_Count = return_Attendence_Count(dr_all_Atten.AsDataView());

            // The returned table already has the style columns, so the merge adds none; the loop
            // below sets columns 12 to 21 by the same period_number rule.
            from_return_Count.Merge(visibleTable);

            int count_u = from_return_Count.Rows.Count;

            for (int i = 0; i < count_u; i++)
            {
                // Columns 12 to 21 follow StuRefNum, Totals and Per0 to Per9 in the totals table.
                for (int j = 12; j < 22; j++)
                {
                    if (j < period_number + 12)
                    {
                        from_return_Count.Rows[i].SetField(j, "visibility: visible;");
                    }
                    else
                    {
                        from_return_Count.Rows[i].SetField(j, "visibility: hidden;");
                    }
                }
            }

         // The DataSet takes ownership of these DataTable instances; their names and order must
         // match the relation and child-view names used in rpt_student_parent_ItemDataBound.
         if (showRepeater == true)
         {
             DataSet student_dataset_new = new DataSet();
             student_dataset_new.Tables.Add(dr_all_Stu);
             student_dataset_new.Tables[0].TableName = "Student";

             student_dataset_new.Tables.Add(dt_all_Contact);
             student_dataset_new.Tables[1].TableName = "Contact";

             student_dataset_new.Tables.Add(dr_all_Atten);
             student_dataset_new.Tables[2].TableName = "Attendance";

             student_dataset_new.Tables.Add(from_return_Count);
             student_dataset_new.Tables[3].TableName = "count";

             // The relations are built without constraints, so StuRefNum need not be unique in the
             // student table and child rows without a parent are allowed. The contact table holds
             // one row per student contact marked for reports with record type 1, each with the
             // phone of lowest Rank, then lowest id.
             DataRelation ref_Num_1 = new DataRelation("StuRefNum1", student_dataset_new.Tables[0].Columns["StuRefNum"],student_dataset_new.Tables[1].Columns["StuRefNum"], false);
             DataRelation ref_Num_2 = new DataRelation("StuRefNum2", student_dataset_new.Tables[0].Columns["StuRefNum"],student_dataset_new.Tables[2].Columns["StuRefNum"], false);
             DataRelation ref_Num_3 = new DataRelation("StuRefNum3", student_dataset_new.Tables[0].Columns["StuRefNum"],student_dataset_new.Tables[3].Columns["StuRefNum"], false);
             
             student_dataset_new.Relations.Add(ref_Num_1);
             student_dataset_new.Relations.Add(ref_Num_2);
             student_dataset_new.Relations.Add(ref_Num_3);

             // Binding the parent repeater raises rpt_student_parent_ItemDataBound once for each
             // student row, and those handlers bind the child repeaters.
             rpt_student_parent.DataSource      = student_dataset_new.Tables[0].DefaultView;
             rpt_student_parent.DataBind();
         }

            // The final print state follows whether any student row was found, overriding the
            // earlier attendance-based setting.
            if (dr_all_Stu.Rows.Count > 0)
            {
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }       

            // Copies the chosen day names into the report header labels.
            lbl_day_from_s.Text = lbox_days_from.SelectedItem.Text;
            lbl_day_to_s.Text = lbox_days_to.SelectedItem.Text;

            // Both conditional panels are refreshed so the report and the button states appear
            // after the partial postback.
            update_panel_data.Update();
            update_panel_search.Update();
        }
        else
        {
            // Without a selection nothing is queried; a client alert is registered instead.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "No_Selected_Student_Script", "<script language='javascript'>alert('No Student(s) were selected.'); </script>", false);
        }
    }

    //*****************************************************************************
    // return_Attendence_Count()
    // USED TO RETURN DATATABLE THAT HAS ATTENDANCE DATA. THIS IS THEN USED IN 
    // THE REPEATER CONTROL TO DISPLAY THE DATA.
    //*****************************************************************************
    protected DataTable return_Attendence_Count(DataView dv_attend)
    {
        // Builds one row per code type (Abs Ex, Abs Unex, Tdy Ex, Tdy Unex) with a count per
        // period. Column 0 is StuRefNum, 1 is the row label and 2 to 11 are Per0 to Per9.
        DataTable dt_attend = new DataTable();
        DataColumn dt_col_header      = new DataColumn("StuRefNum");  
        DataColumn dt_absex_header    = new DataColumn("Totals");
        DataColumn dt_absued_header   = new DataColumn("Per0");
        DataColumn dt_absues_header   = new DataColumn("Per1");
        DataColumn dt_absuex_header   = new DataColumn("Per2");
        DataColumn dt_tdyex_header    = new DataColumn("Per3");
        DataColumn dt_tdyued_header   = new DataColumn("Per4");
        DataColumn dt_tdyues_header   = new DataColumn("Per5");
        DataColumn dt_tdyuex_header   = new DataColumn("Per6");
        DataColumn dt_tmscn_header = new DataColumn("Per7");
        DataColumn dt_har_header      = new DataColumn("Per8");
        DataColumn dt_sus_in_header   = new DataColumn("Per9");

        // StuRefNum and the period counts are Int64, so Field<long> can read the counts back as
        // they are incremented.
        dt_col_header.DataType     = System.Type.GetType("System.Int64");
        dt_absex_header.DataType   = System.Type.GetType("System.String");
        dt_absued_header.DataType  = System.Type.GetType("System.Int64");
        dt_absues_header.DataType  = System.Type.GetType("System.Int64");
        dt_absuex_header.DataType  = System.Type.GetType("System.Int64");
        dt_tdyex_header.DataType   = System.Type.GetType("System.Int64");
        dt_tdyued_header.DataType  = System.Type.GetType("System.Int64");
        dt_tdyues_header.DataType  = System.Type.GetType("System.Int64");
        dt_tdyuex_header.DataType  = System.Type.GetType("System.Int64");
        dt_tmscn_header.DataType   = System.Type.GetType("System.Int64");
        dt_har_header.DataType     = System.Type.GetType("System.Int64");
        dt_sus_in_header.DataType  = System.Type.GetType("System.Int64");

        // New rows start every period count at 0, so incrementing works from the first match.
        dt_absued_header.DefaultValue = 0;
        dt_absues_header.DefaultValue = 0;
        dt_absuex_header.DefaultValue = 0;
        dt_tdyex_header.DefaultValue = 0;
        dt_tdyued_header.DefaultValue = 0;
        dt_tdyues_header.DefaultValue = 0;
        dt_tdyuex_header.DefaultValue = 0;
        dt_tmscn_header.DefaultValue = 0;
        dt_har_header.DefaultValue = 0;
        dt_sus_in_header.DefaultValue = 0;

        dt_attend.Columns.Add(dt_col_header);
        dt_attend.Columns.Add(dt_absex_header);
        dt_attend.Columns.Add(dt_absued_header);
        dt_attend.Columns.Add(dt_absues_header);
        dt_attend.Columns.Add(dt_absuex_header);
        dt_attend.Columns.Add(dt_tdyex_header);
        dt_attend.Columns.Add(dt_tdyued_header);
        dt_attend.Columns.Add(dt_tdyues_header);
        dt_attend.Columns.Add(dt_tdyuex_header);
        dt_attend.Columns.Add(dt_tmscn_header);
        dt_attend.Columns.Add(dt_har_header);
        dt_attend.Columns.Add(dt_sus_in_header);

        // The view is copied to a table so rows can be read by position.
        DataTable dt_source = dv_attend.ToTable();

        // One row always exists. With an empty view it stays unlabelled, with null StuRefNum and
        // zero counts.
        dt_attend.Rows.Add(dt_attend.NewRow());
        // The StuRefNum of the first source row labels all four rows, so per-student totals need a
        // view that holds a single student, as the parent repeater handler passes.
        if (dv_attend.Count > 0)
        {
            long StuRefNum = Convert.ToInt64(dt_source.Rows[0]["StuRefNum"]);
            dt_attend.Rows.Add(dt_attend.NewRow());
            dt_attend.Rows.Add(dt_attend.NewRow());
            dt_attend.Rows.Add(dt_attend.NewRow());

            // Rows 0 to 3 hold, in order, the counts for the descriptions "Abs E", "Abs U", "Tdy
            // E" and "Tdy U" matched below.
            dt_attend.Rows[0].SetField(1, "Abs Ex");
            dt_attend.Rows[1].SetField(1, "Abs Unex");
            dt_attend.Rows[2].SetField(1, "Tdy Ex");
            dt_attend.Rows[3].SetField(1, "Tdy Unex");

            // This StuRefNum is what the StuRefNum3 relation would join on.
            dt_attend.Rows[0].SetField(0, StuRefNum);
            dt_attend.Rows[1].SetField(0, StuRefNum);
            dt_attend.Rows[2].SetField(0, StuRefNum);
            dt_attend.Rows[3].SetField(0, StuRefNum);
        }

            // Scans every attendance day for this view, checking each displayed period's
            // description column.
            for (int i = 0; i < dv_attend.Count; i++)
            {
                // Column j (from 6 up to period_number + 5) is the code description of period j -
                // 6, and its count goes to column j - 4. For example, j = 8 is 2_code_desc and
                // adds to Per2 at column 4.
                DataRow dr = dt_source.Rows[i];
                string test;
                //For each Per in dr
                for (int j = 6; j < period_number + 6; j++)
                {
                    //Find AttendCode for Per
                    try
                    {
                        string.Concat(dr["Day"], dr["FullNameLF"]);
                         // A string read can throw, for example when the index runs past the last
                         // column; the catch below then stops the scan of this row.
                         test = dr.Field<string>(j);
                    }
                    catch
                    {
                        // Break leaves only the period loop; counting goes on with the next day.
                        break;
                    }
                    // A NULL description, such as an unmatched code join or a period with no
                    // entry, is skipped.
                    if (!(test == null))
                    {
                       // The tests need an exact match with the description text; any other
                       // description adds to no row.
                       if (test.CompareTo("Abs E") == 0)
                       {
                           bool a = true;
                           long tempLong = 0;
                           try
                           {
                               // The current count is read before adding one; if the read throws,
                               // the catch sets the cell to 1 instead.
                               tempLong = dt_attend.Rows[0].Field<long>(j - 4);
                           }
                           catch { dt_attend.Rows[0].SetField(j - 4, 1); a = false; }
                           // Only when the read succeeded is the count incremented.
                           if (a)
                               dt_attend.Rows[0].SetField(j - 4, tempLong + 1);
                       }                   
                   
                       // Unexcused absences go to row 1 in the same way.
                       if (test.CompareTo("Abs U") == 0)
                       {
                           bool a = true;
                           long tempLong = 0;
                           try
                           {
                               tempLong = dt_attend.Rows[1].Field<long>(j - 4);
                           }
                           catch { dt_attend.Rows[1].SetField(j - 4, 1); a = false; }
                           if (a)
                               dt_attend.Rows[1].SetField(j - 4, tempLong + 1);
                       }

                       // Excused tardies go to row 2.
                       if (test.CompareTo("Tdy E") == 0)
                       {
                           bool a = true;
                           long tempLong = 0;
                           try
                           {
                               tempLong = dt_attend.Rows[2].Field<long>(j - 4);
                           }
                           catch { dt_attend.Rows[2].SetField(j - 4, 1); a = false; }
                           if (a)
                               dt_attend.Rows[2].SetField(j - 4, tempLong + 1);
                       }

                       // Unexcused tardies go to row 3.
                       if (test.CompareTo("Tdy U") == 0)
                       {
                           bool a = true;
                           long tempLong = 0;
                           try
                           {
                               tempLong = dt_attend.Rows[3].Field<long>(j - 4);
                           }
                           catch { dt_attend.Rows[3].SetField(j - 4, 1); a = false; }
                           if (a)
                               dt_attend.Rows[3].SetField(j - 4, tempLong + 1);
                       }
                    }
                }
            }

            // Appends the ten style columns at indexes 12 to 21.
            dt_attend.Merge(visibleTable);
            int count_t_i = dt_attend.Rows.Count;

            for (int i = 0; i < count_t_i; i++)
            {
                //This for loop is for modifying visibility
                for (int j = 12; j < 22; j++)
                {
                    // j_compare is the period index behind style column j.
                    int j_compare = j - 12;

                    // Periods below period_number get the visible style; for example,
                    // period_number 8 shows Per0 to Per7.
                    if (j_compare < period_number )
                    {
                        dt_attend.Rows[i].SetField(j, "visibility: visible;");
                    }
                    else
                    {
                        dt_attend.Rows[i].SetField(j, "visibility: hidden;");
                    }
                }
            }

            // The caller gets the four count rows, or the single unlabelled row, with the style
            // columns filled in.
            return dt_attend;
    }

    /// <summary>
    /// Runs once for each student during rpt_student_parent.DataBind and fills that student's
    /// contact, attendance and totals repeaters through the DataSet relations.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header and footer items have no data row, so only item and alternating items are
        // handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_contact_child1 = (Repeater)e.Item.FindControl("rpt_contact_child");
            DataRowView drv = (DataRowView)e.Item.DataItem;
            // CreateChildView returns the rows related by StuRefNum1, which are this student's
            // contacts.
            DataView dv = drv.CreateChildView("StuRefNum1");
            rpt_contact_child1.DataSource = dv;
            rpt_contact_child1.DataBind();


            // The attendance child view holds this student's rows from the attendance table,
            // already limited to the chosen days.
            Repeater rpt_attendance_child1 = (Repeater)e.Item.FindControl("rpt_attendance_child");
            drv = (DataRowView)e.Item.DataItem;
            dv = drv.CreateChildView("StuRefNum2");
            // Totals are counted from this one student's rows, so the StuRefNum labels and counts
            // all belong to the student.
            DataTable isVisible = return_Attendence_Count(dv);

            // The view is copied to a table, which the attendance repeater then binds to.
            DataTable data_indv = dv.ToTable();

            rpt_attendance_child1.DataSource = data_indv;
            rpt_attendance_child1.DataBind();


            // The display repeater shows the per-period totals.
            Repeater rpt_attendance_display = (Repeater)e.Item.FindControl("rpt_attendance_child_display");
            drv = (DataRowView)e.Item.DataItem;
            dv = drv.CreateChildView("StuRefNum3");

            // It binds to the totals computed above from this student's rows rather than to the
            // StuRefNum3 view fetched just before.
            rpt_attendance_display.DataSource = isVisible;
            rpt_attendance_display.DataBind();
        }
    }
    /// <summary>
    /// When the totals repeater bound no items, its footer shows the no-data label.
    /// </summary>
    protected void rpt_attendance_child_display_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The footer is bound after all items, so Items.Count at that point is the number of data
        // rows bound.
        if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            // If the footer has no such label, FindControl returns null and the empty catch
            // swallows the exception.
            try
            {
                ((Label)e.Item.FindControl("lbl_no_data_s")).Visible = true;
            }
            catch { }
        }
    }
    /// <summary>
    /// Shows the same no-data label for an empty attendance repeater.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The count check happens when the footer binds, after every item has been added.
        if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            try
            {
                ((Label)e.Item.FindControl("lbl_no_data_s")).Visible = true;
            }
            catch { }
        }
    }
    /// <summary>
    /// Sends the user to the attendance entry page.
    /// </summary>
    protected void lb_Edit_Attendance_OnClick(Object sender, EventArgs e)
    {
        // Redirect ends the current response.
        HttpContext.Current.Response.Redirect("~/CAE/Enter_Teacher_Attend.aspx");
    }
    /// <summary>
    /// Copies the clicked student into the selected list that the search uses.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new item copies the value and text; picking the same student twice adds a second
        // entry, and SQL IN treats the repeated ID as one.
        ListItem li = new ListItem();
        li.Value = lbox_students.SelectedItem.Value;
        li.Text  = lbox_students.SelectedItem.Text;
        // The entry stays in lbox_students, so the left list is not changed.
        lbox_students_sub.Items.Add(li);
        lbox_students_sub.DataBind();
    }
    /// <summary>
    /// Clicking an entry in the selected list removes it.
    /// </summary>
    protected void lbox_students_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_students_sub.SelectedItem.Value;
        li.Text  = lbox_students_sub.SelectedItem.Text;
        // Remove finds the entry by Value and Text equality, so a newly built item matches it;
        // with duplicates only the first match is removed.
        lbox_students_sub.Items.Remove(li);
    }
}
