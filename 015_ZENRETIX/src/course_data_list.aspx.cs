/*
 * Builds per-building course reports shown in GridViews, plus three CSV exports, from MySQL tables
 * that are specific to a year and building. A search click sets courseSortField and ordering,
 * allocates a fresh tlc_loadCountArray, and dispatches on the report letter to one builder. Each
 * builder loads DataTables through the GetData_ helpers, tallies enrollment with DoTallyLoadCount
 * and binds a string-typed result table to one grid. Export clicks run one query, reshape the rows
 * and pass the table to Common.ExportFile_To_Text through Session keys. The ViewState school year
 * switches between the pre-2021 layout and the later one keyed by UserCourseID, and
 * lic_StateRpting decides which state-specific columns appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using PrireTia;
using ElsaVo;
using TelmeLio;
using BririVio;
using NorleTro;
using MySql.Data.MySqlClient;
using System.Globalization;
using ZENRETIXScheduling;

//Represents the backend for the Course->Course Data List page.
//    This page builds a list of courses with properties (with respect to what is
//    available in which building).

public partial class course_data_list : System.Web.UI.Page
{
    /// <summary>
    /// Report codes passed to DoPrepareSelectedReport. A value of 1 adds the schedule-info columns
    /// and binds gv_courseScheduleInfo. A value of 2 adds the constraint columns and binds
    /// gv_courseScheduleConstraints. Any other value only calls PromptProgrammer.
    /// </summary>
    const short ReportChoice_CourseScheduleInfo = 1;
    const short ReportChoice_CourseScheduleConstraints = 2;
    /// <summary>
    /// Term-name lookup arrays indexed directly by term code, so every code read from a TermCode
    /// column must be below 37. They are static, so every instance of the page shares one set. Each
    /// builder passes them by ref to ElsaVo.Courses.BuildConstTermNames before indexing them.
    /// condTermNames supplies the short names printed in the Possible Terms column.
    /// </summary>
    static string[] termNames = new string[37];
    static string[] condTermNames = new string[37];
    static string[] yearCondTermNames = new string[37];

    // Holds what to sort by (CourseName or CourseNumDisplay)
    string courseSortField;

    // Holds the ordering to sort by (ASC, DESC)
    string ordering;

    // This is used to store a count of scheduled students for course and coursesections
    //     This is used to minimize the number of SQL queries we need to perform to get
    //     load information.
    short[, ,] tlc_loadCountArray;
    /// <summary>
    /// True only between TLC_InitTallyLoadMem and TLC_DisposeTallyLoadMem. While it is false, the
    /// TLC_ getters answer 0 or false without reading tlc_loadCountArray, and GetLoadAndTotalString
    /// prints n/a. The array is only ever incremented, so it must be freshly allocated before each
    /// init, as btn_search_Click does; otherwise counts from an earlier report would add up.
    /// </summary>
    bool tlc_haveLoadInMem;

    // To allow this page to know which school year was specified when signing in (this value is found in
    //     the appropriate tables for a particular school year when building the page.)
    public short school_year_as_of_fall
    {
        // Unboxes the value stored on the first load. The setter always stores a short, which is
        // what this cast expects. The value is written only after the district check in Page_Load
        // passes.
        get { return (short)ViewState["school_year_as_of_fall"]; }
        set { ViewState["school_year_as_of_fall"] = value; }
    }

    /// <summary>
    /// page_load performs tasks such as acknowledging if the school district is signed in.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Registering these buttons makes them cause full postbacks instead of partial UpdatePanel
        // postbacks. A partial postback can only replace panel content, so any button whose
        // handler sends a file back to the browser has to be registered this way.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btnCourse);
        scriptManager.RegisterPostBackControl(btnSection);
        scriptManager.RegisterPostBackControl(btnTeacherSection);

        // Setup runs only on the first request. On later postbacks the ViewState school year, the
        // checkbox state and the header visibility carry over, so repeating this block would reset
        // the user's choices.
        if (!Page.IsPostBack)
        {
            // Make sure that there's a school district signed in.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // With no district signed in, only the notice panel is shown. The method then
                // returns before school_year_as_of_fall is stored, so the report controls inside
                // pnl_indistrict are never offered.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            CurrentUserSettings.GetCurrentUserPriv(2);

            // Copies the sign-in school year from Session into ViewState once; every builder then
            // reads it through school_year_as_of_fall to choose the pre-2021 or the 2021-and-later
            // queries. Convert.ToInt16 turns a missing Session value into 0, which selects the
            // older layout.
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Defaults to listing only courses with enrolled students. Every builder and export
            // reads this checkbox, either to choose inner joins in SQL or to skip courses through
            // the tally.
            cb_onlyStudentEnrolledCourses.Checked = true;

            // All six report headers start hidden, so nothing shows until a search binds a grid
            // and reveals the matching placeholder.
            ph_header_namenumber.Visible = false;
            ph_header_namenumberexpanded.Visible = false;
            ph_header_scheduleinfo.Visible = false;
            ph_header_scheduleconstraints.Visible = false;
            ph_header_gradinginfo.Visible = false;
            ph_header_teacherinfo.Visible = false;
        }
    }

    /// <summary>
    /// rbl_reportSelection_OnSelectedIndexChanged performs tasks necessary when
    ///    a new report type has been selected.
    /// </summary>
    protected void rbl_reportSelection_OnSelectedIndexChanged
        (object sender, System.EventArgs e)
    {
        //do nothing
    }

    /// <summary>
    /// rbl_sortBySelection_OnSelectedIndexChanged performs tasks necessary when
    ///    a new course sorting type has been selected.
    /// </summary>
    protected void rbl_sortBySelection_OnSelectedIndexChanged
        (object sender, System.EventArgs e)
    {
        //do nothing
    }

    /// <summary>
    /// rbl_orderBySelection_OnSelectedIndexChanged performs tasks necessary when
    ///    a new course sorting order has been selected.
    /// </summary>
    protected void rbl_orderBySelection_OnSelectedIndexChanged
        (object sender, System.EventArgs e)
    {
        //do nothing
    }

    /// <summary>
    /// btn_search_Click performs tasks necessary to provide a course data list
    ///    of the currently selected type.
    /// </summary>
    protected void btn_search_Click
        (object sender, System.EventArgs e)
    {
        // Every header is hidden first, so a search with an unrecognized report value leaves no
        // header showing rather than the previous report's.
        ph_header_namenumber.Visible = false;
        ph_header_namenumberexpanded.Visible = false;
        ph_header_scheduleinfo.Visible = false;
        ph_header_scheduleconstraints.Visible = false;
        ph_header_gradinginfo.Visible = false;
        ph_header_teacherinfo.Visible = false;

        // Must run before any builder. GetData_Courses, GetData_CoursesExpanded,
        // GetData_Courses_ForCourseGradingInfo and the report-A query all splice courseSortField
        // and ordering into ORDER BY. Both are plain instance fields, so they hold values only for
        // the current request.
        DetermineSortAndOrderCriteria();
        // The tally array is indexed by course number, section ID and term slot. Section 0 holds
        // enrollments without a section and 1 to 200 hold real sections; slots 0 to 2 split the
        // pseudo-sections of year-long courses. From 2021 the array allows course numbers up to
        // 2999: 3000 x 201 x 3 = 1,809,000 shorts, about 3.6 MB. Before 2021 it allows up to 599:
        // 361,800 shorts. A new array is zeroed, so each search starts counting from nothing.
        if (school_year_as_of_fall >= 2021)
        {
            tlc_loadCountArray = new short[3000, 201, 3];
        }
        else
        {
            tlc_loadCountArray = new short[600, 201, 3];
        }
        // Dispatches on the report radio value. An unmatched value builds nothing, yet the print
        // button is still enabled below.
        switch(rbl_reportSelection.SelectedValue)
        {
            case "A": //Report Selection #1
                // Report A is built from one Courses query and never touches the tally array
                // allocated above.
                DoPrepareReport_CourseNumberAndName();
                ph_header_namenumber.Visible = true;
                ph_header_namenumberexpanded.Visible = false;
                ph_header_scheduleinfo.Visible = false;
                ph_header_scheduleconstraints.Visible = false;
                ph_header_gradinginfo.Visible = false;
                ph_header_teacherinfo.Visible = false;
                break;
            case "B": //Report Selection #2
                DoPrepareReport_CourseNumberAndNameExpanded();
                ph_header_namenumber.Visible = false;
                ph_header_namenumberexpanded.Visible = true;
                ph_header_scheduleinfo.Visible = false;
                ph_header_scheduleconstraints.Visible = false;
                ph_header_gradinginfo.Visible = false;
                ph_header_teacherinfo.Visible = false;
                break;
            case "C": //Report Selection #3
                DoPrepareReport_CourseScheduleInfo();
                ph_header_namenumber.Visible = false;
                ph_header_namenumberexpanded.Visible = false;
                ph_header_scheduleinfo.Visible = true;
                ph_header_scheduleconstraints.Visible = false;
                ph_header_gradinginfo.Visible = false;
                ph_header_teacherinfo.Visible = false;
                break;
            case "D": //Report Selection #4
                DoPrepareReport_CourseScheduleConstraints();
                ph_header_namenumber.Visible = false;
                ph_header_namenumberexpanded.Visible = false;
                ph_header_scheduleinfo.Visible = false;
                ph_header_scheduleconstraints.Visible = true;
                ph_header_gradinginfo.Visible = false;
                ph_header_teacherinfo.Visible = false;
                break;
            case "E": //Report Selection #5
                DoPrepareReport_CourseGradingInfo();
                ph_header_namenumber.Visible = false;
                ph_header_namenumberexpanded.Visible = false;
                ph_header_scheduleinfo.Visible = false;
                ph_header_scheduleconstraints.Visible = false;
                ph_header_gradinginfo.Visible = true;
                ph_header_teacherinfo.Visible = false;
                break;
            case "T":
                // Report T lists up to four teachers per section. As in every case, only the
                // header placeholder of the report just built is left visible.
                DoPrepareReport_CourseTeacherInfo();
                ph_header_namenumber.Visible = false;
                ph_header_namenumberexpanded.Visible = false;
                ph_header_scheduleinfo.Visible = false;
                ph_header_scheduleconstraints.Visible = false;
                ph_header_gradinginfo.Visible = false;
                ph_header_teacherinfo.Visible = true;
                break;
       }
       // Printing becomes available once any search has run.
       btn_print.Enabled = true;
       // Sends the rebound grid and the new header visibility to the browser for this postback.
       update_panel_overall.Update();
    }

    /// <summary>
    /// btn_export_course_Click performs tasks necessary to export the report as csv with
    ///     list of all courses and their numbers in the district.
    /// </summary>
    protected void btn_export_course_Click
        (object sender, System.EventArgs e)
    {
        // The file name and delimiter must be stored before Common.ExportFile_To_Text runs. That
        // call takes its settings, and the table filled by DoPrepareExport_Courses, from these
        // Session keys.
        Session["ExportFileName"] = "CourseDir.csv";
        Session["ExportFileDelimiter"] = ",";
        DoPrepareExport_Courses();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// btn_export_sections_Click performs tasks necessary to export the report as csv with
    ///     list of the course sections and their properties in the district.
    /// </summary>
    protected void btn_export_sections_Click
        (object sender, System.EventArgs e)
    {
        // Same Session protocol as the course export; the table comes from
        // DoPrepareExport_CourseSections.
        Session["ExportFileName"] = "SectionList.csv";
        Session["ExportFileDelimiter"] = ",";
        DoPrepareExport_CourseSections();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// btn_export_teacher_Click performs tasks necessary to export the report as csv with
    ///     list of the teachers and the courses that they teach.
    /// </summary>
    protected void btn_export_teacher_Click
        (object sender, System.EventArgs e)
    {
        // Same Session protocol. DoPrepareExport_teacher_list leaves a table trimmed to the
        // teacher columns that the building's reporting type uses.
        Session["ExportFileName"] = "TeachersAndSections.csv";
        Session["ExportFileDelimiter"] = ",";
        DoPrepareExport_teacher_list();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Maps the sort and order radio values to an ORDER BY column alias and a direction. Only the
    /// fixed literals below ever reach the SQL. An unknown value calls PromptProgrammer and then
    /// falls back to CourseNumDisplay ascending, so the course queries still get a valid clause.
    /// </summary>
    private void DetermineSortAndOrderCriteria()
    {
        // Bases the sorting off of the CourseName or CourseNumDisplay.
        if (rbl_sortBySelection.SelectedValue == "Number")
        {
            // CourseNumDisplay is an alias that every course query defines. From 2021 it is
            // UserCourseID cast to a number, so sorting by number is numeric; before 2021 it is
            // CourseNum itself.
            courseSortField = "CourseNumDisplay";
        }
        else if (rbl_sortBySelection.SelectedValue == "Name")
        {
            courseSortField = "CourseName";
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unknown sortBy selection type");
            courseSortField = "CourseNumDisplay";
        }

        // Bases the ordering off of the selected direction.
        if (rbl_orderBySelection.SelectedValue == "A")
        {
            ordering = "ASC";
        }
        else if (rbl_orderBySelection.SelectedValue == "D")
        {
            ordering = "DESC";
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unknown orderBy selection type");
            ordering = "ASC";
        }
    }

    /// <summary>
    /// Builds report A, one row per course with its number and name. It creates a MySqlConnection
    /// only to read the first building row, selects the courses in the requested order, and in
    /// enrolled-only mode drops courses nobody in this building is scheduled into. The result is
    /// bound to gv_crsNumAndName.
    /// </summary>
    private void DoPrepareReport_CourseNumberAndName()
    {
        //Loads courses from data table based on courseSortField and ordering
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string currSqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection connMySql = new MySqlConnection(DataAccess.ConnectionString());
        // Reads BuildingClientNumber from the first building row for the current SQL year. Rows[0]
        // throws if no building row exists. The value is used only for the column hiding at the
        // end.
        int buildingType = Convert.ToInt16(Lic_Specs_thread_safe.GetBuildings(currSqlYear, connMySql).Rows[0]["BuildingClientNumber"]);

        string stringSqlQuery;
        // From 2021 the shown number is UserCourseID cast to SIGNED, so ORDER BY CourseNumDisplay
        // puts 9 before 10 instead of comparing text.
        if (school_year_as_of_fall >= 2021)
        {
            stringSqlQuery = "SELECT CourseNum "
                         + ", CAST(UserCourseID AS SIGNED) AS CourseNumDisplay "
                         + ", CourseName "
                         + "FROM " + dbTableName_Courses
                         + " ORDER BY " + courseSortField + " " + ordering + ";";
        }
        else
        {
            // Before 2021 CourseNum doubles as CourseNumDisplay, so the same ORDER BY alias works
            // for both layouts.
            stringSqlQuery = "SELECT CourseNum "
                         + ", CourseNum AS CourseNumDisplay "
                         + ", CourseName "
                         + "FROM " + dbTableName_Courses
                         + " ORDER BY " + courseSortField + " " + ordering + ";";
        }

        DataTable dt_courses = DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);
        // Enrolled-only mode deletes rows after the query rather than filtering in SQL. The rows
        // to drop are the course numbers that GetListOfCoursesToRemove reports as having no
        // scheduled student in this building.
        if (cb_onlyStudentEnrolledCourses.Checked)
        {
            // The returned array runs parallel to the dt_courses rows. A zero entry means keep; a
            // nonzero entry is the CourseNum to drop. A course numbered 0 therefore can never be
            // dropped.
            short[] list_courses_to_remove = GetListOfCoursesToRemove(dt_courses, "CourseNum");
            // The length is captured before any deletion because rows disappear as the loop runs.
            // i walks the removal array, while the inner loop searches the shrinking table by
            // course number rather than by position.
            short lengthDeleteArray = Convert.ToInt16(dt_courses.Rows.Count);
            for (int i = 0; i < lengthDeleteArray; ++i)
            {
                if (list_courses_to_remove[i] != 0)
                {
                    for (int j = 0; j < dt_courses.Rows.Count; ++j)
                    {
                        short courseNum = Convert.ToInt16(dt_courses.Rows[j]["CourseNum"]);
                        if (list_courses_to_remove[i] == courseNum)
                        {
                            // AcceptChanges right after Delete removes the row physically, so
                            // Rows.Count and every later position shift at once. The break stops
                            // at the first row carrying that number.
                            dt_courses.Rows[j].Delete();
                            dt_courses.AcceptChanges();
                            break;
                        }
                    }
                }
            }
        }
        // Binding happens after filtering, so the grid sees only the remaining courses.
        gv_crsNumAndName.DataSource = dt_courses;
        gv_crsNumAndName.DataBind();

        // Hide the first column for this client.
        if (buildingType == 7035)
        {
            // For one specific BuildingClientNumber value the grid's first column is hidden. Every
            // other value leaves it as it was.
            gv_crsNumAndName.Columns[0].Visible = false;
        }
    }

    /// <summary>
    /// Builds the teacher-by-section export: one row per course section with up to four teachers.
    /// Each teacher has a number, name, state ID, role, classroom position and teacher-of-record
    /// flag. Names and state IDs are filled in C# from the teacher table, and from 2021
    /// UserCourseID replaces CourseNum. Columns the reporting type does not use are then removed by
    /// position, and the table is placed in Session.
    /// </summary>
    private void DoPrepareExport_teacher_list()
    {
        string dt_students = SqlTableDefinitions.GetAYearTablename("Students");
        string dt_studentsscheduletranscript = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dt_sysInfoteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Loaded once. GetTeacherName and GetTeacherStateID then search it with DataTable.Select
        // for every teacher slot.
        DataTable dt_teachersWithIDs = GetData_SysInfo_Teachers();

        // State comes from the first building's specs. It only chooses the classroom-position
        // lookup table and, inside GetTeacherStateID, the ID column.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Holds onto the state reporting type that's applicable to the school district.
        int schoolsBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // dt_employees holds the CourseSections table name, aliased cs in both queries.
        string dt_employees = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // Classroom position descriptions come from the NE table when the state is NE and from the
        // other static table otherwise. The LEFT JOINs leave the description NULL for unknown
        // codes.
        string dbTableName_crp = "static_classroom_position_ralvobex_wi";
        if (state == "NE")
        {
            dbTableName_crp = "static_classroomposition_ne";
        }
        string stringSqlQuery = "";
        // Enrolled-only mode joins through ScheduleGrades and Students. This limits the rows to
        // sections holding at least one member student of this building with a nonzero section.
        // DISTINCT collapses the one-row-per-student result back to one row per section.
        if (cb_onlyStudentEnrolledCourses.Checked)
        {
            // Column layout this export relies on: 0 CourseNum and 1 SectionID. Then four blocks
            // of six for teachers 1 to 4 at 2-7, 8-13, 14-19 and 20-25, each holding number, name,
            // state ID, role, classroom position and teacher-of-record flag. Index 26 is
            // UserCourseID. CourseNum is cast to CHAR so it can later hold UserCourseID text. The
            // ' ' literals create string placeholder columns for the names and state IDs.
            stringSqlQuery = "SELECT DISTINCT CAST(cs.CourseNum AS CHAR) AS CourseNum "
                         + ", cs.SectionID, cs.Teacher AS Teacher1_Number, ' ' AS Teacher1_Name "
                         + ", ' ' AS Teacher1_StateID "
                         + ", cs.PrimaryTeacherRole, crtp1.PositionDescription AS TeacherClassroomPosition1, cs.IsTeacherOfRecord_Primary, cs.AdditionalTeacher1 AS Teacher2_Number, ' ' AS Teacher2_Name "
                         + ", ' ' AS Teacher2_StateID "
                         + ", cs.AdditionalTeacherRole1, crtp2.PositionDescription AS TeacherClassroomPosition2, cs.IsTeacherOfRecord_AddTeach1, cs.AdditionalTeacher2 AS Teacher3_Number, ' ' AS Teacher3_Name "
                         + ", ' ' AS Teacher3_StateID "
                         + ", cs.AdditionalTeacherRole2, crtp3.PositionDescription AS TeacherClassroomPosition3, cs.IsTeacherOfRecord_AddTeach2, cs.AdditionalTeacher3 AS Teacher4_Number, ' ' AS Teacher4_Name "
                         + ", ' ' AS Teacher4_StateID "
                         + ", cs.AdditionalTeacherRole3, crtp4.PositionDescription AS TeacherClassroomPosition4, cs.IsTeacherOfRecord_AddTeach3, c.UserCourseID "
                + " FROM " + dt_employees + " cs "
                + " JOIN " + dbTableName_Courses + " c "
                    + " ON c.CourseNum = cs.CourseNum "
                + " JOIN " + dt_studentsscheduletranscript + " sg "
                    + " ON sg.Courses = cs.CourseNum "
                    + " AND sg.Sections = cs.SectionID "
                + " JOIN " + dt_students + " s "
                    + " ON sg.StuRefNum = s.StuRefNum "
                + " LEFT JOIN " + dbTableName_crp + " crtp1 "
                    + " ON crtp1.PositionCode = cs.PrimaryTeacherClassroomPosition "
                + " LEFT JOIN " + dbTableName_crp + " crtp2 "
                    + " ON crtp2.PositionCode = cs.AdditionalTeacherClassroomPosition1 "
                + " LEFT JOIN " + dbTableName_crp + " crtp3 "
                    + " ON crtp3.PositionCode = cs.AdditionalTeacherClassroomPosition2 "
                + " LEFT JOIN " + dbTableName_crp + " crtp4 "
                    + " ON crtp4.PositionCode = cs.AdditionalTeacherClassroomPosition3 "
                + " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()
                + " AND s.IsMember > 0 "
                + " AND sg.Sections > 0 "
                + " ORDER BY CourseNum, SectionID;";
        }
        else
        {
            // Without the checkbox, every section of every course is exported, including sections
            // with no students. The select list is identical to the other branch, so the
            // positional column removal below applies to both.
            stringSqlQuery = "SELECT DISTINCT CAST(cs.CourseNum AS CHAR) AS CourseNum "
                         + ", cs.SectionID, cs.Teacher AS Teacher1_Number, ' ' AS Teacher1_Name "
                         + ", ' ' AS Teacher1_StateID "
                         + ", cs.PrimaryTeacherRole, crtp1.PositionDescription AS TeacherClassroomPosition1, cs.IsTeacherOfRecord_Primary, cs.AdditionalTeacher1 AS Teacher2_Number, ' ' AS Teacher2_Name "
                         + ", ' ' AS Teacher2_StateID "
                         + ", cs.AdditionalTeacherRole1, crtp2.PositionDescription AS TeacherClassroomPosition2, cs.IsTeacherOfRecord_AddTeach1, cs.AdditionalTeacher2 AS Teacher3_Number, ' ' AS Teacher3_Name "
                         + ", ' ' AS Teacher3_StateID "
                         + ", cs.AdditionalTeacherRole2, crtp3.PositionDescription AS TeacherClassroomPosition3, cs.IsTeacherOfRecord_AddTeach2, cs.AdditionalTeacher3 AS Teacher4_Number, ' ' AS Teacher4_Name "
                         + ", ' ' AS Teacher4_StateID "
                         + ", cs.AdditionalTeacherRole3, crtp4.PositionDescription AS TeacherClassroomPosition4, cs.IsTeacherOfRecord_AddTeach3, c.UserCourseID "
                + " FROM " + dt_employees + " cs "
                + " JOIN " + dbTableName_Courses + " c "
                    + " ON c.CourseNum = cs.CourseNum "
                + " LEFT JOIN " + dbTableName_crp + " crtp1 "
                    + " ON crtp1.PositionCode = cs.PrimaryTeacherClassroomPosition "
                + " LEFT JOIN " + dbTableName_crp + " crtp2 "
                    + " ON crtp2.PositionCode = cs.AdditionalTeacherClassroomPosition1 "
                + " LEFT JOIN " + dbTableName_crp + " crtp3 "
                    + " ON crtp3.PositionCode = cs.AdditionalTeacherClassroomPosition2 "
                + " LEFT JOIN " + dbTableName_crp + " crtp4 "
                    + " ON crtp4.PositionCode = cs.AdditionalTeacherClassroomPosition3 "
                + " ORDER BY CourseNum, SectionID;";
        }

        DataTable dt_coursessections = DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);
        for (int i = 0; i < dt_coursessections.Rows.Count; ++i)
        {
            // A teacher number of 0 marks an empty slot. Such slots keep the single-space
            // placeholders for name and state ID.
            short teacher1 = Convert.ToInt16(dt_coursessections.Rows[i]["Teacher1_Number"]);
            short teacher2 = Convert.ToInt16(dt_coursessections.Rows[i]["Teacher2_Number"]);
            short teacher3 = Convert.ToInt16(dt_coursessections.Rows[i]["Teacher3_Number"]);
            short teacher4 = Convert.ToInt16(dt_coursessections.Rows[i]["Teacher4_Number"]);

            if (teacher1 != 0)
            {
                // Each filled slot triggers two Select scans of the teacher table. A number with
                // no match, or with more than one, yields an empty string from the helpers.
                dt_coursessections.Rows[i]["Teacher1_Name"] = GetTeacherName(teacher1, dt_teachersWithIDs);
                dt_coursessections.Rows[i]["Teacher1_StateID"] = GetTeacherStateID(teacher1, dt_teachersWithIDs);
            }

            if (teacher2 != 0)
            {
                dt_coursessections.Rows[i]["Teacher2_Name"] = GetTeacherName(teacher2, dt_teachersWithIDs);
                dt_coursessections.Rows[i]["Teacher2_StateID"] = GetTeacherStateID(teacher2, dt_teachersWithIDs);
            }

            if (teacher3 != 0)
            {
                dt_coursessections.Rows[i]["Teacher3_Name"] = GetTeacherName(teacher3, dt_teachersWithIDs);
                dt_coursessections.Rows[i]["Teacher3_StateID"] = GetTeacherStateID(teacher3, dt_teachersWithIDs);
            }

            if (teacher4 != 0)
            {
                dt_coursessections.Rows[i]["Teacher4_Name"] = GetTeacherName(teacher4, dt_teachersWithIDs);
                dt_coursessections.Rows[i]["Teacher4_StateID"] = GetTeacherStateID(teacher4, dt_teachersWithIDs);
            }

            // From 2021 the exported course number is the user-facing UserCourseID. The CHAR cast
            // in the query made CourseNum a string column, so this assignment fits its type.
            if (school_year_as_of_fall >= 2021)
            {
                dt_coursessections.Rows[i]["CourseNum"] = dt_coursessections.Rows[i]["UserCourseID"];
            }
        }

        // Remove the fourth teacher's columns that are not reported for this state.
        if (schoolsBuildingNumber != 1)
        {
            // Columns are removed from the highest index downward, so each removal leaves the
            // lower positions of the layout above unchanged. For teacher 4, index 25 (the
            // teacher-of-record flag) stays only for reporting type 1.
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[25]);
        }

        // Index 24, the classroom position, stays only for type 6, or for type 5 from 2017 on. For
        // example, type 5 in 2016 passes the outer test and, not being 6, loses the column.
        if (schoolsBuildingNumber != 5 || school_year_as_of_fall < 2017)
        {
            if (schoolsBuildingNumber != 6)
            {
                dt_coursessections.Columns.Remove(dt_coursessections.Columns[24]);
            }
        }

        // Index 23, the role, stays only for type 5 before 2017. So type 5 in 2020 drops the role
        // but keeps the position.
        if (schoolsBuildingNumber != 5 || school_year_as_of_fall >= 2017)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[23]);
        }

        // Type 4 also loses the fourth teacher's number, name and state ID, removed at 22, 21 and
        // 20 in descending order.
        if (schoolsBuildingNumber == 4)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[22]);
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[21]);
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[20]);
        }

        // Remove the third teacher's columns that are not reported for this state.
        if (schoolsBuildingNumber != 1)
        {
            // Teacher 3 follows the same rules as teacher 4: flag at 19, position at 18, role at
            // 17, and for type 4 the identity columns 16 to 14.
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[19]);
        }

        // Same keep rule as index 24: the third teacher's position survives only for type 6 or
        // type 5 from 2017.
        if (schoolsBuildingNumber != 5 || school_year_as_of_fall < 2017)
        {
            if (schoolsBuildingNumber != 6)
            {
                dt_coursessections.Columns.Remove(dt_coursessections.Columns[18]);
            }
        }

        if (schoolsBuildingNumber != 5 || school_year_as_of_fall >= 2017)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[17]);
        }

        if (schoolsBuildingNumber == 4)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[16]);
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[15]);
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[14]);
        }

        // Remove the second teacher's columns that are not reported for this state.
        if (schoolsBuildingNumber != 1)
        {
            // Teacher 2 keeps its identity columns 8 to 10 for every type. Only the flag, position
            // and role at 13, 12 and 11 are conditional.
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[13]);
        }

        if (schoolsBuildingNumber != 5 || school_year_as_of_fall < 2017)
        {
            if (schoolsBuildingNumber != 6)
            {
                dt_coursessections.Columns.Remove(dt_coursessections.Columns[12]);
            }
        }

        if (schoolsBuildingNumber != 5 || school_year_as_of_fall >= 2017)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[11]);
        }

        // Remove the first teacher's columns that are not reported for this state.
        if (schoolsBuildingNumber != 1)
        {
            // Teacher 1's flag, position and role sit at 7, 6 and 5. Worked example, type 1: all
            // four flags survive and every role and position is dropped. The export then holds
            // CourseNum, SectionID and, for each teacher, number, name, state ID and flag.
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[7]);
        }

        // Teacher 1's position follows the same type 6 or type-5-from-2017 rule as the other
        // three.
        if (schoolsBuildingNumber != 5 || school_year_as_of_fall < 2017)
        {
            if (schoolsBuildingNumber != 6)
            {
                dt_coursessections.Columns.Remove(dt_coursessections.Columns[6]);
            }
        }

        // Teacher 1's role follows the same type-5-before-2017 rule.
        if (schoolsBuildingNumber != 5 || school_year_as_of_fall >= 2017)
        {
            dt_coursessections.Columns.Remove(dt_coursessections.Columns[5]);
        }

        // UserCourseID is removed by name, because its position depends on how many columns were
        // removed above. It was only needed to replace CourseNum.
        dt_coursessections.Columns.Remove("UserCourseID");

        // The exporter picks up the finished table and a header row count of "0" from Session.
        Session["ExportFileDataTable"] = dt_coursessections;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
    }

    /// <summary>
    /// Returns "LastName, FirstName" for the teacher whose TeacherNumber matches. It returns an
    /// empty string when there is no match or more than one. The number is formatted into a
    /// DataTable.Select filter, so each call scans the whole teacher table.
    /// </summary>
    protected string GetTeacherName(short teacher_num, DataTable dt_teachers)
    {
        string teacherName = "";
        DataRow[] teacherData;

        // Finding corresponding DataRow for teacher number
        teacherData = dt_teachers.Select("TeacherNumber = " + teacher_num.ToString());
        
        if (teacherData.Count() == 1)
        {
            teacherName = teacherData[0]["LastName"].ToString() + ", "
                    + teacherData[0]["FirstName"].ToString();
        }
        return teacherName;
    }

    /// <summary>
    /// Returns the teacher's state identifier: the WISEid column when the first building's state is
    /// WI, and FileFolder otherwise. It is blank when TeacherNumber matches zero rows or several.
    /// The state is read again from the building specs on every call.
    /// </summary>
    protected string GetTeacherStateID(short teacher_num, DataTable dt_teachers)
    {
        string stateID = "";
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        DataRow[] teacherData;

        // Finding corresponding DataRow for teacher number
        teacherData = dt_teachers.Select("TeacherNumber = " + teacher_num.ToString());
        
        if (teacherData.Count() == 1)
        {
            if (state == "WI")
            {
                stateID = teacherData[0]["WISEid"].ToString();
            }
            else
            {
                stateID = teacherData[0]["FileFolder"].ToString();
            }
        }
        return stateID;
    }

    /// <summary>
    /// Builds the section export: one row per course section. Each row has a composed Section ID,
    /// term name, period, meeting days, teacher, room, bell schedule, course name, block length,
    /// and state-specific fields chosen by lic_StateRpting. SQL supplies the raw codes. The row
    /// loop then rewrites Section ID, Term, Days and FTE into display text and, from 2021, loads
    /// program codes. Finally it drops the helper CourseNum column and stores the table in Session.
    /// </summary>
    private void DoPrepareExport_CourseSections()
    {
        string dt_students = SqlTableDefinitions.GetAYearTablename("Students");
        string dt_studentsscheduletranscript = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dt_sysInfoteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string dt_sysInforooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        string dt_coursesectiondays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        // Static lookup tables are joined by fixed names shared by all years. Only the course,
        // section, day, room, teacher and student tables vary by year, and some also by building.
        string dt_staticTerms = "Static_Terms";
        string dt_coursedeliverymethodcodesia = "static_CourseDeliveryMethodCodes_IA";
        string dt_coursedeliverymodelcodesne = "static_CourseDeliveryModelCodes_NE";
        string dt_coursedeliveryoriginationcodesia = "static_CourseOrigination_IA";
        string dt_bellschedules = "BellSchedules";

        // So that we know what terms to call the appropriate sections
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        // Report needs to build columns representing which days the section is met upon.
        string which_day_array_select_string = "";
        // A pivot subquery turns CourseSectionsDays rows into one row per section. It has one DayN
        // column per day of the week, each the SUM of IsDayMet for that day. With a 5-day week it
        // selects Day1 to Day5, and the outer select lists csd.Day1 to csd.Day5 last.
        string which_day_array_field_string = "SELECT CourseNum, SectionID";
        int countOfDays = ScheduleUtils.GetDaysInWeek();
        for (int day = 1; day <= countOfDays; day++)
        {
            // For day 3 this appends ", SUM(IF(DayNumber=3,IsDayMet,0)) AS Day3". A section marked
            // met on day 3 gets Day3 = 1, and an unmarked or missing day gets 0.
            which_day_array_field_string += ", SUM(IF(DayNumber=" + day + ",IsDayMet,0)) AS Day" + day;
            which_day_array_select_string += ", csd.Day" + day;
        }

        // Grouping by CourseNum and SectionID gives the outer join exactly one day row per
        // section, so the pivot cannot multiply section rows.
        which_day_array_field_string += " FROM " + dt_coursesectiondays + " GROUP BY CourseNum, SectionID";

        // One particular client number gets its Section ID built in SQL as the course followed by
        // the padded section. All other clients get it built in C# in the row loop.
        int clientNumber = Lic_Specs.GetClientNumAsLong();

        // Building the query.
        string stringSqlQuery = "";
        // Despite its name, joinClausePartOne is the WHERE clause; it is appended after all the
        // joins. Parts three and four stay empty unless enrolled-only is checked, so without it no
        // student tables are joined at all.
        string joinClausePartOne = "";
        string joinClausePartTwo = "";
        string joinClausePartThree = "";
        string joinClausePartFour = "";

        //if the condition true that means the query will pull specific building records, otherwise(not true) building
        if (cb_onlyStudentEnrolledCourses.Checked)
        {
            // Enrolled-only mode restricts the rows to member students of this building. Combined
            // with the inner joins below, a section appears only if such a student is scheduled in
            // it.
            joinClausePartOne = " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()
                            + " AND s.IsMember > 0 ";

            joinClausePartTwo = " JOIN " + dbTableName_CourseSections + " cs "
                            + "   ON c.CourseNum = cs.CourseNum ";

            joinClausePartThree = " JOIN " + dt_studentsscheduletranscript + " sg "
                              + "   ON sg.Courses = cs.CourseNum"
                              + "   AND sg.Sections = cs.SectionID ";

            joinClausePartFour = " JOIN " + dt_students + " s "
                              + "   ON sg.StuRefNum = s.StuRefNum ";

            // Section ID starts as the section number cast to text. The row loop later prepends
            // the course number in either the 2021 layout or the older one.
            stringSqlQuery += "SELECT DISTINCT CAST(sg.Sections AS CHAR(10)) AS 'Section ID' ";
            if (clientNumber == 2567)
            {
                // This assignment replaces, rather than appends to, the text above. It gives, for
                // example, course 120 section 3 as "12003" straight from SQL.
                stringSqlQuery = "SELECT DISTINCT CONCAT(CAST(sg.Courses AS CHAR), LPAD(CAST(sg.Sections AS CHAR), 2, '0')) AS 'Section ID' ";
            }

            // From 2021 the Course Num column is UserCourseID cast to a number. Before that it is
            // the internal course number taken from the schedule row.
            if (school_year_as_of_fall >= 2021)
            {
                stringSqlQuery += ", CAST(UserCourseID AS SIGNED) AS 'Course Num' ";
            }
            else
            {
                stringSqlQuery += ", sg.Courses AS 'Course Num' ";
            }
        }
        else
        {
            // Without the checkbox, sections are left-joined, so a course with no sections still
            // yields one row with NULL section fields.
            joinClausePartTwo = " LEFT JOIN " + dbTableName_CourseSections + " cs "
                            + "   ON c.CourseNum = cs.CourseNum ";
            stringSqlQuery += "SELECT DISTINCT CAST(cs.SectionID AS CHAR(10)) AS 'Section ID' ";
            if (clientNumber == 2567)
            {
                stringSqlQuery = "SELECT DISTINCT CONCAT(CAST(sg.Courses AS CHAR), LPAD(CAST(sg.Sections AS CHAR), 2, '0')) AS 'Section ID' ";
            }

            if (school_year_as_of_fall >= 2021)
            {
                stringSqlQuery += ", CAST(UserCourseID AS SIGNED) AS 'Course Num' ";
            }
            else
            {
                stringSqlQuery += ", c.CourseNum AS 'Course Num' ";
            }
        }

        // Columns shared by every reporting type. Period becomes 255 and TermCode 0 when NULL, so
        // the Int32 conversion and the termNames lookup in the loop always get a number. Days is a
        // ten-space CHAR placeholder that the loop overwrites. c.CourseNum is a helper column
        // removed at the end.
        stringSqlQuery += ", cs.SectionID AS 'Section Num' "
                     + ", c.CourseNum "
                     + ", CAST(tt.TermCode AS CHAR(10)) AS Term "
                     + ", IF(cs.Period IS NULL, "
                     + 255
                     + ", cs.Period) AS Period "
                     + ", CAST('          ' AS CHAR(10)) AS Days "
                     + ", t.TeacherNumber AS 'Teacher Num' "
                     + ", t.Teacher AS 'Teacher Name' "
                     + ", r.RoomNumber AS 'Room Num' "
                     + ", r.Room AS 'Room Name' "
                     + ", c.CourseName "
                     + ", IF(cs.TermCode IS NULL,"
                     + 0
                     + ",cs.TermCode) AS TermCode, bs.ScheduleName as BellSchedule "
                     + ", c.BlockLength ";

        // Reporting type 4 adds the delivery method description, the FTE as text, the providing
        // institution, and the origination code with its description. The FTE is rescaled in the
        // loop.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            // Need to output extra fields for this state.
            stringSqlQuery += ", dm.CourseDescription AS DeliveryMethod, CAST(cs.FteForSupplementalWeighting AS CHAR) AS FteForSupplementalWeighting "
                         + ", cs.InstitutionProviding, cs.Origination, o.OriginationShortDescription AS OriginationDescr";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            // Need to output extra fields for this state.
            stringSqlQuery += ", cs.InstructionLanguage , cs.InstructionalDeliveryMode "
                            + ", cs.InstructionMethod , cs.InstructionMinutesPerTerm "
                            + ", (CASE WHEN cs.IsVirtual = true THEN 'Y' ELSE 'N' END) AS IsVirtual "
                            + ", (CASE WHEN cs.IsFixedPeriod = true THEN 'Y' ELSE 'N' END) AS FixedPeriod "
                            + ", (CASE WHEN cs.IsMarkingIndicator = true THEN 'Y' ELSE 'N' END) AS MarkingIndicator ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 6)
        {
            // Reporting type 6 adds the controlling district, the delivery model description and a
            // dual credit flag (stored "2" shows Y, "1" shows N, anything else NA). It also adds
            // planned minutes and a Y marker for a manual minutes override.
            stringSqlQuery += ", cs.ControllingDistrict "
                            + ", dmod.CourseDescription AS DeliveryModel"
                            + ", (CASE WHEN cs.DualCredit = '2' THEN 'Y' WHEN cs.DualCredit = '1' THEN 'N' ELSE 'NA' END) AS DualCredit "
                            + ", cs.InstructionMinutesPerTerm AS InstructionalTimePlanned "
                            + ", (CASE WHEN cs.InstructionMinutesPerTermManualOverride = '1' THEN 'Y' ELSE '' END) AS InstructionMinutesPerTermManualOverride ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            // Reporting type 5 adds the classroom type, the part-time open enrollment district
            // labelled CourseOptionsDistrict, and a Y/N distance-education flag.
            stringSqlQuery += ", cs.ClassroomType "
                            + ", cs.PartTimeOpenEnrollmentDistrict AS CourseOptionsDistrict"
                            + ", (CASE WHEN cs.IsDistanceEducation = true THEN 'Y' ELSE 'N' END) AS DistanceEd";
            // Before 2021 the career education program and dual enroll credit come straight from
            // the section. From 2021 two blank placeholder columns are selected instead, and the
            // loop fills them per row from LoadProgramsForOneCourseSection.
            if (school_year_as_of_fall < 2021)
            {
                stringSqlQuery += ", cs.CareerEducationProgram"
                            + ", cs.DualEnrollCredit ";
            }
            else
            {
                stringSqlQuery += ", ' ' AS SectionPrograms"
                            + ", ' ' AS SectionProgramDescriptions ";
            }
            stringSqlQuery += ", cs.InstructionMedium"
                            + ", (CASE WHEN cs.IsProjectBased = true THEN 'Y' ELSE 'N' END) AS ProjectBased"
                            + ", (CASE WHEN cs.IsVirtualOnlineEducation = true THEN 'Y' ELSE 'N' END) AS VirtualOnline ";
        }

        // The day columns are listed last in the select list; that is what lets the row loop find
        // them as the final countOfDays columns. Origination lookups match only codes whose
        // start/end year range contains the school year, with NULL meaning open-ended.
        stringSqlQuery += which_day_array_select_string
                    + "  FROM " + dbTableName_Courses + " c "
                    + joinClausePartTwo
                    + joinClausePartThree
                    + joinClausePartFour
                    + " LEFT JOIN " + dt_sysInfoteachers + " t "
                    + "   ON cs.Teacher = t.TeacherNumber "
                    + " LEFT JOIN " + dt_sysInforooms + " r "
                    + "   ON cs.Room = r.RoomNumber "
                    + " LEFT JOIN (" + which_day_array_field_string + ") csd "
                    + "   ON cs.CourseNum = csd.CourseNum "
                    + "   AND cs.SectionID = csd.SectionID "
                    + " LEFT JOIN " + dt_staticTerms + " tt "
                    + "   ON tt.TermCode = cs.TermCode "
                    + " LEFT JOIN " + dt_coursedeliverymethodcodesia +" dm "
                    + "   ON dm.CourseCode = cs.DeliveryMethod "
                    + " LEFT JOIN " + dt_coursedeliverymodelcodesne + " dmod "
                    + "   ON dmod.CourseCode = cs.DeliveryModel "
                    + " LEFT JOIN " + dt_coursedeliveryoriginationcodesia + " o "
                    + "   ON cs.Origination = o.OriginationCode "
                    + "   AND (o.StartYearAsOfFall IS NULL OR o.StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") "
                    + "   AND (o.EndYearAsOfFall IS NULL OR o.EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") "
                    + " LEFT JOIN " + dt_bellschedules + " bs "
                    + "   ON bs.ScheduleId = cs.BellScheduleId "
                    + joinClausePartOne
                    + " ORDER BY cs.CourseNum,cs.SectionID;";
                    
        DataTable dt_coursessections = DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);

        // Translating numbers that should be strings.
        for (int i = 0; i < dt_coursessections.Rows.Count; ++i)
        {
            // Building the Section ID for the particular client
            string courseNumAsString = dt_coursessections.Rows[i]["Course Num"].ToString();
            // Values are read before any rewriting, so the original section number and the
            // internal CourseNum are used below.
            string sectionIDAsString = dt_coursessections.Rows[i]["Section ID"].ToString();
            string courseNumDbAsString = dt_coursessections.Rows[i]["CourseNum"].ToString();

            // For every client except the one handled in SQL, Section ID becomes the course number
            // followed by a two-digit section.
            if (clientNumber != 2567)
            {
                if (school_year_as_of_fall >= 2021)
                { 
                    // From 2021 the course part is the unpadded UserCourseID. A Course Num of 1234
                    // with section 5 gives "123405".
                    dt_coursessections.Rows[i]["Section ID"] = courseNumAsString + sectionIDAsString.PadLeft(2, '0');
                }
                else
                {
                    // Before 2021 the internal course number is padded to three digits. Course 7
                    // with section 5 gives "00705"; course 120 with section 12 gives "12012".
                    dt_coursessections.Rows[i]["Section ID"] = courseNumAsString.PadLeft(3, '0') + sectionIDAsString.PadLeft(2, '0');
                }
            }

            // Get what program codes are being offered to this course section.
            if (school_year_as_of_fall >= 2021 && sectionIDAsString.Trim() != "")
            {
                // Builds a four-digit code from the last two digits of the fall year and of the
                // next year. For example, 2023 gives "2324" and 2099 gives "9900".
                string ccd = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
                MySqlConnection sqlConnection = new MySqlConnection(DataAccess.ConnectionString());
                string programCodesMem = "";
                string descriptionString = "";
                // Passes the internal CourseNum, not the display number, and receives the program
                // codes and their descriptions through out parameters. Blank results leave the
                // placeholder columns untouched.
                ralvobex_wi.LoadProgramsForOneCourseSection(courseNumDbAsString, sectionIDAsString, ccd, Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), sqlConnection, out programCodesMem, out descriptionString);
                if (programCodesMem.Trim() != "")
                {
                    dt_coursessections.Rows[i]["SectionPrograms"] = programCodesMem;
                }
                if (descriptionString.Trim() != "")
                {
                    dt_coursessections.Rows[i]["SectionProgramDescriptions"] = descriptionString;
                }
            }

            // Translate Term Code
            int term_code = Convert.ToInt32(dt_coursessections.Rows[i]["TermCode"]);
            // TermCode is 0 when the section had none, so termNames[0] supplies the text for an
            // unassigned term.
            dt_coursessections.Rows[i]["Term"] = termNames[term_code].ToString();

            // Translate SectionPeriod
            int which_days_has_class_counter = 0;
            // The day flags are the last countOfDays columns. For example, with 26 columns and a
            // 5-day week they are columns 21 to 25.
            int startNum = dt_coursessections.Columns.Count - countOfDays;
            string which_days_has_class_string = "";
            // Every column position counts toward the day number whether it is met or not. So
            // flags 1,0,1,0,1 produce "135".
            for (int k = startNum; k < dt_coursessections.Columns.Count; ++k)
            {
                if (dt_coursessections.Rows[i][k].ToString() == "1")
                {
                    which_days_has_class_string += (which_days_has_class_counter + 1).ToString();
                    ++which_days_has_class_counter;
                }
                else
                {
                    ++which_days_has_class_counter;
                }
            }
            // The ten-space placeholder is replaced by the concatenated day numbers, or by an
            // empty string when no day is met.
            dt_coursessections.Rows[i]["Days"] = which_days_has_class_string;

            // Manipulate FTE
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
            {
                // FTE is stored scaled by 1000, and a blank or NULL value is treated as 0. So 500
                // becomes "0.500", 1250 becomes "1.250", and blank becomes "0.000".
                string fte = dt_coursessections.Rows[i]["FteForSupplementalWeighting"].ToString();
                if (fte == null || fte == "") { fte = "0"; }
                decimal fteAsDecimal = Convert.ToDecimal(fte);
                // Data stored in database is x1000
                fteAsDecimal = fteAsDecimal / 1000;
                dt_coursessections.Rows[i]["FteForSupplementalWeighting"] = fteAsDecimal.ToString("N3");
            }
        }

        // Remove the temporary CourseNum column that was needed for making the query.
        dt_coursessections.Columns.Remove("CourseNum");

        // The exporter picks up the table and a header row count of 0 from these Session keys.
        Session["ExportFileDataTable"] = dt_coursessections;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
    }

    /// <summary>
    /// Builds the course export: one row per course with its display number, weight, term type,
    /// long and alternate names, and state-specific fields chosen by lic_StateRpting. It then adds
    /// a Fee column and, for reporting type 5 before 2026, the selected career pathways. The same
    /// table is bound to gv_crsNumAndName, after which the helper CourseNum column is dropped and
    /// the table stored for export.
    /// </summary>
    private void DoPrepareExport_Courses()
    {
        // Course, section and student tables are year-specific. The many static lookups are shared
        // across years and filtered by year columns where those exist.
        string dt_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string dt_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dt_staticTermTypes = "Static_TermTypes";
        string dt_students = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dt_students2 = SqlTableDefinitions.GetAYearTablename("Students");
        string dt_CourseLevelCodes = "static_CourseLevelCodes_MN";
        string dt_StandardAddressedCodes = "static_StandardAddressedCodes_MN";
        string dt_PerkinsTechnicalSkillsAssessments = "static_PerkinsTechnicalSkillsAssessments";
        string dt_TestCodes = "Static_TestCodes";
        string dt_AccreditationProgramAreaCodesIowa = "static_accreditationprogramarea_ia";
        string dt_EmbeddedWorkBasedLearningIowa = "static_embeddedWorkBasedLearning_IA";
        string dt_RalvobexToCwcsCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string dt_RalvobexCoursesMN = "static_RalvobexCourses_MN";
        string dt_RalvobexCoursesNE = "static_RalvobexCourses";
        string dt_CoursesRalvobexDescriptors = SqlTableDefinitions.GetAYearTablename("ralvobex_descriptors");
        string dt_CourseCareerPathwayTypes = "static_programs_cte_careerPathway_ralvobex_wi";

        // year1 is the spring year: the Session school year plus one, used to match YearAsOfSpring
        // in the crosswalk tables. For fall 2023 it is "2024".
        string year1 = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // DISTINCT is needed because joining sections and students repeats each course once per
        // section and student row.
        string course_string = "SELECT DISTINCT c.CourseNum "
                     + ", c.CourseName ";
        if (school_year_as_of_fall >= 2021)
        {
            course_string += ", CAST(c.UserCourseID AS SIGNED) AS CourseNumDisplay ";
        }
        else
        {
            course_string += ", c.CourseNum AS CourseNumDisplay ";
        }
        course_string += ", c.Weight "
                     + ", t.TermTypeDescription AS 'Term Type' "
                     + ", c.LongCourseName AS 'Long Course Name' "
                     + ", c.AltCourseID AS 'Alternate Course ID' ";

        // Reporting type 4 adds the SCED code and the state-reporting inclusion flag. It also adds
        // the accreditation program area and the embedded work-based learning, each as code and
        // description, plus the common course number and the credit recovery flag.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4)
        {
            course_string += ", c.ScedCode AS 'SCED Code' "
                         + ", c.IncludeInStateReporting "
                         + ", c.AccredProgramArea "
                         + ", apa.ProgramAreaDescription AS AccredProgramAreaDesc "
                         + ", c.EmbeddedWorkBasedLearning "
                         + ", ewbl.description AS EmbeddedWorkBasedLearningDescription "
                         + ", c.CommonCourseNumber "
                         + ", c.CreditRecoveryCourse ";
        }

        // Types 6 and 1 both show the ScedCode column, under the label State Course Code.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 6 || Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            course_string += ", c.ScedCode AS 'State Course Code' ";
        }

        // Type 1 adds college and sequencing fields plus Y/N flags from the ec_mn crosswalk row. A
        // course with no crosswalk row gets N for every flag, because NULL fails the = true test.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            course_string += ", c.AcademicYear "
                            + ", c.Calendar "
                            + ", c.CollegeCode "
                            + ", c.PostSecondaryInstitution "
                            + ", c.CollegeCourseCode "
                            + ", c.CollegeCreditEarned "
                            + ", cl.CourseLevelDescription AS CourseLevelDesc "
                            + ", (CASE WHEN c.IsEndOfCourse = true THEN 'Y' ELSE 'N' END) AS IsEndOfCourse "
                            + ", (CASE WHEN c.IsGradRequirement = true THEN 'Y' ELSE 'N' END) AS IsGradRequirement "
                            + ", tc.TestName AS PerkinsTsaName "
                            + ", c.RecordType "
                            + ", c.RubricLevels "
                            + ", c.SequenceNumber "
                            + ", c.SequenceLimit "
                            + ", sa.StandardAddressedDescription AS StandardsAddressedDesc "
                            + ", (CASE WHEN ec_mn.IsAdvancedPlacement = true THEN 'Y' ELSE 'N' END) AS AP "
                            + ", (CASE WHEN ec_mn.IsInternationalBaccalaureate = true THEN 'Y' ELSE 'N' END) AS IB "
                            + ", (CASE WHEN ec_mn.IsBilingual = true THEN 'Y' ELSE 'N' END) AS Bilingual "
                            + ", (CASE WHEN ec_mn.IsIndependentStudy = true THEN 'Y' ELSE 'N' END) AS IndStudy "
                            + ", (CASE WHEN ec_mn.IsMultipleMark = true THEN 'Y' ELSE 'N' END) AS MultMark "
                            + ", (CASE WHEN ec_mn.IsProjectBasedLearning = true THEN 'Y' ELSE 'N' END) AS PBL "
                            + ", (CASE WHEN ec_mn.IsProjectLeadTheWay = true THEN 'Y' ELSE 'N' END) AS PLTW "
                            + ", (CASE WHEN ec_mn.IsRigorousCourse = true THEN 'Y' ELSE 'N' END) AS Rigorous "
                            + ", (CASE WHEN ec_mn.IsUnclassifiedCourse = true THEN 'Y' ELSE 'N' END) AS Unclassified ";
        }

        // Type 5 adds the CWCS code and the state course code with its title. It also takes rigor,
        // active year, comment and SCED 8 code from the ec_wi crosswalk for the same fall year,
        // plus several course-level flags.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5)
        {
            course_string += ", c.ScedCode AS 'CWCS Course Code' "
                            + ", c.RalvoBexCourseCode AS StateCrsCd"
                            + ", ec_wi.RalvoBexTitle AS StateCrsTitle "
                            + ", ec_wi.Rigor "
                            + ", ec_wi.ActiveYear "
                            + ", ec_wi.Comment "
                            + ", ec_wi.Sced8Code "
                            + ", c.AlternativeEducationProgram "
                            + ", (CASE WHEN c.IsAcademicServiceLearning = true THEN 'Y' ELSE 'N' END) AS IsAcademicServiceLearning "
                            + ", c.CollegeCreditEarned ";
            // Equivalency and WorldLanguage are exported only before 2021.
            if (school_year_as_of_fall < 2021)
            {
                course_string += ", c.Equivalency "
                + ", c.WorldLanguage ";
            }
            course_string += ", (CASE WHEN ec_wi.IsAdvancedPlacement = true THEN 'Y' ELSE 'N' END) AS AP "
                            + ", (CASE WHEN ec_wi.IsInternationalBaccalaureate = true THEN 'Y' ELSE 'N' END) AS IB "
                            + ", (CASE WHEN ec_wi.IsCareerTechnical = true THEN 'Y' ELSE 'N' END) AS CTE ";
            // Before 2026, three pathway descriptions come from the crosswalk's pathway types, and
            // Pathways_Selected is an empty placeholder filled per course after the query. From
            // 2026 none of these columns exist.
            if (school_year_as_of_fall < 2026)
            {
                course_string += ", path1.CareerPathwayDescription AS StCrsCdPath1 "
                            + ", path2.CareerPathwayDescription AS StCrsCdPath2 "
                            + ", path3.CareerPathwayDescription AS StCrsCdPath3 "
                            + ", '' AS Pathways_Selected ";
             }
         }

        // Type 6 adds the academic subject description, reached through the ec_ne course row and
        // the AcademicSubjectDescriptors descriptor set.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 6)
        {
            course_string += ", d_subject.description AS AcademicSubject ";
        }
        // Enrolled-only mode uses inner joins, so a course survives only if some section has a
        // scheduled student in this building.
        if (cb_onlyStudentEnrolledCourses.Checked)
        {
            course_string += "FROM " + dt_courses + " c "
                     + "JOIN " + dt_sections + " cs "
                    + "ON c.CourseNum = cs.CourseNum "
                    + "JOIN " + dt_students + " sg "
                    + "ON cs.CourseNum = sg.Courses "
                    + "AND cs.SectionID = sg.Sections "
                    + "JOIN " + dt_students2 + " s "
                    + "ON s.StuRefNum = sg.StuRefNum "
                    + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        else
        {
            // Otherwise left joins keep every course. The building filter sits in the ON clause,
            // so it limits which student rows attach, not which courses appear.
            course_string += "FROM " + dt_courses + " c "
                    + "LEFT JOIN " + dt_sections + " cs "
                    + "ON c.CourseNum = cs.CourseNum "
                    + "LEFT JOIN " + dt_students + " sg "
                    + "ON cs.CourseNum = sg.Courses "
                    + "AND cs.SectionID = sg.Sections "
                    + "LEFT JOIN " + dt_students2 + " s "
                    + "ON s.StuRefNum = sg.StuRefNum "
                    + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // The lookup joins are added for every reporting type, even when their columns are not
        // selected. The year-ranged ones treat a NULL start or end year as open-ended; the
        // crosswalk joins use either the fall year or the spring year year1.
        course_string += "LEFT JOIN " + dt_staticTermTypes + " t "
            + "ON c.CourseTermType = t.TermTypeID "
            + "LEFT JOIN " + dt_CourseLevelCodes + " cl "
            + "ON c.CourseLevel = cl.CodeNumber "
            + "LEFT JOIN " + dt_StandardAddressedCodes + " sa "
            + "ON c.StandardAddressed = sa.CodeNumber "
            + "LEFT JOIN " + dt_PerkinsTechnicalSkillsAssessments + " tsa "
            + "ON tsa.TSA_Num = c.PerkinsTSA "
            + "LEFT JOIN " + dt_TestCodes + " tc "
            + "ON tsa.TestID = tc.TestID "
            + "LEFT JOIN " + dt_AccreditationProgramAreaCodesIowa + " apa "
            + "ON c.AccredProgramArea = apa.ProgramAreaCode "
            + "AND (apa.StartYearAsOfFall IS NULL OR apa.StartYearAsOfFall <= " + this.school_year_as_of_fall.ToString() + ") "
            + "AND (apa.EndYearAsOfFall IS NULL OR apa.EndYearAsOfFall >= " + this.school_year_as_of_fall.ToString() + ") "
            + "LEFT JOIN " + dt_EmbeddedWorkBasedLearningIowa + " ewbl "
            + "ON ewbl.code = c.EmbeddedWorkBasedLearning "
            + "AND (ewbl.StartYearAsOfFall IS NULL OR ewbl.StartYearAsOfFall <= " + this.school_year_as_of_fall.ToString() + ") "
            + "AND (ewbl.EndYearAsOfFall IS NULL OR ewbl.EndYearAsOfFall >= " + this.school_year_as_of_fall.ToString() + ") "
            + "LEFT JOIN " + dt_RalvobexToCwcsCrosswalk + " ec_wi "
            + "ON ec_wi.Code = c.RalvoBexCourseCode "
            + "AND ec_wi.YearAsOfFall = " + this.school_year_as_of_fall.ToString() + " "
            + "LEFT JOIN " + dt_RalvobexCoursesMN + " ec_mn "
            + "ON ec_mn.Code = c.ScedCode "
            + "AND ec_mn.YearAsOfSpring = " + year1 + " "
            + "LEFT JOIN " + dt_RalvobexCoursesNE + " ec_ne "
            + "ON ec_ne.Code = c.ScedCode "
            + "AND ec_ne.YearAsOfSpring = " + year1 + " "
            + "LEFT JOIN " + dt_CoursesRalvobexDescriptors + " d_subject "
            + "ON ec_ne.Subject = d_subject.codeValue "
            + "AND d_subject.objectName = 'AcademicSubjectDescriptors' "
            + "LEFT JOIN " + dt_CourseCareerPathwayTypes + " path1 "
            + "ON ec_wi.CteCareerPathwayType1 = path1.CareerPathwayTypeId "
            + "AND path1.YearAsOfFall =  ec_wi.YearAsOfFall "
            + "LEFT JOIN " + dt_CourseCareerPathwayTypes + " path2 "
            + "ON ec_wi.CteCareerPathwayType2 = path2.CareerPathwayTypeId "
            + "AND path2.YearAsOfFall =  ec_wi.YearAsOfFall "
            + "LEFT JOIN " + dt_CourseCareerPathwayTypes + " path3 "
            + "ON ec_wi.CteCareerPathwayType3 = path3.CareerPathwayTypeId "
            + "AND path3.YearAsOfFall =  ec_wi.YearAsOfFall "
            + "ORDER BY c.CourseNum;";
        DataTable dt_courses_combined = DataAccess.RunSqlQuerywithDataTable(course_string);

        //Adding the Course Fees
        DataColumn dc_fees = new DataColumn();
        // Fee is a string column appended after the query, so it lands after every queried column.
        dc_fees.DataType = System.Type.GetType("System.String");
        dc_fees.DefaultValue = null;
        dc_fees.ColumnName = "Fee";
        dc_fees.Caption = "Fee";
        dt_courses_combined.Columns.Add(dc_fees);
        // Adding the career pathways
        foreach (DataRow row in dt_courses_combined.Rows)
        {
            // One fee query runs per course row. LoadCourseFees returns an empty string for a
            // course without fees.
            row["Fee"] = LoadCourseFees(row["CourseNum"].ToString());

            // This condition matches the one that selected Pathways_Selected, so the column always
            // exists when it is written.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5 && (school_year_as_of_fall < 2026))
            {
                row["Pathways_Selected"] = LoadCareerPathwaysForCourse(row["CourseNum"].ToString(), school_year_as_of_fall.ToString());
            }
        }
        // The grid is bound while CourseNum is still present; only afterwards is the column
        // dropped for the export.
        gv_crsNumAndName.DataSource = dt_courses_combined;
        gv_crsNumAndName.DataBind();

        // Removing CourseNum since no longer need it.
        dt_courses_combined.Columns.Remove("CourseNum");

        // Stored for Common.ExportFile_To_Text with no extra header rows.
        Session["ExportFileDataTable"] = dt_courses_combined;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
    }

    /// <summary>
    /// DoPrepareReport_CourseNumberAndNameExpanded prepares the Report #2 information.
    /// </summary>
    private void DoPrepareReport_CourseNumberAndNameExpanded()
    {
        // So that we know what terms to call the appropriate sections
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        // Pulling data tables associated with this report
        DataTable dt_students = GetData_Students();
        // The student and schedule tables only feed the enrollment tally. dt_courses and
        // dt_coursesections supply every column of the report.
        DataTable dt_studentsscheduletranscript = GetData_ScheduleGrades();
        DataTable dt_courses = GetData_CoursesExpanded();
        DataTable dt_coursesections = GetData_CourseSectionsExpanded();
        DataTable dt_sysInfoteachers = GetData_SysInfo_Teachers();

        // Create a new DataTable to base our report off of.
        DataTable returnTable = new DataTable();
        DataColumn returnColumn;

        // Creating the columns of this DataTable
        returnColumn = new DataColumn();
        // Every column is a string with a null default. Numbers are therefore stored as text, and
        // any column a row never assigns stays DBNull.
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Number";
        returnColumn.Caption = "Course Number";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Name";
        returnColumn.Caption = "Course Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Long_Course_Name";
        returnColumn.Caption = "Long Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Section_ID";
        returnColumn.Caption = "Section ID";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Bell_Schedule";
        returnColumn.Caption = "Bell Schedule";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Term";
        returnColumn.Caption = "Term";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Period";
        returnColumn.Caption = "Period";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Teacher";
        returnColumn.Caption = "Teacher Name";
        returnTable.Columns.Add(returnColumn);

        // Case 45760: added alternate course ID to report
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Alternate_Course_ID";
        returnColumn.Caption = "AltID";
        returnTable.Columns.Add(returnColumn);

        // Fields added in order to report state specific fields.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "SCED_Code";
        returnColumn.Caption = "SCED";
        returnTable.Columns.Add(returnColumn);

        // Include_In_SIF is filled from the course's IncludeInStateReporting field; the column
        // name and the source field differ, so search for both when tracing it.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Include_In_SIF";
        returnColumn.Caption = "In SIF";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Common_Course_Number";
        returnColumn.Caption = "CC#";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Accreditation_Program_Area";
        returnColumn.Caption = "APA";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Origination";
        returnColumn.Caption = "CrOr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Delivery_Method";
        returnColumn.Caption = "Deliv";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Institution_Providing";
        returnColumn.Caption = "IP";
        returnTable.Columns.Add(returnColumn);

        // FTE is the only column in this block computed per row. The rest copy course or section
        // fields as text.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "FTE";
        returnColumn.Caption = "FTE";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Credit_Recovery_Course";
        returnColumn.Caption = "CRC";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Embedded_Work_Based_Learning";
        returnColumn.Caption = "EmbWkBsLrn";
        returnTable.Columns.Add(returnColumn);

        // State_Course_Code, SCED_Code and Cwcs_Course_Code are all filled from the same ScedCode
        // field.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "State_Course_Code";
        returnColumn.Caption = "StateCd";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Academic_Year";
        returnColumn.Caption = "AcYr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Calendar";
        returnColumn.Caption = "Cal";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "College_Code";
        returnColumn.Caption = "Col";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Postsecondary_Institution";
        returnColumn.Caption = "PostSec";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "College_Course_Code";
        returnColumn.Caption = "CCC";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "College_Credit";
        returnColumn.Caption = "ColCr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Level";
        returnColumn.Caption = "CrsLev";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "End_Of_Course_Indicator";
        returnColumn.Caption = "EOCI";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Graduation_Requirement_Indicator";
        returnColumn.Caption = "GRI";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instructional_Delivery_Mode";
        returnColumn.Caption = "InstrDelMode";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instruction_Method";
        returnColumn.Caption = "InstrMth";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instruction_Language";
        returnColumn.Caption = "InstrLng";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instruction_Minutes_Per_Term";
        returnColumn.Caption = "InstrMPT";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Marking_Indicator";
        returnColumn.Caption = "MkInd";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Virtual";
        returnColumn.Caption = "Virt";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Fixed_Period";
        returnColumn.Caption = "FixPer";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Perkins_TSA";
        returnColumn.Caption = "PTSA";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Record_Type";
        returnColumn.Caption = "RecType";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Rubric_Levels";
        returnColumn.Caption = "RubricLevs";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Sequence_Number";
        returnColumn.Caption = "SN";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Sequence_Limit";
        returnColumn.Caption = "SL";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Standard_Addressed";
        returnColumn.Caption = "Std";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Cwcs_Course_Code";
        returnColumn.Caption = "CwcsCrsCd";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "RalvoBex_Course_Code";
        returnColumn.Caption = "RalvoBexCrsCd";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Academic_Service_Learning";
        returnColumn.Caption = "AcadSrvLrn";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Alternative_Ed_Program";
        returnColumn.Caption = "AltEdPr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Bilingual_ESL";
        returnColumn.Caption = "BLing";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Classroom_Type";
        returnColumn.Caption = "ClTyp";
        returnTable.Columns.Add(returnColumn);

        // College_Course_Credit and College_Credit are both filled from CollegeCreditEarned.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "College_Course_Credit";
        returnColumn.Caption = "ColCrsCr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Options_District";
        returnColumn.Caption = "CrsOptsDst";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Distance_Ed";
        returnColumn.Caption = "DistEd";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Career_Ed_Program";
        returnColumn.Caption = "CE_Prog";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Dual_Enroll_Credit";
        returnColumn.Caption = "DualEnr";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "CTE";
        returnColumn.Caption = "CTE";
        returnTable.Columns.Add(returnColumn);

        // Section_Programs and Section_Program_Descriptions receive whatever
        // GetData_CourseSectionsExpanded left there: the single-space placeholders, or the program
        // lists loaded from 2021 on.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Section_Programs";
        returnColumn.Caption = "Programs";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Section_Program_Descriptions";
        returnColumn.Caption = "ProgDesc";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Equivalency";
        returnColumn.Caption = "Equiv";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instruction_Medium";
        returnColumn.Caption = "InstrMed";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Project_Based";
        returnColumn.Caption = "ProjBs";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Virtual_Online_Ed";
        returnColumn.Caption = "VirtOnline";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "World_Language";
        returnColumn.Caption = "WldLang";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Homeroom";
        returnColumn.Caption = "Homerm";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Controlling_District";
        returnColumn.Caption = "CntlDistrict";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Delivery_Model";
        returnColumn.Caption = "Deliv";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Dual_Credit";
        returnColumn.Caption = "DualCred";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instructional_Time_Planned";
        returnColumn.Caption = "InstrTimePlan";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Instructional_Time_Planned_ManualOverride";
        returnColumn.Caption = "InstrTimePlanOverride";
        returnTable.Columns.Add(returnColumn);

        // Fee is filled from LoadCourseFees for every row, whether or not the course has sections.
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Fee";
        returnColumn.Caption = "Fee";
        returnTable.Columns.Add(returnColumn);

        // Tally up load and total load.
        TLC_InitTallyLoadMem(dt_students, dt_courses, dt_studentsscheduletranscript);

        // So that we know what terms to call the appropriate sections and bell schedules
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        // course_NUM_DB is the course number stored in the database.
        //     course_NUM_SHOW is the course number to print out.
        short course_NUM_DB;
        string course_NUM_SHOW;

        // we want to make sure that we display ALL courses, even those that aren't found in a section
        short course_Number_idx;
        // Course count and index are shorts, so the loop assumes fewer than 32,768 courses.
        short course_Size = Convert.ToInt16(dt_courses.Rows.Count);
        for (course_Number_idx = 0; course_Number_idx < course_Size; ++course_Number_idx)
        {
            // first, grab the course_num and build the course_num_show to display as necessary.
            course_NUM_DB = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseNum"]);
            // From 2021 the shown number is the UserCourseID-based CourseNumDisplay; before that,
            // the internal number.
            if (school_year_as_of_fall >= 2021)
            {
                course_NUM_SHOW = dt_courses.Rows[course_Number_idx]["CourseNumDisplay"].ToString();
            }
            else
            {
                course_NUM_SHOW = course_NUM_DB.ToString();
            }

            // this only actually looks for the records if we skip those that aren't even loaded by anyone.
            // the remaining dt_courses will loaded just like we load all other courses.
            if (cb_onlyStudentEnrolledCourses.Checked && TLC_Some_Students_Registered(course_NUM_DB) == false)
            {
                // In enrolled-only mode a course is skipped when no real section (IDs 1 to 200)
                // has a tallied student. Enrollments without a section are not counted by
                // TLC_Some_Students_Registered.
                continue;
            }

            // Grab the section corresponding to this course.
            DataRow[] dr_section = Get_OneCourseOfCourseSections_ByNumber(course_NUM_DB, dt_coursesections);

            // Sections come from a DataTable.Select on CourseNum. Zero matches means the course
            // has no sections, and it gets a single course-level row.
            short sectionCounterOne = Convert.ToInt16(dr_section.Count());
            if (sectionCounterOne == 0)
            {
                // Section-level fields are blank in this row. Course-level and state fields are
                // still filled, so the course appears with its codes.
                DataRow dataRowNormal = returnTable.NewRow();
                dataRowNormal["Course_Number"] = course_NUM_SHOW;
                dataRowNormal["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);
                dataRowNormal["Section_ID"] = "";
                dataRowNormal["Long_Course_Name"] = "";
                dataRowNormal["Alternate_Course_ID"] = "";
                dataRowNormal["Which_Term"] = "";
                dataRowNormal["Bell_Schedule"] = "";
                dataRowNormal["Which_Period"] = "";
                dataRowNormal["Which_Teacher"] = "";

                dataRowNormal["SCED_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);
                dataRowNormal["Include_In_SIF"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IncludeInStateReporting"]);
                dataRowNormal["Common_Course_Number"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CommonCourseNumber"]);
                dataRowNormal["Accreditation_Program_Area"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AccredProgramArea"]);
                dataRowNormal["Embedded_Work_Based_Learning"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["EmbeddedWorkBasedLearning"]);
                dataRowNormal["Credit_Recovery_Course"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CreditRecoveryCourse"]);

                dataRowNormal["Course_Origination"] = "";
                dataRowNormal["Delivery_Method"] = "";
                dataRowNormal["Institution_Providing"] = "";
                dataRowNormal["FTE"] = "";

                dataRowNormal["Academic_Year"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AcademicYear"]);
                dataRowNormal["Calendar"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["Calendar"]);
                dataRowNormal["College_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCode"]);
                dataRowNormal["Postsecondary_Institution"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["PostSecondaryInstitution"]);
                dataRowNormal["College_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCourseCode"]);
                dataRowNormal["College_Credit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCreditEarned"]);
                dataRowNormal["Course_Level"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseLevelDesc"]);
                dataRowNormal["End_Of_Course_Indicator"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsEndOfCourse"]);
                dataRowNormal["Graduation_Requirement_Indicator"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsGradRequirement"]);
                dataRowNormal["Perkins_TSA"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["PerkinsTsaName"]);
                dataRowNormal["Record_Type"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RecordType"]);
                dataRowNormal["Rubric_Levels"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RubricLevels"]);
                dataRowNormal["Sequence_Number"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["SequenceNumber"]);
                dataRowNormal["Sequence_Limit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["SequenceLimit"]);
                dataRowNormal["Standard_Addressed"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["StandardsAddressedDesc"]);
                dataRowNormal["State_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);
                dataRowNormal["Instructional_Delivery_Mode"] = "";
                dataRowNormal["Instruction_Method"] = "";
                dataRowNormal["Instruction_Language"] = "";
                dataRowNormal["Instruction_Minutes_Per_Term"] = "";
                dataRowNormal["Marking_Indicator"] = "";
                dataRowNormal["Virtual"] = "";
                dataRowNormal["Fixed_Period"] = "";

                dataRowNormal["Cwcs_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);
                dataRowNormal["RalvoBex_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RalvoBexCourseCode"]);
                dataRowNormal["Academic_Service_Learning"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsAcademicServiceLearning"]);
                dataRowNormal["Alternative_Ed_Program"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AlternativeEducationProgram"]);
                dataRowNormal["College_Course_Credit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCreditEarned"]);
                dataRowNormal["Equivalency"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["Equivalency"]);
                dataRowNormal["World_Language"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["WorldLanguage"]);
                dataRowNormal["CTE"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CTE"]);

                dataRowNormal["Bilingual_ESL"] = "";
                dataRowNormal["Classroom_Type"] = "";
                dataRowNormal["Course_Options_District"] = "";
                dataRowNormal["Distance_Ed"] = "";
                dataRowNormal["Career_Ed_Program"] = "";
                dataRowNormal["Dual_Enroll_Credit"] = "";
                dataRowNormal["Section_Programs"] = "";
                dataRowNormal["Section_Program_Descriptions"] = "";
                dataRowNormal["Project_Based"] = "";
                dataRowNormal["Virtual_Online_Ed"] = "";
                dataRowNormal["Instruction_Medium"] = "";
                dataRowNormal["Homeroom"] = "";
                dataRowNormal["Dual_Credit"] = "";
                dataRowNormal["Delivery_Model"] = "";
                dataRowNormal["Controlling_District"] = "";
                dataRowNormal["Instructional_Time_Planned"] = "";
                dataRowNormal["Instructional_Time_Planned_ManualOverride"] = "";

                // Fees are queried per row, so a course with several sections runs the same fee
                // query once for each section.
                dataRowNormal["Fee"] = LoadCourseFees(course_NUM_DB.ToString());

                returnTable.Rows.Add(dataRowNormal);
            }

            else
            {
                // One output row for each section that really belongs to this course.
                for (short sectionCounterTwo = 0; sectionCounterTwo < sectionCounterOne; sectionCounterTwo++)
                {

                    // Loading the record corresponding to the particular section of the course.

                    // doubled check to filter out other unmatching course records that we can't otherwise 
                    // filter out using the query.
                    if (Convert.ToInt16(dr_section[sectionCounterTwo]["CourseNum"]) != course_NUM_DB)
                    {
                        continue;
                    }

                    short sectId = Convert.ToInt16(dr_section[sectionCounterTwo]["SectionID"]);

                    DataRow dataRow = returnTable.NewRow();
                    dataRow["Course_Number"] = course_NUM_SHOW;
                    dataRow["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);
                    dataRow["Section_ID"] = Convert.ToString(dr_section[sectionCounterTwo]["SectionID"]);
                    dataRow["Long_Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["LongCourseName"]);
                    dataRow["Alternate_Course_ID"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AltCourseID"]);

                    // Case 30740: Change course type to course term type.
                    short courseTermType = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseTermType"]);
                    // GetCDL_SectionTermName combines the course's term type with the section's
                    // term code. For instance, course type 1 with section code 2 shows "Yr S1".
                    short sectionTermType = Convert.ToInt16(dr_section[sectionCounterTwo]["TermCode"]);
                    string termName = GetCDL_SectionTermName(courseTermType, sectionTermType, termNames);
                    dataRow["Which_Term"] = termName;

                    // BellSchedule is the joined schedule name, empty when the section has no bell
                    // schedule.
                    dataRow["Bell_Schedule"] = dr_section[sectionCounterTwo]["BellSchedule"].ToString();

                    // Period is 255 when the section had none. GetSectionPeriodAsString shows 255
                    // as "-", and anything it rejects ends up as an empty cell.
                    short sectionPeriodNumber = Convert.ToInt16(dr_section[sectionCounterTwo]["Period"]);
                    string sectionPeriodAsString;
                    if (GetSectionPeriodAsString
                        (course_NUM_DB,
                        sectId,
                        sectionPeriodNumber,
                        out sectionPeriodAsString,
                        dt_coursesections))
                    {
                        dataRow["Which_Period"] = sectionPeriodAsString;
                    }
                    else
                    {
                        dataRow["Which_Period"] = "";
                    }

                    // Match teacher number to teacher name
                    short teacherNumber = Convert.ToInt16(dr_section[sectionCounterTwo]["Teacher"]);
                    string teacherName;
                    // Teacher numbers outside 0 to 1999 are left blank without a lookup. Numbers
                    // in range go through Get_OneTeacher_ByNumber, which expects exactly one
                    // matching row.
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysInfoteachers)["Teacher"]);
                        dataRow["Which_Teacher"] = teacherName;
                    }
                    else
                    {
                        dataRow["Which_Teacher"] = "";
                    }

                    // Data fields for state specific implementation
                    dataRow["SCED_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);
                    dataRow["Include_In_SIF"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IncludeInStateReporting"]);
                    dataRow["Common_Course_Number"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CommonCourseNumber"]);
                    dataRow["Accreditation_Program_Area"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AccredProgramArea"]);
                    dataRow["Embedded_Work_Based_Learning"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["EmbeddedWorkBasedLearning"]);
                    dataRow["Credit_Recovery_Course"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CreditRecoveryCourse"]);
                    dataRow["Course_Origination"] = Convert.ToString(dr_section[sectionCounterTwo]["Origination"]);
                    dataRow["Delivery_Method"] = Convert.ToString(dr_section[sectionCounterTwo]["DeliveryMethod"]);
                    dataRow["Institution_Providing"] = Convert.ToString(dr_section[sectionCounterTwo]["InstitutionProviding"]);

                    // Same scaling as the section export: the stored value is divided by 1000 and
                    // shown with three decimals.
                    string fte = dr_section[sectionCounterTwo]["FteForSupplementalWeighting"].ToString();
                    if (fte == null || fte == "") { fte = "0"; }
                    decimal fteAsDecimal = Convert.ToDecimal(fte);
                    // Data stored in database is x1000
                    fteAsDecimal = fteAsDecimal / 1000;
                    dataRow["FTE"] = fteAsDecimal.ToString("N3");

                    dataRow["Academic_Year"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AcademicYear"]);
                    dataRow["Calendar"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["Calendar"]);
                    dataRow["College_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCode"]);
                    dataRow["Postsecondary_Institution"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["PostSecondaryInstitution"]);
                    dataRow["College_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCourseCode"]);
                    dataRow["College_Credit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCreditEarned"]);
                    dataRow["Course_Level"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseLevelDesc"]);
                    dataRow["End_Of_Course_Indicator"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsEndOfCourse"]);
                    dataRow["Graduation_Requirement_Indicator"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsGradRequirement"]);
                    dataRow["Perkins_TSA"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["PerkinsTsaName"]);
                    dataRow["Record_Type"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RecordType"]);
                    dataRow["Rubric_Levels"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RubricLevels"]);
                    dataRow["Sequence_Number"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["SequenceNumber"]);
                    dataRow["Sequence_Limit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["SequenceLimit"]);
                    dataRow["Standard_Addressed"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["StandardsAddressedDesc"]);
                    dataRow["State_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);

                    dataRow["Instruction_Method"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionMethod"]);
                    dataRow["Instructional_Delivery_Mode"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionalDeliveryMode"]);
                    dataRow["Instruction_Language"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionLanguage"]);
                    dataRow["Instruction_Minutes_Per_Term"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionMinutesPerTerm"]);
                    dataRow["Marking_Indicator"] = Convert.ToString(dr_section[sectionCounterTwo]["IsMarkingIndicator"]);
                    dataRow["Virtual"] = Convert.ToString(dr_section[sectionCounterTwo]["IsVirtual"]);
                    dataRow["Fixed_Period"] = Convert.ToString(dr_section[sectionCounterTwo]["IsFixedPeriod"]);

                    dataRow["Dual_Credit"] = Convert.ToString(dr_section[sectionCounterTwo]["DualCredit"]);
                    dataRow["Delivery_Model"] = Convert.ToString(dr_section[sectionCounterTwo]["DeliveryModel"]);
                    dataRow["Controlling_District"] = Convert.ToString(dr_section[sectionCounterTwo]["ControllingDistrict"]);
                    // Instructional_Time_Planned repeats InstructionMinutesPerTerm, the same value
                    // written to Instruction_Minutes_Per_Term.
                    dataRow["Instructional_Time_Planned"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionMinutesPerTerm"]);
                    dataRow["Instructional_Time_Planned_ManualOverride"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionMinutesPerTermManualOverride"]);

                    dataRow["Cwcs_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["ScedCode"]);
                    dataRow["RalvoBex_Course_Code"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["RalvoBexCourseCode"]);
                    dataRow["Academic_Service_Learning"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["IsAcademicServiceLearning"]);
                    dataRow["Alternative_Ed_Program"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["AlternativeEducationProgram"]);
                    dataRow["College_Course_Credit"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CollegeCreditEarned"]);
                    dataRow["Equivalency"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["Equivalency"]);
                    dataRow["World_Language"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["WorldLanguage"]);
                    dataRow["CTE"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CTE"]);
                    // These section fields are copied even for reporting types whose grid columns
                    // are hidden, so the table always holds every column.
                    dataRow["Bilingual_ESL"] = Convert.ToString(dr_section[sectionCounterTwo]["BilingualESL"]);
                    dataRow["Classroom_Type"] = Convert.ToString(dr_section[sectionCounterTwo]["ClassroomType"]);
                    dataRow["Distance_Ed"] = Convert.ToString(dr_section[sectionCounterTwo]["IsDistanceEducation"]);
                    dataRow["Career_Ed_Program"] = Convert.ToString(dr_section[sectionCounterTwo]["CareerEducationProgram"]);
                    dataRow["Dual_Enroll_Credit"] = Convert.ToString(dr_section[sectionCounterTwo]["DualEnrollCredit"]);
                    dataRow["Section_Programs"] = Convert.ToString(dr_section[sectionCounterTwo]["SectionPrograms"]);
                    dataRow["Section_Program_Descriptions"] = Convert.ToString(dr_section[sectionCounterTwo]["SectionProgramDescriptions"]);
                    dataRow["Course_Options_District"] = Convert.ToString(dr_section[sectionCounterTwo]["CourseOptionsDistrict"]);
                    dataRow["Project_Based"] = Convert.ToString(dr_section[sectionCounterTwo]["IsProjectBased"]);
                    dataRow["Virtual_Online_Ed"] = Convert.ToString(dr_section[sectionCounterTwo]["IsVirtualOnlineEducation"]);
                    dataRow["Instruction_Medium"] = Convert.ToString(dr_section[sectionCounterTwo]["InstructionMedium"]);
                    dataRow["Homeroom"] = Convert.ToString(dr_section[sectionCounterTwo]["Homeroom"]);

                    dataRow["Fee"] = LoadCourseFees(course_NUM_DB.ToString());

                    returnTable.Rows.Add(dataRow);
                }
            }
        }

        // The tally flag is cleared once the report is built. The array itself stays allocated
        // until the next search replaces it.
        TLC_DisposeTallyLoadMem();

        gv_courseNameAndNumberExpanded.DataSource = returnTable;
        gv_courseNameAndNumberExpanded.DataBind();

        // The grid column indexes below are positions, so adding or reordering a grid column
        // shifts every later index. Columns 0 to 8 are not touched and keep whatever visibility
        // they already have.
        int school_district_type = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        // Indexes 9 to 18 show only for reporting type 4.
        gv_courseNameAndNumberExpanded.Columns[9].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[10].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[11].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[12].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[13].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[14].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[15].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[16].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[17].Visible = (school_district_type == 4);
        gv_courseNameAndNumberExpanded.Columns[18].Visible = (school_district_type == 4);
        // Index 19 shows for types 6 and 1.
        gv_courseNameAndNumberExpanded.Columns[19].Visible = ((school_district_type == 6) || (school_district_type == 1));
        // Indexes 20 and 21 show for type 1 only before 2024.
        gv_courseNameAndNumberExpanded.Columns[20].Visible = ((school_district_type == 1) && school_year_as_of_fall < 2024);
        gv_courseNameAndNumberExpanded.Columns[21].Visible = ((school_district_type == 1) && school_year_as_of_fall < 2024);
        // For type 1, exactly one of indexes 22 and 23 is shown, depending on whether the
        // application participates in the named beta test.
        gv_courseNameAndNumberExpanded.Columns[22].Visible = ((school_district_type == 1) && BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496"));
        gv_courseNameAndNumberExpanded.Columns[23].Visible = ((school_district_type == 1) && !BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496"));
        // Indexes 24 to 35 show for type 1 in every year.
        gv_courseNameAndNumberExpanded.Columns[24].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[25].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[26].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[27].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[28].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[29].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[30].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[31].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[32].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[33].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[34].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[35].Visible = (school_district_type == 1);
        // Indexes 36 and 38 show for type 1 only before 2023; 37 and 39 to 41 show for type 1
        // always.
        gv_courseNameAndNumberExpanded.Columns[36].Visible = ((school_district_type == 1) && school_year_as_of_fall < 2023);
        gv_courseNameAndNumberExpanded.Columns[37].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[38].Visible = ((school_district_type == 1) && school_year_as_of_fall < 2023);
        gv_courseNameAndNumberExpanded.Columns[39].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[40].Visible = (school_district_type == 1);
        gv_courseNameAndNumberExpanded.Columns[41].Visible = (school_district_type == 1);
        // Indexes 42 to 61 belong to type 5. Of these, 42, 46, 51, 52, 56 and 60 show only before
        // 2021, 54 and 55 only from 2021, and 61 only from 2026; the rest show in every year.
        gv_courseNameAndNumberExpanded.Columns[42].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[43].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[44].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[45].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[46].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[47].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[48].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[49].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[50].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[51].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[52].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[53].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[54].Visible = (school_district_type == 5 && school_year_as_of_fall >= 2021);
        gv_courseNameAndNumberExpanded.Columns[55].Visible = (school_district_type == 5 && school_year_as_of_fall >= 2021);
        gv_courseNameAndNumberExpanded.Columns[56].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[57].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[58].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[59].Visible = (school_district_type == 5);
        gv_courseNameAndNumberExpanded.Columns[60].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2021);
        gv_courseNameAndNumberExpanded.Columns[61].Visible = (school_district_type == 5) && school_year_as_of_fall >= 2026;
        // Indexes 62 to 66 show for type 6. Index 67 is always visible, whatever the reporting
        // type.
        gv_courseNameAndNumberExpanded.Columns[62].Visible = (school_district_type == 6);
        gv_courseNameAndNumberExpanded.Columns[63].Visible = (school_district_type == 6);
        gv_courseNameAndNumberExpanded.Columns[64].Visible = (school_district_type == 6);
        gv_courseNameAndNumberExpanded.Columns[65].Visible = (school_district_type == 6);
        gv_courseNameAndNumberExpanded.Columns[66].Visible = (school_district_type == 6);
        gv_courseNameAndNumberExpanded.Columns[67].Visible = true;

        // Refreshes the panel after binding and the visibility changes.
        update_panel_overall.Update();
    }

    /// <summary>
    /// DoPrepareReport_CourseScheduleInfo prepares the Report #3 information.
    /// </summary>
    private void DoPrepareReport_CourseScheduleInfo()
    {
        // Reports C and D share one builder. The constant decides the extra columns and which grid
        // is bound.
        DoPrepareSelectedReport(ReportChoice_CourseScheduleInfo);
    }

    /// <summary>
    /// DoPrepareReport_CourseScheduleConstraints prepares the Report #4 information.
    /// </summary>
    private void DoPrepareReport_CourseScheduleConstraints()
    {
        DoPrepareSelectedReport(ReportChoice_CourseScheduleConstraints);
    }

    /// <summary>
    /// DoPrepareSelectedReport prepares the Report #3 or #4 information.
    /// </summary>
    private void DoPrepareSelectedReport(short reportSelection)
    {
        // So that we know what terms to call the appropriate sections
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        // An unexpected code only prompts. The shared columns are still built and filled, but no
        // grid is bound at the end.
        if ((reportSelection != ReportChoice_CourseScheduleInfo) &&
            (reportSelection != ReportChoice_CourseScheduleConstraints))
        {
            SqlGenericFunctions.PromptProgrammer("Unknown reportSelection type in Course Data List.");
        }

        short course_Size;
        short course_Number_idx;

        short section_Size;
        short section_Number_idx;

        short day_num_idx;

        // Pulling data tables associated with this report
        DataTable dt_students = GetData_Students();
        // Ten tables are loaded up front, so most lookups below are in-memory DataTable.Select
        // scans rather than one query per row.
        DataTable dt_studentsscheduletranscript = GetData_ScheduleGrades();
        DataTable dt_courses = GetData_Courses();
        DataTable dt_coursesections = GetData_CourseSections();
        DataTable dt_coursesectionsdays = GetData_CourseSectionsDays();
        DataTable dt_coursesectionsperiods = GetData_CourseSectionsPeriods();
        DataTable dt_coursesectionsterms = GetData_CourseSectionsTerms();
        DataTable dt_sysInfodayscycle = GetData_SysInfo_DaysCycle();
        DataTable dt_sysinforooms = GetData_SysInfo_Rooms();
        DataTable dt_sysInfoteachers = GetData_SysInfo_Teachers();

        // Create a new DataTable to base our report off of.
        DataTable returnTable = new DataTable();
        DataColumn returnColumn;

        // Creating the columns of this DataTable
        returnColumn = new DataColumn();
        // Nine shared string columns come first. Capacity and Enrolled_Students hold numbers
        // written as text.
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Number";
        returnColumn.Caption = "Course Number";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Name";
        returnColumn.Caption = "Course Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Term";
        returnColumn.Caption = "Term";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Bell_Schedule";
        returnColumn.Caption = "Bell Schedule";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Period";
        returnColumn.Caption = "Period";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Days";
        returnColumn.Caption = "Days";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Teacher";
        returnColumn.Caption = "Teacher Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Room";
        returnColumn.Caption = "Room of Instruction";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Capacity";
        returnColumn.Caption = "Cap";
        returnTable.Columns.Add(returnColumn);


        // The fields differ depending on which report has been selected.
        if (reportSelection == ReportChoice_CourseScheduleInfo)
        {
            // Schedule-info mode adds the enrolled count, the required/elective label and the
            // block marker.
            returnColumn = new DataColumn();
            returnColumn.DataType = System.Type.GetType("System.String");
            returnColumn.DefaultValue = null;
            returnColumn.ColumnName = "Enrolled_Students";
            returnColumn.Caption = "Number of Students Enrolled";
            returnTable.Columns.Add(returnColumn);

            returnColumn = new DataColumn();
            returnColumn.DataType = System.Type.GetType("System.String");
            returnColumn.DefaultValue = null;
            returnColumn.ColumnName = "Which_ReqElec";
            returnColumn.Caption = "Req/Elec";
            returnTable.Columns.Add(returnColumn);

            returnColumn = new DataColumn();
            returnColumn.DataType = System.Type.GetType("System.String");
            returnColumn.DefaultValue = null;
            returnColumn.ColumnName = "Which_Block";
            returnColumn.Caption = "Block";
            returnTable.Columns.Add(returnColumn);
        }
        else if (reportSelection == ReportChoice_CourseScheduleConstraints)
        {
            // Constraints mode adds the eligible terms and eligible periods recorded for the
            // section.
            returnColumn = new DataColumn();
            returnColumn.DataType = System.Type.GetType("System.String");
            returnColumn.DefaultValue = null;
            returnColumn.ColumnName = "Possible_Terms";
            returnColumn.Caption = "Possible Terms";
            returnTable.Columns.Add(returnColumn);

            returnColumn = new DataColumn();
            returnColumn.DataType = System.Type.GetType("System.String");
            returnColumn.DefaultValue = null;
            returnColumn.ColumnName = "Possible_Periods";
            returnColumn.Caption = "Possible Periods";
            returnTable.Columns.Add(returnColumn);
        }

        // Tally up load and total load.
        TLC_InitTallyLoadMem(dt_students, dt_courses, dt_studentsscheduletranscript);

        // So that we know what terms to call the appropriate sections and bell schedules
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);


        // Pulling the necessary DataTable with the appropriate information
        short course_NUM_DB;
        string course_NUM_SHOW;

        course_Size = Convert.ToInt16(dt_courses.Rows.Count);
        for (course_Number_idx = 0; course_Number_idx < course_Size; ++course_Number_idx)
        {
            course_NUM_DB = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseNum"]);
            if (school_year_as_of_fall >= 2021)
            {
                course_NUM_SHOW = dt_courses.Rows[course_Number_idx]["CourseNumDisplay"].ToString();
            }
            else
            {
                course_NUM_SHOW = course_NUM_DB.ToString();
            }

            // this only actually looks for the records if we skip those that aren't even loaded by anyone.
            // the remaining dt_courses will loaded just like we load all other courses.
            if (cb_onlyStudentEnrolledCourses.Checked && TLC_Some_Students_Registered(course_NUM_DB) == false)
            {
                // Same enrolled-only skip as the expanded report: only courses with students in a
                // real section are listed.
                continue;
            }

            DataRow[] dr_section = Get_OneCourseOfCourseSections_ByNumber(course_NUM_DB, dt_coursesections);

            section_Size = Convert.ToInt16(dr_section.Count());
            // A course without sections yields one row with blank section fields. In schedule-info
            // mode only its Req/Elec label is filled.
            if (section_Size == 0)
            {
                DataRow dataRowNormal = returnTable.NewRow();
                dataRowNormal["Course_Number"] = course_NUM_SHOW;
                dataRowNormal["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);
                dataRowNormal["Which_Term"] = "";
                dataRowNormal["Bell_Schedule"] = "";
                dataRowNormal["Which_Period"] = "";
                dataRowNormal["Which_Days"] = "";
                dataRowNormal["Which_Teacher"] = "";
                dataRowNormal["Which_Room"] = "";
                dataRowNormal["Capacity"] = "";

                if (reportSelection == ReportChoice_CourseScheduleInfo)
                {
                    dataRowNormal["Enrolled_Students"] = "";
                    // RequiredStatus "R" shows "Req", "E" shows "Elec", and anything else is
                    // blank.
                    dataRowNormal["Which_ReqElec"] = GetReqElecString(dt_courses.Rows[course_Number_idx]["RequiredStatus"].ToString());
                    dataRowNormal["Which_Block"] = "";
                }
                else if (reportSelection == ReportChoice_CourseScheduleConstraints)
                {
                    dataRowNormal["Possible_Terms"] = "";
                    dataRowNormal["Possible_Periods"] = "";
                }

                returnTable.Rows.Add(dataRowNormal);

            }
            else
            {
                for (section_Number_idx = 0; section_Number_idx < section_Size; ++section_Number_idx)
                {
                    // doubled check to filter out other unmatching course records that we can't otherwise 
                    // filter out using the query.
                    if (Convert.ToInt16(dr_section[section_Number_idx]["CourseNum"]) != course_NUM_DB)
                    {
                        continue;
                    }

                    short sectId = Convert.ToInt16(dr_section[section_Number_idx]["SectionID"]);

                    DataRow dataRow = returnTable.NewRow();
                    dataRow["Course_Number"] = course_NUM_SHOW;
                    dataRow["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);

                    // Case 30740: Change course type to course term type.
                    short courseTermType = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseTermType"]);
                    short sectionTermType = Convert.ToInt16(dr_section[section_Number_idx]["TermCode"]);
                    // Term text follows the same course-type and section-code rule as the expanded
                    // report.
                    string termName = GetCDL_SectionTermName(courseTermType, sectionTermType, termNames);
                    dataRow["Which_Term"] = termName;

                    short sectionPeriodNumber = Convert.ToInt16(dr_section[section_Number_idx]["Period"]);
                    string sectionPeriodAsString;
                    if (GetSectionPeriodAsString
                        (course_NUM_DB,
                        sectId,
                        sectionPeriodNumber,
                        out sectionPeriodAsString,
                        dt_coursesections))
                    {
                        dataRow["Which_Period"] = sectionPeriodAsString;
                    }
                    else
                    {
                        dataRow["Which_Period"] = "";
                    }

                    // termName is reused here as the accumulator for the days string.
                    termName = "";
                    // The day cycle length is the number of SysInfo_DaysCycle rows, and days are
                    // numbered from 1 to that count.
                    short sectionDayRotation = Convert.ToInt16(dt_sysInfodayscycle.Rows.Count);
                    for (day_num_idx = 1; day_num_idx < sectionDayRotation + 1; ++day_num_idx)
                    {
                        // Each met day shows its label followed by a space; an unmet day shows ".
                        // ". A three-day cycle labelled A, B and C with meetings on A and C gives
                        // "A . C ".
                        if (Convert.ToBoolean(ElsaVo.Courses.GrabOneCourseSectionDay(
                            course_NUM_DB,
                            sectId,
                            day_num_idx,
                            dt_coursesectionsdays)["IsDayMet"]) == true)
                        {
                            string day_name = Convert.ToString(Get_OneDaysCycle_ByNumber(day_num_idx, dt_sysInfodayscycle)["DayLabels"]);
                            termName += day_name + " ";
                        }
                        else
                        {
                            termName += ". ";
                        }
                    }
                    dataRow["Which_Days"] = termName;

                    // Match teacher number to teacher name
                    short teacherNumber = Convert.ToInt16(dr_section[section_Number_idx]["Teacher"]);
                    string teacherName;
                    // Names are looked up only for teacher numbers 0 to 1999.
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysInfoteachers)["Teacher"]);
                        dataRow["Which_Teacher"] = teacherName;
                    }
                    else
                    {
                        dataRow["Which_Teacher"] = "";
                    }

                    // Match room number to room name.
                    short roomNumber = Convert.ToInt16(dr_section[section_Number_idx]["Room"]);
                    string roomName;
                    // Room numbers 0 to 199 are looked up in SysInfo_Rooms; any other value leaves
                    // the cell blank.
                    if (roomNumber >= 0 && roomNumber < 200)
                    {
                        roomName = Convert.ToString(Get_OneRoom_ByNumber(roomNumber, dt_sysinforooms)["Room"]);
                        dataRow["Which_Room"] = roomName;
                    }
                    else
                    {
                        dataRow["Which_Room"] = "";
                    }

                    // A capacity of 0 or less shows as a blank cell rather than 0.
                    short capacityOfSection = Convert.ToInt16(dr_section[section_Number_idx]["Capacity"]);
                    if (capacityOfSection > 0)
                    {
                        dataRow["Capacity"] = capacityOfSection;
                    }
                    else
                    {
                        dataRow["Capacity"] = "";
                    }

                    if (reportSelection == ReportChoice_CourseScheduleInfo)
                    {
                        string loadString;
                        // The year-course test uses the _2021_2022 helpers from 2021 on and the
                        // older ones before. Its result is passed along with the section term
                        // code.
                        if (school_year_as_of_fall >= 2021)
                        {
                            loadString = GetLoadAndTotalString(course_NUM_DB, sectId, sectionTermType, ElsaVo.Courses.CourseIsYearSem_2021_2022(course_NUM_DB, dt_courses) || ElsaVo.Courses.CourseIsYearTri_2021_2022(course_NUM_DB, dt_courses), dt_coursesections);
                        }
                        else
                        {
                            loadString = GetLoadAndTotalString(course_NUM_DB, sectId, sectionTermType, ElsaVo.Courses.CourseIsYearSem(course_NUM_DB, dt_courses) || ElsaVo.Courses.CourseIsYearTri(course_NUM_DB, dt_courses), dt_coursesections);
                        }
                        // The cell receives the load/total text described at
                        // GetLoadAndTotalString, or n/a when the tally did not load.
                        dataRow["Enrolled_Students"] = loadString;

                        dataRow["Which_ReqElec"] = GetReqElecString(dt_courses.Rows[course_Number_idx]["RequiredStatus"].ToString());

                        // See if this is a block course
                        short blockLength = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["BlockLength"]);
                        // The printed block length is one more than the stored value: 1 prints
                        // "BL: 2", 2 prints "BL: 3", and 0 or less prints nothing.
                        if (blockLength > 0)
                        {
                            dataRow["Which_Block"] = "BL: " + (blockLength + 1);
                        }
                        else
                        {
                            dataRow["Which_Block"] = "";
                        }
                    }
                    else if (reportSelection == ReportChoice_CourseScheduleConstraints)
                    {
                        // Gather constraints for this same particular section and
                        //   (report one for each section defined).
                        DataRow cRow = ElsaVo.Courses.GrabOneCourse(course_NUM_DB, dt_courses);

                        // Six possible term slots. When GetSectionPreScheduledTermPossibilities
                        // returns false, the Possible_Terms cell is left unset.
                        bool[] termsPossible = new bool[6];
                        if (ElsaVo.Courses.GetSectionPreScheduledTermPossibilities(course_NUM_DB, sectId, ref termsPossible, cRow, dt_coursesections, dt_coursesectionsterms))
                        {
                            termName = "";
                            // Each allowed slot is mapped to a term code for this course by
                            // MapArrayColumnToTerm. Its short name from condTermNames is appended
                            // with a trailing space.
                            for (short c_indx = 0; c_indx < 6; ++c_indx)
                            {
                                if (termsPossible[c_indx])
                                {
                                    short tIndx = ElsaVo.Courses.MapArrayColumnToTerm(course_NUM_DB, c_indx, dt_courses);
                                    termName += condTermNames[tIndx] + " ";
                                }
                            }

                            dataRow["Possible_Terms"] = termName;
                        }

                        termName = "";
                        {
                            // The periods table was limited to the configured school periods and
                            // sorted by period, so k walks this section's period rows in ascending
                            // order. Eligible periods print their number and others print ". ",
                            // for example "1 . 3 ".
                            short sectionPeriodCountInCourse = Convert.ToInt16(Get_OneCourseSectionOfCourseSectionsPeriods(course_NUM_DB, sectId, dt_coursesectionsperiods).Count());
                            for (short k = 0; k < sectionPeriodCountInCourse; ++k)
                            {
                                DataRow cpRow = ElsaVo.Courses.GrabOneCourseSectionPeriod(course_NUM_DB, sectId, k, dt_coursesectionsperiods);
                                if (Convert.ToBoolean(cpRow["IsEligible"]))
                                {
                                    termName += Convert.ToInt16(cpRow["Period"]).ToString() + " ";
                                }
                                else
                                {
                                    termName += ". ";
                                }
                            }
                        }
                        dataRow["Possible_Periods"] = termName;
                    }

                    returnTable.Rows.Add(dataRow);
                }
            }
        }

        // Clears the tally flag after the loop.
        TLC_DisposeTallyLoadMem();

        // Only the grid for the requested mode is bound; the other keeps its earlier data.
        if (reportSelection == ReportChoice_CourseScheduleInfo)
        {
            gv_courseScheduleInfo.DataSource = returnTable;
            gv_courseScheduleInfo.DataBind();
        }
        else if (reportSelection == ReportChoice_CourseScheduleConstraints)
        {
            gv_courseScheduleConstraints.DataSource = returnTable;
            gv_courseScheduleConstraints.DataBind();
        }

        update_panel_overall.Update();
    }

    /// <summary>
    /// DoPrepareReport_CourseGradingInfo prepares the Report #5 information.
    /// </summary>
    private void DoPrepareReport_CourseGradingInfo()
    {
        short course_Size;
        short course_Number_idx;

        short gradeScaleAsShort;

        short gradCount;
        short gpaCount;

        // Pulling data tables associated with this report
        DataTable dt_students = GetData_Students();
        DataTable dt_studentsscheduletranscript = GetData_ScheduleGrades();
        // The grading report takes courses with CourseTermType above 0, whereas the other builders
        // skip courses with blank names.
        DataTable dt_courses = GetData_Courses_ForCourseGradingInfo();

        // Create a new DataTable to base our report off of.
        DataTable returnTable = new DataTable();
        DataColumn returnColumn;

        // Creating the columns of this DataTable
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Number";
        returnColumn.Caption = "Course Number";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Name";
        returnColumn.Caption = "Course Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Weight";
        returnColumn.Caption = "Course Weight";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Scale";
        returnColumn.Caption = "Course Scale";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Grad_Credit";
        returnColumn.Caption = "Year Credit Begins Accumulating";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "GPA";
        returnColumn.Caption = "Counts towards GPA";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Honor_Roll";
        returnColumn.Caption = "Counts toward Honor Roll";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Report_Card";
        returnColumn.Caption = "Show on Report Card";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Required_Grades";
        returnColumn.Caption = "Grading Scheme Selected for this Term Type";
        returnTable.Columns.Add(returnColumn);

        // Tally up load and total load.
        TLC_InitTallyLoadMem(dt_students, dt_courses, dt_studentsscheduletranscript);

        // Pulling the necessary DataTable with the appropriate information
        string course_NUM_SHOW;

        course_Size = Convert.ToInt16(dt_courses.Rows.Count);
        for (course_Number_idx = 0; course_Number_idx < course_Size; ++course_Number_idx)
        {
            short course_NUM_DB = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseNum"]);
            if (school_year_as_of_fall >= 2021)
            {
                course_NUM_SHOW = dt_courses.Rows[course_Number_idx]["CourseNumDisplay"].ToString();
            }
            else
            {
                course_NUM_SHOW = course_NUM_DB.ToString();
            }

            // this only actually looks for the records if we skip those that aren't even loaded by anyone.
            // the remaining dt_courses will loaded just like we load all other courses.
            if (cb_onlyStudentEnrolledCourses.Checked && TLC_Some_Students_Registered(course_NUM_DB) == false)
            {
                // Same enrolled-only skip through the tally as the other reports.
                continue;
            }

            DataRow dataRow = returnTable.NewRow();
            dataRow["Course_Number"] = course_NUM_SHOW;
            dataRow["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);

            // Weight prints with exactly three decimals, so 1.5 becomes "1.500".
            double weightAsDouble = Convert.ToDouble(dt_courses.Rows[course_Number_idx]["Weight"]);
            dataRow["Weight"] = string.Format("{0:0.000}", weightAsDouble);

            // GradingScale 1 prints "+", 2 prints "-", and any other value prints a single space.
            gradeScaleAsShort = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["GradingScale"]);
            if (gradeScaleAsShort == 1)
            {
                dataRow["Scale"] = "+";
            }
            else if (gradeScaleAsShort == 2)
            {
                dataRow["Scale"] = "-";
            }
            else
            {
                dataRow["Scale"] = " ";
            }

            // A GradCreditVal of 13 prints blank; every other value prints as its number.
            gradCount = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["GradCreditVal"]);
            if (gradCount == 13)
            {
                dataRow["Grad_Credit"] = " ";
            }
            else
            {
                dataRow["Grad_Credit"] = gradCount;
            }

            // GpaVal 14 prints blank and 13 prints "Y"; other values print as numbers.
            gpaCount = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["GpaVal"]);
            if (gpaCount == 14)
            {
                dataRow["GPA"] = " ";
            }
            else if (gpaCount == 13)
            {
                dataRow["GPA"] = "Y";
            }
            else
            {
                dataRow["GPA"] = gpaCount;
            }

            // The honor roll and report card flags each print "Y" or a single space.
            if (Convert.ToBoolean(dt_courses.Rows[course_Number_idx]["IsHonorRoll"]) == true)
            {
                dataRow["Honor_Roll"] = "Y";
            }
            else
            {
                dataRow["Honor_Roll"] = " ";
            }

            if (Convert.ToBoolean(dt_courses.Rows[course_Number_idx]["IsReportCard"]) == true)
            {
                dataRow["Report_Card"] = "Y";
            }
            else
            {
                dataRow["Report_Card"] = " ";
            }

            string GradedBy = "";
            // The query turns a NULL GradingSchemeId into 0. The Scheme text itself already
            // carries "--Not Set--" when the id is NULL or 0.
            if (Convert.ToString(dt_courses.Rows[course_Number_idx]["GradingSchemeId"]) == "")
            {
                dataRow["Required_Grades"] = "---Not set---";
            }
            else
            {
                GradedBy = Convert.ToString(dt_courses.Rows[course_Number_idx]["Scheme"]);
                dataRow["Required_Grades"] = GradedBy;
            }

            returnTable.Rows.Add(dataRow);
        }

        TLC_DisposeTallyLoadMem();

        gv_courseGradingInfo.DataSource = returnTable;
        gv_courseGradingInfo.DataBind();
        update_panel_overall.Update();
    }

    /// <summary>
    /// DoPrepareReport_CourseTeacherInfo prepares the teacher report information.
    /// </summary>
    private void DoPrepareReport_CourseTeacherInfo()
    {
        // So that we know what terms to call the appropriate sections
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        short course_Size;
        short course_Number_idx;
        short section_Size;
        short section_Number_idx;

        // Pulling data tables associated with this report
        DataTable dt_students = GetData_Students();
        DataTable dt_studentsscheduletranscript = GetData_ScheduleGrades();
        // Uses the expanded course query for display numbers and names. It pairs it with the base
        // section query, which carries the four teacher slots, roles, classroom positions and
        // teacher-of-record flags.
        DataTable dt_courses = GetData_CoursesExpanded();
        DataTable dt_coursesections = GetData_CourseSections();
        DataTable dt_sysinfoteachers = GetData_SysInfo_Teachers();

        // Create a new DataTable to base our report off of.
        DataTable returnTable = new DataTable();
        DataColumn returnColumn;

        // Creating the columns of this DataTable
        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Number";
        returnColumn.Caption = "Course Number";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Course_Name";
        returnColumn.Caption = "Course Name";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Section_ID";
        returnColumn.Caption = "Section ID";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Term";
        returnColumn.Caption = "Term";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Which_Period";
        returnColumn.Caption = "Period";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_1";
        returnColumn.Caption = "Teacher 1"; 
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_2";
        returnColumn.Caption = "Teacher 2";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_3";
        returnColumn.Caption = "Teacher 3";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_4";
        returnColumn.Caption = "Teacher 4";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_1_Of_Record";
        returnColumn.Caption = "Teacher 1 of Record";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_2_Of_Record";
        returnColumn.Caption = "Teacher 2 of Record";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_3_Of_Record";
        returnColumn.Caption = "Teacher 3 of Record";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_4_Of_Record";
        returnColumn.Caption = "Teacher 4 of Record";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_1_Role";
        returnColumn.Caption = "Teacher 1 Role";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_2_Role";
        returnColumn.Caption = "Teacher 2 Role";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_3_Role";
        returnColumn.Caption = "Teacher 3 Role";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_4_Role";
        returnColumn.Caption = "Teacher 4 Role";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_1_ClassroomPosition";
        returnColumn.Caption = "Teacher 1 Classroom Position";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_2_ClassroomPosition";
        returnColumn.Caption = "Teacher 2 Classroom Position";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_3_ClassroomPosition";
        returnColumn.Caption = "Teacher 3 Classroom Position";
        returnTable.Columns.Add(returnColumn);

        returnColumn = new DataColumn();
        returnColumn.DataType = System.Type.GetType("System.String");
        returnColumn.DefaultValue = null;
        returnColumn.ColumnName = "Teacher_4_ClassroomPosition";
        returnColumn.Caption = "Teacher 4 Classroom Position";
        returnTable.Columns.Add(returnColumn);

        // Tally up load and total load.
        TLC_InitTallyLoadMem(dt_students, dt_courses, dt_studentsscheduletranscript);

        // So that we know what terms to call the appropriate sections and bell schedules
        ElsaVo.Courses.BuildConstTermNames(ref termNames, ref condTermNames, ref yearCondTermNames);

        // course_NUM_DB is the course number stored in the database.
        //     course_NUM_SHOW is the course number to print out.
        short course_NUM_DB;
        string course_NUM_SHOW;

        course_Size = Convert.ToInt16(dt_courses.Rows.Count);
        for (course_Number_idx = 0; course_Number_idx < course_Size; ++course_Number_idx)
        {
            course_NUM_DB = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseNum"]);

            if (school_year_as_of_fall >= 2021)
            {
                course_NUM_SHOW = dt_courses.Rows[course_Number_idx]["CourseNumDisplay"].ToString();
            }
            else
            {
                course_NUM_SHOW = course_NUM_DB.ToString();
            }

            // this only actually looks for the records if we skip those that aren't even loaded by anyone.
            // the remaining dt_courses will loaded just like we load all other courses.
            if (cb_onlyStudentEnrolledCourses.Checked && TLC_Some_Students_Registered(course_NUM_DB) == false)
            {
                continue;
            }

            DataRow[] dr_section = Get_OneCourseOfCourseSections_ByNumber(course_NUM_DB, dt_coursesections);

            section_Size = Convert.ToInt16(dr_section.Count());
            // A course without sections yields one row with every section and teacher column
            // blank.
            if (section_Size == 0)
            {
                DataRow dataRowNormal = returnTable.NewRow();
                dataRowNormal["Course_Number"] = course_NUM_SHOW;
                dataRowNormal["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);
                dataRowNormal["Section_ID"] = "";
                dataRowNormal["Which_Term"] = "";
                dataRowNormal["Which_Period"] = "";
                dataRowNormal["Teacher_1"] = "";
                dataRowNormal["Teacher_2"] = "";
                dataRowNormal["Teacher_3"] = "";
                dataRowNormal["Teacher_4"] = "";
                dataRowNormal["Teacher_1_Of_Record"] = "";
                dataRowNormal["Teacher_2_Of_Record"] = "";
                dataRowNormal["Teacher_3_Of_Record"] = "";
                dataRowNormal["Teacher_4_Of_Record"] = "";
                dataRowNormal["Teacher_1_Role"] = "";
                dataRowNormal["Teacher_2_Role"] = "";
                dataRowNormal["Teacher_3_Role"] = "";
                dataRowNormal["Teacher_4_Role"] = "";
                dataRowNormal["Teacher_1_ClassroomPosition"] = "";
                dataRowNormal["Teacher_2_ClassroomPosition"] = "";
                dataRowNormal["Teacher_3_ClassroomPosition"] = "";
                dataRowNormal["Teacher_4_ClassroomPosition"] = "";

                returnTable.Rows.Add(dataRowNormal);
            }
            else
            {
                for (section_Number_idx = 0; section_Number_idx < section_Size; ++section_Number_idx)
                {
                    // doubled check to filter out other unmatching course records that we can't otherwise 
                    // filter out using the query.
                    if (Convert.ToInt16(dr_section[section_Number_idx]["CourseNum"]) != course_NUM_DB)
                    {
                        continue;
                    }

                    short sectId = Convert.ToInt16(dr_section[section_Number_idx]["SectionID"]);

                    DataRow dataRow = returnTable.NewRow();
                    dataRow["Course_Number"] = course_NUM_SHOW;
                    dataRow["Course_Name"] = Convert.ToString(dt_courses.Rows[course_Number_idx]["CourseName"]);
                    // Section_ID here is the raw section number, not the composed ID used in the
                    // section export.
                    dataRow["Section_ID"] = Convert.ToString(dr_section[section_Number_idx]["SectionID"]);

                    // Case 30740: Change course type to course term type.
                    short courseTermType = Convert.ToInt16(dt_courses.Rows[course_Number_idx]["CourseTermType"]);
                    short sectionTermType = Convert.ToInt16(dr_section[section_Number_idx]["TermCode"]);
                    string termName = GetCDL_SectionTermName(courseTermType, sectionTermType, termNames);
                    dataRow["Which_Term"] = termName;

                    short sectionPeriodNumber = Convert.ToInt16(dr_section[section_Number_idx]["Period"]);
                    string sectionPeriodAsString;
                    if (GetSectionPeriodAsString
                        (course_NUM_DB,
                        sectId,
                        sectionPeriodNumber,
                        out sectionPeriodAsString,
                        dt_coursesections))
                    {
                        dataRow["Which_Period"] = sectionPeriodAsString;
                    }
                    else
                    {
                        dataRow["Which_Period"] = "";
                    }

                    // Match teacher number to teacher name
                    short teacherNumber = Convert.ToInt16(dr_section[section_Number_idx]["Teacher"]);
                    string teacherName;
                    // Each of the four teacher slots is resolved separately, with the same 0 to
                    // 1999 range test.
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysinfoteachers)["Teacher"]);
                        dataRow["Teacher_1"] = teacherName;
                    }
                    else
                    {
                        dataRow["Teacher_1"] = "";
                    }

                    // AdditionalTeacher1 to 3 fill Teacher_2 to Teacher_4.
                    teacherNumber = Convert.ToInt16(dr_section[section_Number_idx]["AdditionalTeacher1"]);
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysinfoteachers)["Teacher"]);
                        dataRow["Teacher_2"] = teacherName;
                    }
                    else
                    {
                        dataRow["Teacher_2"] = "";
                    }

                    teacherNumber = Convert.ToInt16(dr_section[section_Number_idx]["AdditionalTeacher2"]);
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysinfoteachers)["Teacher"]);
                        dataRow["Teacher_3"] = teacherName;
                    }
                    else
                    {
                        dataRow["Teacher_3"] = "";
                    }

                    teacherNumber = Convert.ToInt16(dr_section[section_Number_idx]["AdditionalTeacher3"]);
                    if (teacherNumber >= 0 && teacherNumber < 2000)
                    {
                        teacherName = Convert.ToString(Get_OneTeacher_ByNumber(teacherNumber, dt_sysinfoteachers)["Teacher"]);
                        dataRow["Teacher_4"] = teacherName;
                    }
                    else
                    {
                        dataRow["Teacher_4"] = "";
                    }

                    // Teacher-of-record flags, roles and classroom positions are copied as the raw
                    // text of the section columns, with no range test.
                    string teacherOfRecord = "";
                    teacherOfRecord = Convert.ToString(dr_section[section_Number_idx]["IsTeacherOfRecord_Primary"]);
                    dataRow["Teacher_1_Of_Record"] = teacherOfRecord;

                    teacherOfRecord = Convert.ToString(dr_section[section_Number_idx]["IsTeacherOfRecord_AddTeach1"]);
                    dataRow["Teacher_2_Of_Record"] = teacherOfRecord;

                    teacherOfRecord = Convert.ToString(dr_section[section_Number_idx]["IsTeacherOfRecord_AddTeach2"]);
                    dataRow["Teacher_3_Of_Record"] = teacherOfRecord;

                    teacherOfRecord = Convert.ToString(dr_section[section_Number_idx]["IsTeacherOfRecord_AddTeach3"]);
                    dataRow["Teacher_4_Of_Record"] = teacherOfRecord;

                    string teacherRole = "";
                    teacherRole = Convert.ToString(dr_section[section_Number_idx]["PrimaryTeacherRole"]);
                    dataRow["Teacher_1_Role"] = teacherRole;

                    teacherRole = Convert.ToString(dr_section[section_Number_idx]["AdditionalTeacherRole1"]);
                    dataRow["Teacher_2_Role"] = teacherRole;

                    teacherRole = Convert.ToString(dr_section[section_Number_idx]["AdditionalTeacherRole2"]);
                    dataRow["Teacher_3_Role"] = teacherRole;

                    teacherRole = Convert.ToString(dr_section[section_Number_idx]["AdditionalTeacherRole3"]);
                    dataRow["Teacher_4_Role"] = teacherRole;

                    string teacherClassRolePosition = "";
                    teacherClassRolePosition = Convert.ToString(dr_section[section_Number_idx]["TeacherClassroomPosition1"]);
                    dataRow["Teacher_1_ClassroomPosition"] = teacherClassRolePosition;

                    teacherClassRolePosition = Convert.ToString(dr_section[section_Number_idx]["TeacherClassroomPosition2"]);
                    dataRow["Teacher_2_ClassroomPosition"] = teacherClassRolePosition;

                    teacherClassRolePosition = Convert.ToString(dr_section[section_Number_idx]["TeacherClassroomPosition3"]);
                    dataRow["Teacher_3_ClassroomPosition"] = teacherClassRolePosition;

                    teacherClassRolePosition = Convert.ToString(dr_section[section_Number_idx]["TeacherClassroomPosition4"]);
                    dataRow["Teacher_4_ClassroomPosition"] = teacherClassRolePosition;

                    returnTable.Rows.Add(dataRow);
                }
            }
        }

        TLC_DisposeTallyLoadMem();

        // The grid indexes follow a period of four. Indexes 6, 10, 14 and 18 show only for type 1,
        // as the export keeps teacher-of-record flags. Indexes 7, 11, 15 and 19 show only for type
        // 5 before 2017, as it keeps roles. Indexes 8, 12, 16 and 20 show for type 6 or type 5
        // from 2017, as it keeps positions.
        int school_district_type = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        gv_courseTeacherInfo.DataSource = returnTable;
        gv_courseTeacherInfo.DataBind();
        gv_courseTeacherInfo.Columns[6].Visible = (school_district_type == 1);
        gv_courseTeacherInfo.Columns[7].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2017);
        // && binds tighter than ||, so this reads as type 6, or type 5 from 2017.
        gv_courseTeacherInfo.Columns[8].Visible = ((school_district_type == 6) || (school_district_type == 5) && school_year_as_of_fall >= 2017);
        gv_courseTeacherInfo.Columns[10].Visible = (school_district_type == 1);
        gv_courseTeacherInfo.Columns[11].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2017);
        gv_courseTeacherInfo.Columns[12].Visible = ((school_district_type == 6) || (school_district_type == 5) && school_year_as_of_fall >= 2017);
        // Indexes 13 and 17 are hidden only for type 4. This mirrors the export, which drops the
        // third and fourth teachers' identity columns for that type.
        gv_courseTeacherInfo.Columns[13].Visible = (!(school_district_type == 4));
        gv_courseTeacherInfo.Columns[14].Visible = (school_district_type == 1);
        gv_courseTeacherInfo.Columns[15].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2017);
        gv_courseTeacherInfo.Columns[16].Visible = ((school_district_type == 6) || (school_district_type == 5) && school_year_as_of_fall >= 2017);
        gv_courseTeacherInfo.Columns[17].Visible = (!(school_district_type == 4));
        gv_courseTeacherInfo.Columns[18].Visible = (school_district_type == 1);
        gv_courseTeacherInfo.Columns[19].Visible = ((school_district_type == 5) && school_year_as_of_fall < 2017);
        gv_courseTeacherInfo.Columns[20].Visible = ((school_district_type == 6) || (school_district_type == 5) && school_year_as_of_fall >= 2017);
        update_panel_overall.Update();
    }


    /// <summary>
    /// GetListOfCoursesToRemove performs tasks necessary to return an array
    ///    showing which courses should be removed from the print-out.  These
    ///    courses are those that are not enrolled by any students.
    /// </summary>
    private short[] GetListOfCoursesToRemove(DataTable dt_courses, string courseFieldName)
    {
        short courseNumFromSpecs = 0;
        short courseNumFromStudents = 0;
        bool cincidence_between_data_sets;

        string dt_students = SqlTableDefinitions.GetAYearTablename("Students");
        string dt_studentsscheduletranscript = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // One query lists every course that has a section with a scheduled student of this
        // building, with no membership filter. Each dt_courses row is then compared against that
        // list.
        string stringSqlQuery = "SELECT DISTINCT sg.Courses FROM " + dbTableName_CourseSections + " cs JOIN " + dt_studentsscheduletranscript + " sg"
                    + " ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + dt_students + " s"
                    + " ON s.StuRefNum = sg.StuRefNum WHERE s.DbBuildingNumber = "
                    + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ORDER BY sg.Courses;";
        DataTable specResultsTable = DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);

        // We initialize the array to all zeros.
        short[] doNotPrintArray;

        // The array length is the course row count at call time, held as a short.
        short arrayLength = Convert.ToInt16(dt_courses.Rows.Count);

        doNotPrintArray = new short[arrayLength];
        // new short[] is already zero; the loop makes the keep-everything default explicit.
        for (int course_Indx = 0; course_Indx < arrayLength; ++course_Indx)
        {
            doNotPrintArray[course_Indx] = 0;    // meaning: print all (including non-student-enrolled courses)
        }

        // now we go through all courses
        for (int course_Indx = 0; course_Indx < dt_courses.Rows.Count; ++course_Indx)
        {
            cincidence_between_data_sets = false;
            // courseFieldName names the column holding the internal course number; the report-A
            // call passes CourseNum.
            courseNumFromSpecs = Convert.ToInt16(dt_courses.Rows[course_Indx][courseFieldName]);

            // if we find a particular courseNumber from the specification table that also exists in the student schedule table, 
            // that's a match.  We're telling the appropriate data structure that it is a match.
            // Otherwise, remember to remove the element from the courses data.
            for (int match_Indx = 0; match_Indx < specResultsTable.Rows.Count; ++match_Indx)
            {
                // A linear scan of the distinct list for each course, so the cost grows with
                // courses times enrolled courses. The break stops at the first match.
                courseNumFromStudents = Convert.ToInt16(specResultsTable.Rows[match_Indx]["Courses"]);
                if (courseNumFromSpecs == courseNumFromStudents)
                {
                    cincidence_between_data_sets = true;
                    break;
                }
            }

            // A course with no match stores its own number; matched courses keep 0.
            if (!cincidence_between_data_sets)
            {
                doNotPrintArray[course_Indx] = courseNumFromSpecs; // meaning: remove this course from printing
            }
        }

        return doNotPrintArray;
    }

    // dt_courses has all the courses
    // dt_coursesections may be all the sections of all courses
    // sometimes there is no section associated with a course, at the section level.
    // therefore we need to test for this possibility!
    private string GetLoadAndTotalString(short in_crsNum,
                                         short in_sectionID,
                                         short in_sectionTermCode,
                                         bool in_isYearCourse,
                                         DataTable dt_courseSections)
    {
        string out_string = null;

        // Without a loaded tally the cell reads "n/a".
        if (TLC_IsLoadInMem())
        {
            // The section load is the count of member students scheduled directly into this
            // section. The total comes from ScheduleUtils.GetRegisteredStudentCount for the course
            // and section term code. The two are joined as "load/total", for example "18/25".
            short sectionLoad = TLC_GetTallyLoad_Section(in_crsNum, in_sectionID);
            int registeredCount = ScheduleUtils.GetRegisteredStudentCount(Convert.ToInt32(in_crsNum), Convert.ToInt32(in_sectionTermCode));
            out_string = sectionLoad.ToString() + "/" + registeredCount.ToString();
        }
        else
        {
            out_string = "n/a";
        }

        return out_string;
    }

    /// <summary>
    /// Clears the flag, then rebuilds the tally. The flag becomes true only when DoTallyLoadCount
    /// returns, so an exception during counting leaves it false.
    /// </summary>
    private void TLC_InitTallyLoadMem(
    DataTable dt_students,
    DataTable dt_courses,
    DataTable dt_scheduleGrades)
    {
        tlc_haveLoadInMem = false;
        tlc_haveLoadInMem = DoTallyLoadCount(dt_students, dt_courses, dt_scheduleGrades);
    }

    /// <summary>
    /// Marks the tally unusable. The counts in the array are not cleared.
    /// </summary>
    private void TLC_DisposeTallyLoadMem()
    {
        tlc_haveLoadInMem = false;
    }

    private bool TLC_IsLoadInMem()
    {
        return (tlc_haveLoadInMem);
    }

    /// <summary>
    /// Returns the count of students placed directly into one section, read from term slot 0, or 0
    /// when no tally is loaded. The section index must be 0 to 200, and the course must lie within
    /// the array's first dimension.
    /// </summary>
    private short TLC_GetTallyLoad_Section(
        short crsNum,
        short in_sectionID)
    {
        if (tlc_haveLoadInMem == false)
        {
            return (0);
        }

        return (tlc_loadCountArray[crsNum, in_sectionID, 0]);
    }

    /// <summary>
    /// Totals the load relevant to one section. For a year course, the section's term code picks
    /// the pseudo-section slot: 2 or 8 gives slot 0, 3 or 9 gives slot 1, anything else slot 2. It
    /// then adds the loads of every section of the course with the same term code. For other
    /// courses it adds the section-less count and sections 1 to 200.
    /// </summary>
    private short TLC_GetTallyLoad_Registered(
        short crsNum,
        bool isYearCourse,
        short in_sectionID,
        DataTable dt_courseSections)
    {
        if (tlc_haveLoadInMem == false)
        {
            return (0);
        }

        short j;
        short totalLoad;
        short in_sectionTermCode;
        short dtsIdx;
        short dtsIdxCount;
        short otherSectionID;

        if (isYearCourse)
        {
            // GrabOneCourseSection supplies the section row whose TermCode is read. The loop below
            // repeats this lookup for each matching row.
            in_sectionTermCode = Convert.ToInt16(ElsaVo.Courses.GrabOneCourseSection(crsNum, in_sectionID, dt_courseSections)["TermCode"]);

            if (in_sectionTermCode == 2 ||
                in_sectionTermCode == 8)
            {
                totalLoad = tlc_loadCountArray[crsNum, 0, 0];
            }
            else if (in_sectionTermCode == 3 ||
                in_sectionTermCode == 9)
            {
                totalLoad = tlc_loadCountArray[crsNum, 0, 1];
            }
            else
            {
                totalLoad = tlc_loadCountArray[crsNum, 0, 2];
            }

            dtsIdxCount = Convert.ToInt16(dt_courseSections.Rows.Count);
            for (dtsIdx = 0; dtsIdx < dtsIdxCount; ++dtsIdx)
            {
                if (Convert.ToInt16(dt_courseSections.Rows[dtsIdx]["CourseNum"]) == crsNum)
                {
                    otherSectionID = Convert.ToInt16(dt_courseSections.Rows[dtsIdx]["SectionID"]);

                    // only those that are the same term (or useable if the real term is Yr-) are counted.
                    if (Convert.ToInt16(ElsaVo.Courses.GrabOneCourseSection(crsNum, otherSectionID, dt_courseSections)["TermCode"]) == in_sectionTermCode)
                    {
                        totalLoad += tlc_loadCountArray[crsNum, otherSectionID, 0];
                    }
                }
            }
        }
        else
        {
            totalLoad = tlc_loadCountArray[crsNum, 0, 0];
            // Sums section IDs 1 to 200 on top of section 0, covering the whole second dimension.
            for (short dayID = 0; dayID < 200; ++dayID)
            {
                j = Convert.ToInt16(dayID + 1);
                totalLoad += tlc_loadCountArray[crsNum, j, 0];
            }
        }

        return (totalLoad);
    }

    // This isn't really tracking load.  This function is really
    //     more about determining which students are in this course and not something else.
    private bool TLC_Some_Students_Registered(
        short crsNum)
    {
        short id;
        short j;
        short totalLoad = 0;

        // Without a tally no course counts as registered, so an enrolled-only report whose tally
        // did not load would list nothing.
        if (tlc_haveLoadInMem == false)
        {
            return (false);
        }

        // Adds slot 0 of sections 1 to 200 only. Section-less enrollments, stored in section 0, do
        // not make a course count as registered.
        for (id = 0; id < 200; ++id)
        {
            j = Convert.ToInt16(id + 1);
            totalLoad += tlc_loadCountArray[crsNum, j, 0];
        }

        return (totalLoad > 0);
    }

    /// <summary>
    /// Single-section variant: true when the tallied count for that one section ID is above zero.
    /// </summary>
    private bool TLC_Some_Students_Registered(
       short crsNum,
       short sect)
    {
        short j;
        short totalLoad = 0;

        if (tlc_haveLoadInMem == false)
        {
            return (false);
        }

        j = Convert.ToInt16(sect);
        totalLoad += tlc_loadCountArray[crsNum, j, 0];

        return (totalLoad > 0);
    }

    // get all necessary data if it's not yet loaded.
    private bool DoTallyLoadCount(
        DataTable dt_students,
        DataTable dt_courses,
        DataTable dt_scheduleGrades)
    {
        // Fills tlc_loadCountArray from the schedule rows of every member student. A row with a
        // section adds 1 at [course, section, 0]. A section-less row of a course that cannot be
        // year-long adds 1 at [course, 0, 0]. A section-less year-course row with a locked term
        // goes to slot 0, 1 or 2 by lock code. An unlocked one is flagged, and after that
        // student's rows it adds 1 to slots 0 and 1, and to slot 2 for trimester-year courses.
        short courseNumber, studentIdx;
        short sectionID;
        short sectionLock;
        bool[] scratch;

        short matchesCounter = 0;
        long stuRefNum = 0;
        DataRow[] matchingCourseNums;
        // The two branches differ in the year-course helpers they call and in the array and
        // scratch sizes.
        if (school_year_as_of_fall >= 2021)
        {
            scratch = new bool[3000];
            for (studentIdx = 0; studentIdx < dt_students.Rows.Count; ++studentIdx)
            {
                Array.Clear(scratch, 0, dt_courses.Rows.Count);

                stuRefNum = Convert.ToInt64(dt_students.Rows[studentIdx]["StuRefNum"]);
                // The student's rows are pulled from the preloaded schedule table with
                // DataTable.Select, not with one query per student.
                matchingCourseNums = Get_OneStudentScheduleGrade_ByNumber(stuRefNum, dt_scheduleGrades);
                matchesCounter = Convert.ToInt16(matchingCourseNums.Count());

                for (short counter = 0; counter < matchesCounter; ++counter)
                {
                    courseNumber = Convert.ToInt16(matchingCourseNums[counter]["Courses"]);

                    // Course numbers of 0 or less mark empty schedule entries and are skipped.
                    if (courseNumber <= 0)
                    {
                        continue;
                    }

                    sectionID = Convert.ToInt16(matchingCourseNums[counter]["Sections"]);
                    // Section IDs index the second dimension directly, so they must be at most
                    // 200, and course numbers must fall below the first dimension's size.
                    if (sectionID > 0)
                    {
                        // is a section
                        tlc_loadCountArray[courseNumber, sectionID, 0] += 1;
                    }
                    else // no section
                    {
                        // does it have some possibility of being a *year* course?
                        if (ElsaVo.Courses.CourseIsYearSem_2021_2022(courseNumber, dt_courses) == false &&
                            ElsaVo.Courses.CourseIsYearTri_2021_2022(courseNumber, dt_courses) == false)
                        {
                            tlc_loadCountArray[courseNumber, 0, 0] += 1;
                            continue;
                        }

                        // lock determines whether this counts as semester 1 or 2 (or neither one if it isn't "locked" as semester 1 or 2)
                        sectionLock = Convert.ToInt16(matchingCourseNums[counter]["SectionLock"]);
                        // StuTermIsLocked decides whether the lock value names a specific term. A
                        // lock of 2 or 8 counts in slot 0, 3 or 9 in slot 1, and any other locked
                        // value in slot 2.
                        if (ElsaVo.Courses.StuTermIsLocked(sectionLock) == true)
                        {
                            if (sectionLock == 2 ||
                                sectionLock == 8)
                            {
                                tlc_loadCountArray[courseNumber, 0, 0] += 1;
                            }
                            else if (sectionLock == 3 ||
                                sectionLock == 9)
                            {
                                tlc_loadCountArray[courseNumber, 0, 1] += 1;
                            }
                            else
                            {
                                tlc_loadCountArray[courseNumber, 0, 2] += 1;
                            }
                        }
                        else
                        {
                            // we don't know which semester this counts for, but we'll count it for both semesters
                            // in judging whether the section is "full" or not (a semester section can't have any sections)
                            scratch[courseNumber - 999] = true;
                        }
                    }
                }

                // remember that when the student enrolls in a year-length course without a section, it counts as *two*
                // pseudo-sections in terms of scheduling.
                courseNumber = 1000;
                for (; courseNumber <= dt_courses.Rows.Count; ++courseNumber)
                {
                    if (scratch[courseNumber - 999] == true)
                    {
                        tlc_loadCountArray[courseNumber, 0, 0] += 1;
                        tlc_loadCountArray[courseNumber, 0, 1] += 1;
                        if (ElsaVo.Courses.CourseIsYearTri_2021_2022(courseNumber, dt_courses) == true)
                        {
                            tlc_loadCountArray[courseNumber, 0, 2] += 1;
                        }
                    }
                }
            }// for studentIdx
        }
        else
        {
            // Before 2021 the scratch flags are indexed by the course number itself and cleared
            // for every student, so each student adds at most one to each pseudo-section of a
            // course.
            scratch = new bool[599];
            for (studentIdx = 0; studentIdx < dt_students.Rows.Count; ++studentIdx)
            {
                Array.Clear(scratch, 0, 599);

                stuRefNum = Convert.ToInt64(dt_students.Rows[studentIdx]["StuRefNum"]);
                matchingCourseNums = Get_OneStudentScheduleGrade_ByNumber(stuRefNum, dt_scheduleGrades);
                matchesCounter = Convert.ToInt16(matchingCourseNums.Count());

                for (short counter = 0; counter < matchesCounter; ++counter)
                {
                    courseNumber = Convert.ToInt16(matchingCourseNums[counter]["Courses"]);

                    if (courseNumber <= 0) { continue; }

                    sectionID = Convert.ToInt16(matchingCourseNums[counter]["Sections"]);
                    if (sectionID > 0)
                    {
                        // is a section
                        tlc_loadCountArray[courseNumber, sectionID, 0] += 1;
                    }
                    else // no section
                    {
                        // does it have some possibility of being a *year* course?
                        if (ElsaVo.Courses.CourseIsYearSem(courseNumber, dt_courses) == false &&
                            ElsaVo.Courses.CourseIsYearTri(courseNumber, dt_courses) == false)
                        {
                            tlc_loadCountArray[courseNumber, 0, 0] += 1;
                            continue;
                        }

                        // lock determines whether this counts as semester 1 or 2 (or neither one if it isn't "locked" as semester 1 or 2)
                        sectionLock = Convert.ToInt16(matchingCourseNums[counter]["SectionLock"]);
                        if (ElsaVo.Courses.StuTermIsLocked(sectionLock) == true)
                        {
                            if (sectionLock == 2 ||
                                sectionLock == 8)
                            {
                                tlc_loadCountArray[courseNumber, 0, 0] += 1;
                            }
                            else if (sectionLock == 3 ||
                                sectionLock == 9)
                            {
                                tlc_loadCountArray[courseNumber, 0, 1] += 1;
                            }
                            else
                            {
                                tlc_loadCountArray[courseNumber, 0, 2] += 1;
                            }
                        }
                        else
                        {
                            // we don't know which semester this counts for, but we'll count it for both semesters
                            // in judging whether the section is "full" or not (a semester section can't have any sections)
                            scratch[courseNumber] = true;
                        }
                    }
                }

                // remember that when the student enrolls in a year-length course without a section, it counts as *two*
                // pseudo-sections in terms of scheduling.
                courseNumber = 1;
                // Course numbers 1 to 598 are checked. A flagged course adds one to both year
                // pseudo-sections and, when CourseIsYearTri reports a trimester-year course, to
                // the third as well.
                for (; courseNumber < 599; ++courseNumber)
                {
                    if (scratch[courseNumber] == true)
                    {
                        tlc_loadCountArray[courseNumber, 0, 0] += 1;
                        tlc_loadCountArray[courseNumber, 0, 1] += 1;
                        if (ElsaVo.Courses.CourseIsYearTri(courseNumber, dt_courses) == true)
                        {
                            tlc_loadCountArray[courseNumber, 0, 2] += 1;
                        }
                    }
                }
            }// for studentIdx
        }

        // Returns true unconditionally; only an exception leaves the tally unloaded.
        return (true);
    }



    // Builds the display name of a section's term from the course term type and the section term code.
    private string GetCDL_SectionTermName(short crsTermCode, short secTermCode, string[] termNames)
    {
        // Maps a course term type and a section term code to display text. With a section code,
        // type 1 gives "Yr S1" for code 2 and "Yr S2" for anything else. Type 17 gives "Yr T1" for
        // 8, "Yr T2" for 9 and "Yr T3" otherwise, and other types use termNames[code]. With code 0
        // the course type alone gives a dash form: type 2 "S-", type 4 "Q-", type 35 "Smr-".
        string courseTermName = null;

        // A section code of 0 is what the section queries produce for a NULL TermCode.
        if (secTermCode != 0)
        {
            if (crsTermCode == 1)
            {
                if (secTermCode == 2)
                {
                    courseTermName = "Yr S1";
                }
                else
                {
                    courseTermName = "Yr S2";
                }
            }
            else if (crsTermCode == 17)
            {
                if (secTermCode == 8)
                {
                    courseTermName = "Yr T1";
                }
                else if (secTermCode == 9)
                {
                    courseTermName = "Yr T2";
                }
                else
                {
                    courseTermName = "Yr T3";
                }
            }
            else
            {
                // it's a regular term? like semester 1?
                courseTermName = termNames[secTermCode];
            }
        }
        else
        {
            switch (crsTermCode)
            {
                case 1:
                    courseTermName = "Yr S-";
                    break;

                case 17:
                    courseTermName = "Yr T-";
                    break;

                case 2:
                    courseTermName = "S-";
                    break;

                case 8:
                    courseTermName = "T-";
                    break;

                case 4:
                    courseTermName = "Q-";
                    break;

                case 11:
                    courseTermName = "H-";
                    break;

                case 35:
                    courseTermName = "Smr-";
                    break;

                default:
                    // Any course type not listed, when the section has no term, shows "??".
                    courseTermName = "??";
                    break;
            }
        }

        return courseTermName;
    }

    /// <summary>
    /// Returns the descriptions of the career pathways assigned to a course for this building and
    /// fall year, joined by ", ", or an empty string when there are none. A pathway counts only if
    /// its type exists for the same year. coursenum and the year are spliced into the SQL as text,
    /// so callers pass numeric strings.
    /// </summary>
    protected static string LoadCareerPathwaysForCourse(string coursenum, string school_year_as_of_fall)
    {
        string dbTableName_courseCareerPathways = "CourseCareerPathways_WI";
        string dbTableName_CareerPathways = "static_programs_cte_careerPathway_ralvobex_wi";

        string careerPathways = "";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT cp.CourseNum " +
            ", cp.CareerPathwayCode " +
            ", cpt.CareerPathwayTypeId " +
            ", cpt.CareerPathwayDescription " +
            " FROM " + dbTableName_courseCareerPathways + " cp " +
            " JOIN " + dbTableName_CareerPathways + " cpt " +
            "  ON cpt.CareerPathwayTypeId = cp.CareerPathwayCode " +
            "  AND cpt.YearAsOfFall = " + school_year_as_of_fall + " " +
            "WHERE cp.YearAsOfFall = " + school_year_as_of_fall + " " +
            "AND cp.CourseNum = " + coursenum + " " +
            "AND cp.BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";");

        for (int i = 0; i < dt.Rows.Count; ++i)
        {
            careerPathways += (dt.Rows[i]["CareerPathwayDescription"].ToString() + ", ");
        }

        if (careerPathways.Length > 0)
        {
            // Drops the trailing ", " left by the loop, so "A, B, " becomes "A, B".
            careerPathways = careerPathways.Substring(0, careerPathways.Length - 2);
        }

        return careerPathways;
    }

    /// <summary>
    /// Returns the course's fees as "Name (cost), Name (cost)", sorted by fee name. Costs are
    /// stored in hundredths and MySQL FORMAT renders them with two decimals, so 1250 shows as
    /// "12.50". A course with no fees gets an empty string.
    /// </summary>
    protected static string LoadCourseFees(string coursenum)
    {
        string course_fees = "";
        string tablename_fees = SqlTableDefinitions.GetAYearTablename("Fees");
        string tablename_coursefees = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseFees");

        DataTable fees = DataAccess.RunSqlQuerywithDataTable(
            "SELECT f.FeeID " +
            ", f.FeeName " +
            ", FORMAT(f.FeeCost/100, 2) AS FeeCost " +
            ", cf.CourseFeeID" +
            " FROM " + tablename_fees + " f " +
            " JOIN " + tablename_coursefees + " cf" +
            " ON f.FeeID = cf.FeeID" +
            " AND cf.CourseNum = " + coursenum +
            " ORDER BY f.FeeName;");

        foreach (DataRow f in fees.Rows)
        {
            course_fees += f["FeeName"] + " (" + f["FeeCost"].ToString() + "), ";
        }

        // Strips the final ", " only when something was appended.
        if (course_fees.Length > 2)
        {
            course_fees = course_fees.Remove(course_fees.Length - 2);
        }
        return course_fees;
    }

    #region Fill the DataTable

    /// <summary>
    /// Returns member students of the current building, excluding grade value 98. These are the
    /// students whose schedules DoTallyLoadCount walks.
    /// </summary>
    private DataTable GetData_Students()
    {
        // declaring the source of the current data
        string dt_students = SqlTableDefinitions.GetAYearTablename("Students");

        return DataAccess.RunSqlQuerywithDataTable(
                    "SELECT StuRefNum " +
                    ", Grade " +
                    ", Gender " +
                    "FROM " + dt_students + " " +
                   "WHERE IsMember = 1 " +
                   "AND Grade <> 98 " +
                   "AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + ";");
    }

    // this is only used to drive the tally.  There're no Courses.CourseNum and Courses.Sections objects around
    // to be associated with this data set.
    private DataTable GetData_ScheduleGrades()
    {
        // Returns schedule rows of the same member students, limited to courses with a nonblank
        // name. StuRefNum, Courses, Sections and SectionLock are the columns DoTallyLoadCount
        // reads.
        string dt_studentsscheduletranscript = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dt_students = SqlTableDefinitions.GetAYearTablename("Students");
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT sg.StuRefNum " +
                          ", sg.Courses " +
                          ", sg.Sections " +
                          ", sg.SectionLock " +
                          "FROM " + dt_studentsscheduletranscript + " sg " +
                          "JOIN " + dt_students + " s " +
                          "ON sg.StuRefNum = s.StuRefNum " +
                          "JOIN " + dbTableName_Courses + " c " +
                          "ON c.CourseNum = sg.Courses " +
                          "WHERE CourseName != '' " +
                          "AND s.IsMember = 1 " +
                          "AND s.Grade <> 98 " +
                          "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + ";");
    }

    /// <summary>
    /// Base course list for reports C and D: number, display number, name, term type, block length
    /// and required status. It is ordered by the search's sort settings and leaves out courses with
    /// blank names.
    /// </summary>
    private DataTable GetData_Courses()
    {
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string stringSqlQuery = "SELECT CourseNum " ;
        if (school_year_as_of_fall >= 2021)
        {
            stringSqlQuery += ", CAST(UserCourseID AS SIGNED) AS CourseNumDisplay ";
        }
        else
        {
            stringSqlQuery += ", CourseNum AS CourseNumDisplay ";
        }
        stringSqlQuery += ", CourseName "
                              + ", CourseTermType "
                              + ", BlockLength "
                              + ", RequiredStatus "
                              + "FROM " + dbTableName_Courses + " "
                              + "WHERE CourseName != '' "
                              + "ORDER BY " + courseSortField + " " + ordering + ";";
        return DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);
    }

    /// <summary>
    /// Course list with every course-level field the expanded and teacher reports read, joining the
    /// level, standards and Perkins test lookups. The crosswalk row, matched by RalvoBex code for
    /// the current fall year, supplies the CTE flag.
    /// </summary>
    private DataTable GetData_CoursesExpanded()
    {
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string dbTableName_CourseLevelCodes = "static_CourseLevelCodes_MN";
        string dbTableName_StandardAddressedCodes = "static_StandardAddressedCodes_MN";
        string dbTableName_PerkinsTechnicalSkillsAssessments = "static_PerkinsTechnicalSkillsAssessments";
        string dbTableName_TestCodes = "Static_TestCodes";
        string dbTableName_RalvobexToCwcsCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string stringSqlQuery = "SELECT c.CourseNum ";
        if (school_year_as_of_fall >= 2021)
        {
            stringSqlQuery += ", CAST(UserCourseID AS SIGNED) AS CourseNumDisplay ";
        }
        else
        {
            stringSqlQuery += ", CourseNum AS CourseNumDisplay ";
        }
        stringSqlQuery += ", c.CourseName, c.LongCourseName, c.AltCourseID, c.CourseTermType, c.ScedCode "
                + ", c.IncludeInStateReporting "
                + ", c.AccredProgramArea, c.EmbeddedWorkBasedLearning, c.CommonCourseNumber, c.CourseType, c.CreditRecoveryCourse, c.AcademicYear, c.Calendar, c.CollegeCode"
                + ", c.PostSecondaryInstitution "
                + ", c.CollegeCourseCode, c.CollegeCreditEarned, c.CourseLevel, cl.CourseLevelShortDescription AS CourseLevelDesc "
                + ", (CASE WHEN c.IsEndOfCourse = true THEN 'Y' ELSE 'N' END) AS IsEndOfCourse "
                + ", (CASE WHEN c.IsGradRequirement = true THEN 'Y' ELSE 'N' END) AS IsGradRequirement "
                + ", tc.TestName AS PerkinsTsaName "
                + ", c.RecordType, c.RubricLevels, c.SequenceNumber, c.SequenceLimit, c.StandardAddressed, sa.StandardAddressedShortDescription AS StandardsAddressedDesc "
                + ", c.RalvoBexCourseCode, (CASE WHEN c.IsAcademicServiceLearning = true THEN 'Y' ELSE 'N' END) AS IsAcademicServiceLearning "
                + ", c.Equivalency, c.WorldLanguage, c.AlternativeEducationProgram "
                + ", (CASE WHEN cw.IsCareerTechnical = 1 THEN 'Y' ELSE 'N' END) AS CTE "
                + "FROM " + dbTableName_Courses + " c "
                + "LEFT JOIN " + dbTableName_CourseLevelCodes + " cl "
                + "ON c.CourseLevel = cl.CodeNumber "
                + "LEFT JOIN " + dbTableName_StandardAddressedCodes + " sa "
                + "ON c.StandardAddressed = sa.CodeNumber "
                + "LEFT JOIN " + dbTableName_PerkinsTechnicalSkillsAssessments + " tsa "
                + "ON tsa.TSA_Num = c.PerkinsTSA "
                + "LEFT JOIN " + dbTableName_TestCodes + " tc "
                + "ON tsa.TestID = tc.TestID "
                + "LEFT JOIN " + dbTableName_RalvobexToCwcsCrosswalk + " cw "
                + "ON c.RalvoBexCourseCode = cw.Code "
                + "AND cw.YearAsOfFall = " + school_year_as_of_fall.ToString() + " "
                + "WHERE CourseName != '' "
                + "ORDER BY " + courseSortField + " " + ordering + ";";
        return DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);
    }

    /// <summary>
    /// Course list for the grading report. The Scheme column concatenates the grading scheme's
    /// sub-term, term, exam and year descriptions, in a pattern chosen by the scheme's term type
    /// (1, 17 or any other). Exam markers that do not apply become empty strings.
    /// </summary>
    private DataTable GetData_Courses_ForCourseGradingInfo()
    {
        string dbTableName_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string staticGradingSchemeTable = "static_gradingschemes";
        string stringSqlQuery = "SELECT c.CourseNum ";
        if (school_year_as_of_fall >= 2021)
        {
            stringSqlQuery += ", CAST(UserCourseID AS SIGNED) AS CourseNumDisplay ";
        }
        else
        {
            stringSqlQuery += ", CourseNum AS CourseNumDisplay ";
        }
        stringSqlQuery += ", c.CourseName, c.CourseTermType "
                              + ", c.Weight , c.GradingScale , c.GradCreditVal , c.GpaVal , c.IsHonorRoll , c.IsReportCard "
                              + ", IFNULL(c.GradingSchemeId, 0) AS GradingSchemeId "
                              + " , (CASE WHEN c.GradingSchemeID IS NULL OR c.GradingSchemeID = 0 THEN '--Not Set--' "
                              + "WHEN g.TermType = 1 THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', "
                              + "(CASE WHEN IsYearSem1Gr = 0 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', "
                              + "TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', SubTerm3GrDesc, ' ', "
                              + "(CASE WHEN IsYearSem1Gr = 0 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', "
                              + "TermGradeDesc, ' ', (CASE WHEN IsYearSem1Gr = 1 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', YearSem1GrDesc) "
                              + "WHEN g.TermType = 17 THEN CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', "
                              + "TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', "
                              + "(CASE WHEN IsYearSem1Gr = 0 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', "
                              + "TermGradeDesc, ' ', SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', "
                              + "(CASE WHEN IsYearSem1Gr = 0 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', "
                              + "TermGradeDesc, ' ', YearSem1GrDesc) "
                              + "ELSE CONCAT(SubTerm1GrDesc, ' ', SubTerm2GrDesc, ' ', IFNULL(SubTerm3GrDesc, ''), ' ', "
                              + "(CASE WHEN IsYearSem1Gr = 0 AND IsTermExam = 1 THEN 'Exam' ELSE '' END), ' ', TermGradeDesc) "
                              + "END) AS Scheme " +
                              "FROM " + dbTableName_Courses + " c " +
                              "LEFT JOIN " + staticGradingSchemeTable + " g ON c.GradingSchemeId = g.GradingSchemeId " +
                              "WHERE c.CourseTermType > 0 " +
                              "ORDER BY " + courseSortField + " " + ordering + ";";
        return DataAccess.RunSqlQuerywithDataTable(stringSqlQuery);
    }

    // Building the course sections with their teacher information.
    private DataTable GetData_CourseSections()
    {
        // Returns sections with their teachers for reports C, D and T. TermCode defaults to 0 and
        // Period to 255 when NULL, and classroom positions use the NE table when the first
        // building is in NE.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dbTableName_CRP = "static_classroom_position_ralvobex_wi";
        if (state == "NE")
        {
            dbTableName_CRP = "static_classroomposition_ne";
        }

        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT cs.CourseNum, IF(cs.TermCode IS NULL, " + 0 + ", cs.TermCode) AS TermCode, IF(cs.Period IS NULL, " +
            255 + ", cs.Period) AS Period , cs.SectionID, cs.Room, cs.Capacity, cs.Teacher, " +
                "cs.AdditionalTeacher1, cs.AdditionalTeacher2, cs.AdditionalTeacher3, cs.PrimaryTeacherRole, cs.AdditionalTeacherRole1, cs.AdditionalTeacherRole2, " +
                "cs.AdditionalTeacherRole3, crtp1.PositionDescription AS TeacherClassroomPosition1, crtp2.PositionDescription AS TeacherClassroomPosition2, " +
                "crtp3.PositionDescription AS TeacherClassroomPosition3, crtp4.PositionDescription AS TeacherClassroomPosition4, " +
                "cs.IsTeacherOfRecord_Primary, cs.IsTeacherOfRecord_AddTeach1, cs.IsTeacherOfRecord_AddTeach2, cs.IsTeacherOfRecord_AddTeach3 " +
                "FROM " + dbTableName_CourseSections + " cs " +
                " LEFT JOIN " + dbTableName_CRP + " crtp1 " +
                    " ON crtp1.PositionCode = cs.PrimaryTeacherClassroomPosition " +
                " LEFT JOIN " + dbTableName_CRP + " crtp2 " +
                    " ON crtp2.PositionCode = cs.AdditionalTeacherClassroomPosition1 " +
                " LEFT JOIN " + dbTableName_CRP + " crtp3 " +
                    " ON crtp3.PositionCode = cs.AdditionalTeacherClassroomPosition2 " +
                " LEFT JOIN " + dbTableName_CRP + " crtp4 " +
                    " ON crtp4.PositionCode = cs.AdditionalTeacherClassroomPosition3 " +
                " ORDER BY cs.TermCode ASC, cs.Period ASC, cs.Teacher ASC;");
    }

    // Building the course sections with their state-specific fields.
    private DataTable GetData_CourseSectionsExpanded()
    {
        // Declaring table for cross-referenced data
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // Section rows with every state-specific field the expanded report reads. SectionPrograms
        // and SectionProgramDescriptions are single-space placeholders; from 2021 on, a per-row
        // call to ralvobex_wi.LoadProgramsForOneCourseSection fills them.
        string dt_cdm_ia = "static_CourseDeliveryMethodCodes_IA";
        string dt_cdmn_ne = "static_CourseDeliveryModelCodes_NE";
        string dt_bs_wi = "BellSchedules";


        DataTable returnTable = DataAccess.RunSqlQuerywithDataTable(
            "SELECT cs.CourseNum, cs.SectionID, cs.BellScheduleId "
                    + ", bs.ScheduleName AS BellSchedule "
                    + ", cs.BilingualESL, cs.ClassroomType, dm.CourseDescription AS DeliveryMethod, dmod.CourseDescription AS DeliveryModel "
                    + ", cs.CareerEducationProgram, cs.DualEnrollCredit "
                    + ", (CASE WHEN cs.DualCredit = '2' THEN 'Y' WHEN cs.DualCredit = '1' THEN 'N' ELSE 'NA' END) AS DualCredit "
                    + ", ' ' AS SectionPrograms "
                    + ", ' ' AS SectionProgramDescriptions "
                    + ", CAST(cs.FteForSupplementalWeighting AS CHAR) AS FteForSupplementalWeighting "
                    + ", cs.InstructionMedium, cs.InstructionMethod, cs.InstructionalDeliveryMode "
                    + ", cs.InstructionLanguage , cs.InstructionMinutesPerTerm "
                    + ", (CASE WHEN cs.InstructionMinutesPerTermManualOverride = '1' THEN 'Y' ELSE '' END) "
                    + "   AS InstructionMinutesPerTermManualOverride "
                    + ", cs.InstitutionProviding, (CASE WHEN cs.IsDistanceEducation = true THEN 'Y' ELSE 'N' END) AS IsDistanceEducation "
                    + ", (CASE WHEN cs.IsMarkingIndicator = true THEN 'Y' ELSE 'N' END) AS IsMarkingIndicator "
                    + ", (CASE WHEN cs.IsVirtual = true THEN 'Y' ELSE 'N' END) AS IsVirtual "
                    + ", (CASE WHEN cs.IsFixedPeriod = true THEN 'Y' ELSE 'N' END) AS IsFixedPeriod "
                    + ", (CASE WHEN cs.IsProjectBased = true THEN 'Y' ELSE 'N' END) AS IsProjectBased "
                    + ", (CASE WHEN cs.IsVirtualOnlineEducation = true THEN 'Y' ELSE 'N' END) AS IsVirtualOnlineEducation "
                    + ", (CASE WHEN cs.IsHomeroom = true THEN 'Y' ELSE 'N' END) AS Homeroom "
                    + ", cs.Origination, cs.PartTimeOpenEnrollmentDistrict AS CourseOptionsDistrict, cs.ControllingDistrict, "
                    + "IF(cs.TermCode IS NULL, " + 0 + ", cs.TermCode) AS TermCode, IF(cs.Period IS NULL, "
                    + 255 + ", cs.Period) AS Period , cs.Teacher "
                + "FROM " + dbTableName_CourseSections + " cs "
                    + " LEFT JOIN " + dt_cdm_ia + " dm "
                        + "  ON dm.CourseCode = cs.DeliveryMethod "
                    + " LEFT JOIN " + dt_cdmn_ne + " dmod "
                        + "  ON dmod.CourseCode = cs.DeliveryModel "
                    + " LEFT JOIN " + dt_bs_wi + " bs "
                        + "  ON bs.ScheduleId = cs.BellScheduleId "
                + " ORDER BY cs.CourseNum, cs.SectionID;");

        // Load the program codes offered to each course section.
        if (school_year_as_of_fall >= 2021)
        {
            for (int i = 0; i < returnTable.Rows.Count; ++i)
            {
                string courseNumAsString = returnTable.Rows[i]["CourseNum"].ToString();
                string sectionIDAsString = returnTable.Rows[i]["SectionID"].ToString();
                // Same four-digit year code as the section export; for example, fall 2024 gives
                // "2425".
                string ccd = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
                MySqlConnection sqlConnection = new MySqlConnection(DataAccess.ConnectionString());
                string programCodesMem = "";
                string descriptionString = "";
                ralvobex_wi.LoadProgramsForOneCourseSection(courseNumAsString, sectionIDAsString, ccd, Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), sqlConnection, out programCodesMem, out descriptionString);
                if (programCodesMem != "")
                {
                    returnTable.Rows[i]["SectionPrograms"] = programCodesMem;
                }
                if (descriptionString != "")
                {
                    returnTable.Rows[i]["SectionProgramDescriptions"] = descriptionString;
                }
            }
            // AcceptChanges marks the edited rows as unchanged while keeping their new values.
            returnTable.AcceptChanges();
        }
        return returnTable;
    }


    // Building the course section teachers.
    private DataTable GetData_CourseTeachers()
    {
        // Returns section teacher slots, roles, classroom positions and teacher-of-record flags,
        // ordered by course and section. It chooses the position table by the first building's
        // state, as GetData_CourseSections does.
        string specsState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string dbTableName_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string dbTableName_CRP = "static_classroom_position_ralvobex_wi";
        if (specsState == "NE")
        {
            dbTableName_CRP = "static_classroomposition_ne";
        }

        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT cs.CourseNum, cs.SectionID, cs.Teacher, cs.AdditionalTeacher1, cs.AdditionalTeacher2, " +
            "cs.AdditionalTeacher3, cs.PrimaryTeacherRole, cs.AdditionalTeacherRole1, cs.AdditionalTeacherRole2, " +
            "cs.AdditionalTeacherRole3, crtp1.PositionDescription AS TeacherClassroomPosition1, crtp2.PositionDescription AS TeacherClassroomPosition2, " +
            "crtp3.PositionDescription AS TeacherClassroomPosition3, crtp4.PositionDescription AS TeacherClassroomPosition4, " +
            "cs.IsTeacherOfRecord_Primary, cs.IsTeacherOfRecord_AddTeach1, cs.IsTeacherOfRecord_AddTeach2, cs.IsTeacherOfRecord_AddTeach3 " +
            "FROM " + dbTableName_CourseSections + " cs " +
                " LEFT JOIN " + dbTableName_CRP + " crtp1 " +
                    " ON crtp1.PositionCode = cs.PrimaryTeacherClassroomPosition " +
                " LEFT JOIN " + dbTableName_CRP + " crtp2 " +
                    " ON crtp2.PositionCode = cs.AdditionalTeacherClassroomPosition1 " +
                " LEFT JOIN " + dbTableName_CRP + " crtp3 " +
                    " ON crtp3.PositionCode = cs.AdditionalTeacherClassroomPosition2 " +
                " LEFT JOIN " + dbTableName_CRP + " crtp4 " +
                    " ON crtp4.PositionCode = cs.AdditionalTeacherClassroomPosition3 " +
            " ORDER BY CourseNum, SectionID;");
    }
    /// <summary>
    /// Returns day-met flags per section and day number, read through
    /// ElsaVo.Courses.GrabOneCourseSectionDay when building the days column.
    /// </summary>
    private DataTable GetData_CourseSectionsDays()
    {
        //declaring the source of the current data
        string dbTableName_CourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT CourseNum, SectionID, DayNumber, IsDayMet FROM " + dbTableName_CourseSectionsDays + ";");
    }

    private DataTable GetData_CourseSectionsPeriods()
    {
        // The admin setting SchoolPeriods caps the periods listed, so eligibility rows beyond the
        // configured number of periods are excluded.
        int numSchoolPeriods = Convert.ToInt32(Common.LoadAdminSettings().Rows[0]["SchoolPeriods"].ToString());
        string dbTableName_CourseSectionsPeriods = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsPeriods");
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT CourseNum " +
            ", SectionID " +
            ", Period  " +
            ", IsEligible " +
            "FROM " + dbTableName_CourseSectionsPeriods + " " +
            "WHERE Period <= " + numSchoolPeriods.ToString() + " " +
            "ORDER BY Period ASC;");
    }

    /// <summary>
    /// Returns the term eligibility rows consumed by GetSectionPreScheduledTermPossibilities.
    /// </summary>
    private DataTable GetData_CourseSectionsTerms()
    {
        //declaring the source of the current data
        string dbTableName_CourseSectionsTerms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT CourseNum " +
            ", SectionID " +
            ", TermCode " +
            ", IsEligible " +
            "FROM " + dbTableName_CourseSectionsTerms + ";");
    }


    /// <summary>
    /// Returns the day cycle rows. The row count sets how many days the days column shows, and
    /// LineNumber is the day number.
    /// </summary>
    private DataTable GetData_SysInfo_DaysCycle()
    {
        string dbTableName_Days = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber " +
            ", DayLabels " +
            " FROM " + dbTableName_Days + ";");
    }

    /// <summary>
    /// Returns room numbers and names for the room column.
    /// </summary>
    private DataTable GetData_SysInfo_Rooms()
    {
        string dbTableName_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        return DataAccess.RunSqlQuerywithDataTable(
            "SELECT RoomNumber " +
            ", Room " +
            "FROM " + dbTableName_Rooms + ";");
    }

    // Loading the teachers with their state IDs.
    private DataTable GetData_SysInfo_Teachers()
    {
        // Teachers come from NorleTro.Student.LoadAdvisorsWithStateIDs for the current building.
        // Callers read TeacherNumber, Teacher, LastName, FirstName, WISEid and FileFolder from it.
        return NorleTro.Student.LoadAdvisorsWithStateIDs(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
    }
    #endregion

    #region Single Record from DataTable
    // A set of functions that allow us to take onboard data from the potentially large set of possible records
    // associated with a particular field.
    public DataRow Get_OneDaysCycle_ByNumber(
        short dayNumber,
        DataTable dt_sysInfo_daysCycle)
    {
        // Exactly one row with that LineNumber is the normal case. None or several call
        // PromptProgrammer and fall back to the row at position dayNumber - 1, which treats
        // LineNumber 1 as the first row.
        DataRow[] resultOfQuery =
                dt_sysInfo_daysCycle.Select("LineNumber = " + dayNumber.ToString());

        if (resultOfQuery.Count() == 1)
        {
            return resultOfQuery[0];
        }
        if (resultOfQuery.Count() == 0)
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find matching day " + dayNumber.ToString() + ".");
            return dt_sysInfo_daysCycle.Rows[dayNumber - 1];
        }
        SqlGenericFunctions.PromptProgrammer("Duplicate record in SysInfo_DaysCycle for day " + dayNumber.ToString() + ".");
        return dt_sysInfo_daysCycle.Rows[dayNumber - 1];
    }

    public DataRow Get_OneRoom_ByNumber(
        short roomNumber,
        DataTable dt_sysinfo_rooms)
    {
        // Rooms follow the same rule, but the fallback takes the row at position roomNumber
        // itself.
        DataRow[] resultOfQuery =
                dt_sysinfo_rooms.Select("RoomNumber = " + roomNumber.ToString());

        if (resultOfQuery.Count() == 1)
        {
            return resultOfQuery[0];
        }
        if (resultOfQuery.Count() == 0)
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find matching room " + roomNumber.ToString() + ".");
            return (dt_sysinfo_rooms.Rows[roomNumber]);
        }
        SqlGenericFunctions.PromptProgrammer("Duplicate record in SysInfo_Rooms for room " + roomNumber.ToString() + ".");
        return (dt_sysinfo_rooms.Rows[roomNumber]);
    }

    public DataRow Get_OneTeacher_ByNumber(
        short teacherNumber,
        DataTable dt_sysinfo_teachers)
    {
        // Teachers likewise fall back to the row at position teacherNumber when the number matches
        // zero rows or several.
        DataRow[] resultOfQuery =
                dt_sysinfo_teachers.Select("TeacherNumber = " + teacherNumber.ToString());

        if (resultOfQuery.Count() == 1)
        {
            return resultOfQuery[0];
        }
        if (resultOfQuery.Count() == 0)
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find matching teacher " + teacherNumber.ToString() + ".");
            return (dt_sysinfo_teachers.Rows[teacherNumber]);
        }
        SqlGenericFunctions.PromptProgrammer("Duplicate record in SysInfo_Teachers for teacher " + teacherNumber.ToString() + ".");
        return (dt_sysinfo_teachers.Rows[teacherNumber]);
    }

    // versions of the following that return multiple records since dealing with more complex tables
    private DataRow[] Get_OneStudentScheduleGrade_ByNumber(
        long stuRefNum,
        DataTable dt_scheduleGrades)
    {
        // Returns every schedule row of the student, possibly none; the caller counts them.
        DataRow[] resultOfQuery =
                dt_scheduleGrades.Select("StuRefNum = " + stuRefNum.ToString());
        return (resultOfQuery);
    }

    private DataRow[] Get_OneCourseOfCourseSections_ByNumber(
        short courseNumber,
        DataTable dt_courseSections)
    {
        // Returns all section rows of a course. An empty array means the course has no sections.
        DataRow[] resultOfQuery =
                dt_courseSections.Select("CourseNum = " + courseNumber.ToString());
        return (resultOfQuery);
    }

    private DataRow[] Get_OneCourseSectionOfCourseSectionsPeriods(
        short courseNumber,
        short sectionID,
        DataTable dt_courseSectionsPeriods)
    {
        // Returns the rows for one section of one course, in the Period order of the source table.
        DataRow[] resultOfQuery =
                dt_courseSectionsPeriods.Select("CourseNum = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString());
        return (resultOfQuery);
    }
    #endregion

    #region Report Generation Helpful Functions
    // Perform common tasks in each report generation.
    // Note that we pass in the associated data table as needed.
    private bool GetSectionPeriodAsString(
        short in_crsNum,
        short in_sectionID,
        short in_sectionPeriod,
        out string out_sectStr,
        DataTable dt_courseSections)
    {
        // Returns "?" and false when the section is not in use, and "-" and true for period 255.
        // Periods of 9 or less give their number and true; any other value gives "-" and false.
        // Callers write an empty cell on false, so only "-" for 255 and single digits ever reach a
        // report.
        bool success = false;

        if (!ElsaVo.Courses.SectionInUse(in_crsNum, in_sectionID, dt_courseSections))
        {
            out_sectStr = "?";
            success = false;
        }
        else if (in_sectionPeriod == 255)
        {
            out_sectStr = "-";
            success = true;
        }
        else if (in_sectionPeriod <= 9)
        {
            out_sectStr = Convert.ToString(in_sectionPeriod);
            success = true;
        }
        else
        {
            out_sectStr = "-";
            success = false;
        }

        return success;
    }

    protected string GetReqElecString
    (string RequiredStatus)
    {
        string get_req_elec_string = "";
        // Only the exact strings "R" and "E" are recognized. A lowercase, padded or empty status
        // gives an empty label.
        switch (RequiredStatus)
        {
            case "R":
                get_req_elec_string = "Req";
                break;
            case "E":
                get_req_elec_string = "Elec";
                break;
            default:
                get_req_elec_string = "";
                break;
        }
        return get_req_elec_string;
    }
    #endregion // Helpful Functions
}
