/*
 * Builds a per-student class schedule report for the current building, shown as a period grid in a
 * repeater or exported as a CSV with one row per grid block. Page_Load reads the building number
 * and term-sort preference on every request, and the selection handlers fill a student list, a
 * course list or a grade range, depending on the R, G or C mode in rbl_select. btn_report_Click
 * and search both turn the chosen term, mode and sort order into SQL filters and query enrolments.
 * Each then lays every student's courses into blocks of one row per period, opening another block
 * when a period already holds a course. search also pivots those blocks into wide rows for export,
 * and periodsInADay is set only by the two button handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;
using System.Web.Security;
using TelmeLio;
using PrireTia;
using GalmeNia;
using NorleTro;

public partial class report_schedule_table : System.Web.UI.Page
{
    /// <summary>
    /// Parsed from the license number of the current building on every load and used in both report
    /// queries to keep only students whose DbBuildingNumber matches. Convert.ToInt16 throws if that
    /// number is not an integer within the short range.
    /// </summary>
    short current_building_number;
    /// <summary>
    /// Term-sort preference, read from the admin-info table on every load. Values 0 and 2 select
    /// the rbl_sem_selected list and any other value selects rbl_tri_selected; an empty table gives
    /// 0.
    /// </summary>
    int sortSemTriQtrChoice;
    /// <summary>
    /// Highest period number, so grids carry slots 0 through this value: 7 gives 8 slots. It is
    /// assigned only inside btn_export_Click and btn_report_Click, so it holds 0 during every other
    /// request.
    /// </summary>
    int periodsInADay;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button makes it do a full postback even inside an update panel,
        // so its response can carry the exported file instead of a partial page update.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        SchoolSpecs current_specs = Lic_Specs.CurrentBuildingSpecs();
        string lic_num = current_specs.lic_Number;
        current_building_number = Convert.ToInt16(lic_num);
        // Read on every request, postbacks included, because both button handlers and
        // PeriodHeaders choose the term list from this value.
        sortSemTriQtrChoice = GetSemTriSortPreference();

        if (!Page.IsPostBack)
        {
            // When the user is logged into a district, only the in-district panel is shown and the
            // rest of the first-load setup is skipped. Otherwise the form is set up below.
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

            CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.FilterBy.Student_ID);

            // Only one of the two term lists is shown. The same 0-or-2 test reappears wherever the
            // selected term is read, so the list that is consulted is always the visible one.
            if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)
            {
                rbl_sem_selected.Visible = true;
                rbl_tri_selected.Visible = false;
            }
            else
            {
                rbl_sem_selected.Visible = false;
                rbl_tri_selected.Visible = true;
            }

            // Starts in grade mode. LoadSelect then shows the grade panel and fills the grade
            // drop-downs.
            rbl_select.SelectedValue = "G";
            wc_students.Text = "";
            LoadSelect();
            LoadGrades();
        }
    }
    
    /// <summary>
    /// Binds both grade drop-downs to one grade table and preselects its first and last entries, so
    /// the default range covers every grade returned. The GradeNumber values are later read by the
    /// grade filter either as plain integers or, when they contain K, as K with a digit at index 1.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_gradelist = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_gradelist;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_gradelist;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    /// <summary>
    /// Builds the pivoted table through search and hands it to the shared export routine through
    /// session values. periodsInADay must be set before search runs, because search sizes its
    /// columns and blocks from it.
    /// </summary>
    protected void btn_export_Click(object sender, System.EventArgs e)
    {
        DataTable dt_report = new DataTable();
        periodsInADay = ScheduleUtils.GetPeriodsPerDay();
        search(out dt_report);
        
        // The file name, comma delimiter, a header row count of 0 and the table are all stored
        // before Common.ExportFile_To_Text is called.
        Session["ExportFileName"] = "Student_Schedules.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_report;
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Reads SortScheduleByPreference from the year-and-building admin table. Only the first row
    /// counts, an empty table gives 0, and a non-numeric value makes Convert.ToInt32 throw.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int semGrading = 0;
        string tablename_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dt_semToris = DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + tablename_adminInfo);

        if (dt_semToris.Rows.Count > 0)
        {
            semGrading = Convert.ToInt32(dt_semToris.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return semGrading;
    }

    /// <summary>
    /// Builds the export table. It applies the same filters as btn_report_Click and runs a query
    /// that also returns teacher and room. It then fills a per-student grid of period slots and
    /// pivots it, so dt_report ends with one row per grid block and Class, Teacher and Room columns
    /// for each period.
    /// </summary>
    protected void search(out DataTable dt_report)
    {
        dt_report = new DataTable();

        // Table names are resolved for the current year, some also keyed by building. The term and
        // kindergarten-group tables are used under fixed names.
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablename_semesters = "Static_Terms";
        string tablename_kindergartengroups = "static_kindergartengroups";

        string whereClause = string.Empty;
        string orderBy = string.Empty;

        ScheduleUtils.GetDaysInWeek();
        int ds_periods = periodsInADay;
        DateTime currentDate = DateTime.Now.Date;
        // Today's date as yyyy-MM-dd, compared as text with FromDate and ToDate when finding
        // students enrolled in the selected courses.
        string selectDate = currentDate.ToString("yyyy-MM-dd");

        // Output layout: Student Name, Student #, then three columns for each period from 0
        // through ds_periods. With ds_periods 7 that is 8 periods and 2 + 24 = 26 columns, named
        // like Per.3 Class.
        DataTable dt_headers = new DataTable();
        DataColumn dc_header = new DataColumn();
        dc_header.DataType = Type.GetType("System.String");
        dc_header.DefaultValue = 0;
        dc_header.ColumnName = "Student Name";
        dt_headers.Columns.Add(dc_header);

        dc_header = new DataColumn();
        dc_header.DataType = Type.GetType("System.String");
        dc_header.DefaultValue = null;
        dc_header.ColumnName = "Student #";
        dt_headers.Columns.Add(dc_header);

        for (int i = 0; i < ds_periods + 1; i++)
        {
            dc_header = new DataColumn();
            dc_header.DataType = Type.GetType("System.String");
            dc_header.DefaultValue = null;
            dc_header.ColumnName = "Per." + i.ToString() + " Class";
            dt_headers.Columns.Add(dc_header);

            DataColumn dc_header1 = new DataColumn();
            dc_header1.DataType = Type.GetType("System.String");
            dc_header1.DefaultValue = null;
            dc_header1.ColumnName = "Per." + i.ToString() + " Teacher";
            dt_headers.Columns.Add(dc_header1);

            DataColumn dc_header2 = new DataColumn();
            dc_header2.DataType = Type.GetType("System.String");
            dc_header2.DefaultValue = null;
            dc_header2.ColumnName = "Per." + i.ToString() + " Room";
            dt_headers.Columns.Add(dc_header2);
        }

        int sortByField;

        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)
        {
            sortByField = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else
        {
            sortByField = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }

        // Values 4 to 7 each accept three IsPart flags, and 8 to 10 accept four flags each. These
        // match the Quarter 1-4 and Trimester 1-3 captions that PeriodHeaders prints for the same
        // values. A value outside 4 to 10 leaves whereClause empty.
        switch (sortByField)
        {
            case 4:
                whereClause = "st.IsPart1 OR st.IsPart2 OR st.IsPart3";
                break;
            case 5:
                whereClause = "st.IsPart4 OR st.IsPart5 OR st.IsPart6";
                break;
            case 6:
                whereClause = "st.IsPart7 OR st.IsPart8 OR st.IsPart9";
                break;
            case 7:
                whereClause = "st.IsPart10 OR st.IsPart11 OR st.IsPart12";
                break;
            case 8:
                whereClause = "st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4";
                break;
            case 9:
                whereClause = "st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8";
                break;
            case 10:
                whereClause = "st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12";
                break;
        }

        string tempID = "";
        string values = "";

        // Student IDs from the list box pass through ToSqlInteger and are joined by commas: items
        // 15 and 203 give "15,203". The trailing comma is removed only when the list has items.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                tempID = lbox_student_sub.Items[i].Value;
                values += ToSqlInteger(tempID) + ",";
            }

            values = values.Remove(values.Length - 1, 1);
        }

        // courses
        string courses = "";

        // Course values look like CourseNumXSectionID, as produced by LoadCourses, and are joined
        // with ", ". The later split on ',' leaves a leading space on each piece, which
        // ToSqlInteger trims.
        if (lbox_selected_courses.Items.Count > 0)
        {
            for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
            {
                string selectedItem = lbox_selected_courses.Items[i].Value;
                courses += selectedItem + ", ";
            }

            courses = courses.Substring(0, courses.Length - 2); // remove last comma and space
        }

        // Grades
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string selvalue = rbl_select.SelectedValue;
        string sSelect = "";

        // Mode R filters by the chosen student IDs, G by grade range, and C by students enrolled
        // today in the chosen sections. Each branch yields an AND fragment that is appended to the
        // main WHERE clause.
        switch (selvalue)
        {
            case ("R"):
                {
                    sSelect = "AND s.StudentID IN (" + values + ") ";

                    break;
                }
            case ("G"):
                {
                    // A grade value containing K is read as K plus the digit at index 1, which is
                    // used as the KindergartenGroup. From K1 to K0 gives temp_from 1 and temp_to
                    // 0, so the first branch takes group 0 together with groups 1 through 6. Any
                    // other K-to-K pair uses a plain BETWEEN.
                    if (grade_from.Contains("K") && grade_to.Contains("K"))
                    {
                        string temp_from = ToSqlInteger(grade_from.Substring(1, 1));
                        string temp_to = ToSqlInteger(grade_to.Substring(1, 1));

                        if (temp_from != "0" && temp_to == "0")
                        {
                            sSelect = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + temp_from + " AND 6) AND s.Grade = 0 ";

                            break;
                        }
                        else
                        {
                            sSelect = "AND s.KindergartenGroup BETWEEN " + temp_from + " AND " + temp_to + " AND s.Grade = 0 ";

                            break;
                        }
                    }
                    else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                    {
                        string temp_from = ToSqlInteger(grade_from.Substring(1, 1));

                        if (temp_from != "0")
                        {
                            sSelect = "AND (((s.KindergartenGroup BETWEEN " + temp_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";

                            break;
                        }
                        else
                        {
                            sSelect = "AND ((s.KindergartenGroup = " + temp_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";

                            break;
                        }
                    }
                    else
                    {
                        // Both ends numeric, such as 3 and 8, give Grade BETWEEN 3 AND 8. An end
                        // that ToSqlInteger cannot parse throws.
                        sSelect = "AND s.Grade BETWEEN " + ToSqlInteger(grade_from) + " AND " + ToSqlInteger(grade_to) + " ";

                        break;
                    }
                }
            case ("C"):
                {
                    // Each piece is split at its first X: " 12X3" gives course 12 and section 3.
                    // The pairs are ORed together and the trailing " OR " is cut off afterwards. A
                    // piece without an X makes Substring throw.
                    string[] selectedCourses = courses.Split(',');
                    string sqlFilter = "";

                    for (int i = 0; i < selectedCourses.Length; i++)
                    {
                        string selectedCourse = selectedCourses[i];
                        int courseSectionSeperatorLoc = selectedCourse.IndexOf('X');
                        string courseNum = ToSqlInteger(selectedCourse.Substring(0, courseSectionSeperatorLoc));
                        string sectionID = ToSqlInteger(selectedCourse.Substring(courseSectionSeperatorLoc + 1, (selectedCourse.Length - (courseSectionSeperatorLoc + 1))));
                        sqlFilter += "(sg.Courses = " + courseNum + " AND sg.Sections = " + sectionID + ") OR ";
                    }

                    sqlFilter = sqlFilter.Substring(0, sqlFilter.Length - 4); // get rid of trailing OR

                    string studentIds = string.Empty;

                    // Finds students currently enrolled in any chosen section: FromDate on or
                    // before today or empty, and ToDate after today or empty. A student enrolled
                    // in several chosen sections comes back once for each, which repeats the ID
                    // inside the IN list.
                    DataTable dt_studentIds = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                                    ", s.StudentID " +
                                                                                    ", s.LastName " +
                                                                                    ", s.FirstName " +
                                                                                    "FROM " + tablename_students + " s " +
                                                                                    "JOIN " + tablename_schedulegrades + " sg ON sg.StuRefNum = s.StuRefNum " +
                                                                                    "WHERE s.IsMember = 1 AND (" + sqlFilter + ") " +
                                                                                    "AND (sg.FromDate <= '" + selectDate + "' OR sg.FromDate is NULL) AND (sg.ToDate > '" + selectDate + "' OR sg.ToDate is NULL) "
                                                                                    );

                    foreach (DataRow dr in dt_studentIds.Rows)
                    {
                        tempID = dr["StudentID"].ToString();
                        studentIds += tempID + ",";
                    }

                    studentIds = studentIds.Remove(studentIds.Length - 1, 1);

                    sSelect = "AND s.StudentID IN (" + studentIds + ") ";

                    break;
                }
        }

        // Sort 1 orders by name and sort 2 by grade first. Period and TermCode come last, so rows
        // arrive grouped by student name in period order. The grid loop below starts a new block
        // whenever the ID differs from the previous row's.
        switch (rbl_sort_order.SelectedValue)
        {
            case "1":
                orderBy = "LastName, FirstName, MiddleName, Period, TermCode";
                break;
            case "2":
                orderBy = "Grade, LastName, FirstName, MiddleName, Period, TermCode";
                break;
        }

        // Course names get a ** suffix when the enrolment has a FromDate or a ToDate. Only rows
        // with both dates empty show the bare name.
        string selectCourseName = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";

        // IFNULL on MiddleName keeps CONCAT from returning NULL for students without one. Grade 0
        // students take their grade value and description from the kindergarten group table. The
        // filters keep member students of this building with non-empty names, in sections between
        // 0 and 99 exclusive, with a non-zero term, a period that is not 255 and not negative, and
        // a term whose flags satisfy whereClause.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName " +
                                                            ", s.FirstName " +
                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                                            ", s.StudentID AS ID " +
                                                            ", t.Teacher " +
                                                            ", r.Room " +
                                                            ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS Grade " +
                                                            ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS StudentGradeName " +
                                                            selectCourseName +
                                                            ", cs.Period " +
                                                            ", cs.TermCode " +
                                                            "FROM " + tablename_schedulegrades + " sg " +
                                                            "JOIN " + tablename_students + " s ON sg.StuRefNum = s.StuRefNum " +
                                                            "LEFT JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                            "LEFT JOIN " + tablename_teachers + " t ON cs.Teacher = t.TeacherNumber " +
                                                            "LEFT JOIN " + tablename_rooms + " r ON cs.Room = r.RoomNumber " +
                                                            "JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum " +
                                                            "JOIN " + tablename_semesters + " st ON cs.TermCode = st.TermCode " +
                                                            "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                                            "WHERE s.FirstName <> '' " +
                                                            "AND s.LastName <> '' " +
                                                            "AND s.DbBuildingNumber = " + current_building_number.ToString() + " " +
                                                            "AND s.IsMember = 1 " +
                                                            "AND (sg.Sections > 0 AND sg.Sections < 99) " +
                                                            "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND Period >= 0 " +
                                                            "AND (" + whereClause + ") " +
                                                            sSelect +
                                                            "ORDER BY " + orderBy + ";"
                                                            );

        // Filters on CourseNum -1 and serves as the grid template, whose column types and widths
        // come from the CASTs. The loop below adds its rows. Display is read back as a number,
        // with 0 meaning an empty slot.
        DataTable dt_report_temp = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseName " +
                                                                        ", CAST(SPACE(40) AS CHAR(80)) AS Student " +
                                                                        ", CAST(SPACE(40) AS CHAR(70)) AS StudentNumber " +
                                                                        ", CAST(SPACE(40) AS CHAR(20)) AS Room " +
                                                                        ", CAST(SPACE(40) AS CHAR(80)) AS Teacher " +
                                                                        ", CAST(0 AS SIGNED) AS RowNum " +
                                                                        ", CAST(0 AS SIGNED) AS Period " +
                                                                        ", CAST(0 AS SIGNED) AS Grade " +
                                                                        ", false AS Display " +
                                                                        " FROM " + tablename_courses + " c " +
                                                                        " WHERE c.CourseNum = -1;"
                                                                        );

        // sid holds the previous row's student ID. Starting it at "0" makes the first row open a
        // new block.
        string sid = "0";
        string studentname = "";
        int nextrow = 0;
        int nexttime = 0;
        int id = 0;
        string teacher = "";
        string room = "";
        string course = "";
        string studentid = "";

        // Each enrolment goes into the first empty slot for its period among the student's blocks.
        // A block is ds_periods + 1 rows, one per period, all sharing one RowNum.
        foreach (DataRow dr in dt.Rows)
        {
            studentname = dr["FullName"].ToString();
            nexttime = Convert.ToInt16(dr["Period"].ToString());
            id = Convert.ToInt16(dr["Grade"].ToString());
            teacher = dr["Teacher"].ToString();
            room = dr["Room"].ToString();
            course = dr["CourseName"].ToString();
            studentid = dr["ID"].ToString();  // this ID is the student ID

            // A new student gets block RowNum 1 with every slot empty.
            if (!sid.Equals(studentid))
            {
                nextrow = 1;
                for (int i = 0; i <= ds_periods; i++)
                {
                    DataRow drow = dt_report_temp.NewRow();
                    drow["Student"] = studentname;
                    drow["StudentNumber"] = studentid;
                    drow["Teacher"] = "";
                    drow["CourseName"] = "";
                    drow["Room"] = "";
                    drow["RowNum"] = nextrow;
                    drow["Period"] = i;
                    drow["Grade"] = id;
                    drow["Display"] = false;
                    dt_report_temp.Rows.Add(drow);
                }
            }

            sid = studentid;

            // Filtering the default view narrows it to this student's rows for the enrolment's
            // period. Sorting by RowNum makes the earliest block with a free slot win. Edits made
            // through the view write to the underlying rows.
            DataView dv = dt_report_temp.DefaultView;
            dv.RowFilter = "StudentNumber=" + studentid + " AND Period=" + nexttime.ToString();
            dv.Sort = "Student, RowNum";

            int count = dv.Count;
            int current = 0;
            bool inserted = false;

            if (count > 0)
            {
                while ((current < count) && (!inserted))
                {
                    // A non-zero Display means the slot is taken, so the next block is tried.
                    if (Convert.ToInt16(dv[current]["Display"].ToString()) != 0)
                    {
                        current++;
                    }
                    else
                    {
                        dv[current]["Display"] = true;
                        dv[current]["CourseName"] = dr["CourseName"];
                        dv[current]["StudentNumber"] = dr["ID"];  // this ID is the student ID
                        dv[current]["Room"] = dr["Room"];
                        dv[current]["Teacher"] = dr["Teacher"];

                        inserted = true;
                    }
                }
            }

            // When no free slot for this period was found, a further block is added with only this
            // period filled. Two courses in period 3 therefore give RowNum 1 and RowNum 2, each
            // holding one of them.
            if (!inserted)
            {
                nextrow++;
                for (int i = 0; i <= ds_periods; i++)
                {
                    DataRow drow = dt_report_temp.NewRow();
                    drow["Student"] = studentname;
                    drow["RowNum"] = nextrow;
                    drow["Period"] = i;
                    drow["Grade"] = id;

                    if (i == nexttime)
                    {
                        drow["Display"] = true;
                        drow["CourseName"] = dr["CourseName"];
                    }
                    else
                    {
                        drow["Display"] = false;
                        drow["CourseName"] = "";
                    }

                    dt_report_temp.Rows.Add(drow);
                }
            }
        }

        // Grade sorting puts Grade ahead of the name; both orders keep a student's blocks and
        // periods in sequence for readers of the default view.
        if (rbl_sort_order.SelectedValue == "1")
        {
            dt_report_temp.DefaultView.Sort = "Student, RowNum, Period";
        }
        else
        {
            dt_report_temp.DefaultView.Sort = "Grade, Student, RowNum, Period";
        }

        dt_report_temp.DefaultView.RowFilter = "";

        int currentperiod = 0;
        DataRow newrow = dt_headers.NewRow();
        string curname = "";
        dt_report = dt_report_temp;

        // Pivots the grid. Rows keeps insertion order, and each block was added as ds_periods + 1
        // consecutive rows from period 0 up, so every run of that length becomes one output row.
        // With ds_periods 3, rows 0 to 3 fill one newrow; at row 4 currentperiod reaches 4, so the
        // finished row is added and a new one is started.
        for (int i = 0; i < dt_report.Rows.Count; i++)
        {
            if (currentperiod > ds_periods)
            {
                currentperiod = 0;
                dt_headers.Rows.Add(newrow);
            }

            if (currentperiod < 1)
            {
                newrow = dt_headers.NewRow();
            }

            curname = dt_report_temp.Rows[i]["Student"].ToString();
            studentid = dt_report_temp.Rows[i]["StudentNumber"].ToString();
            string cdisplay = dt_report.Rows[i]["Display"].ToString();
            teacher = dt_report.Rows[i]["Teacher"].ToString();
            room = dt_report.Rows[i]["Room"].ToString();
            course = dt_report.Rows[i]["CourseName"].ToString();

            // Only filled slots write cells; empty periods keep the column default. The name and
            // number are written from any filled slot of the block.
            if (cdisplay != "0")
            {
                newrow["Student Name"] = curname;
                newrow["Student #"] = studentid;
                newrow["Per." + currentperiod.ToString() + " Class"] = course;
                newrow["Per." + currentperiod.ToString() + " Teacher"] = teacher;
                newrow["Per." + currentperiod.ToString() + " Room"] = room;
            }

            ++currentperiod;
        }

        // The loop adds a row only when the next block begins, so the final block is added here.
        // An empty grid adds nothing.
        if (dt_report.Rows.Count > 0)
        {
            dt_headers.Rows.Add(newrow);
        }

        // The caller receives the pivoted table, not the grid.
        dt_report = dt_headers;
    }

    /// <summary>
    /// Runs the same term, selection and sort logic as search, then binds the grid itself to
    /// rpt_schedule instead of pivoting it. The query drops teacher and room, the grid keys on a
    /// text StudentID, and an empty course match stops with an alert.
    /// </summary>
    protected void btn_report_Click(object sender, System.EventArgs e)
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablename_semesters = "Static_Terms";
        string tablename_kindergartengroups = "static_kindergartengroups";

        string whereClause = string.Empty;
        string orderBy = string.Empty;

        DateTime currentDate = DateTime.Now.Date;
        string selectDate = currentDate.ToString("yyyy-MM-dd");

        ScheduleUtils.GetDaysInWeek();
        // Stored in the field because PeriodHeaders and TrimString read periodsInADay, and this
        // handler is one of only two places that set it.
        periodsInADay = ScheduleUtils.GetPeriodsPerDay();
        int ds_periods = periodsInADay;

        int sortByField;

        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)
        {
            sortByField = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else
        {
            sortByField = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }

        switch (sortByField)
        {
            case 4:
                whereClause = "st.IsPart1 OR st.IsPart2 OR st.IsPart3";
                break;
            case 5:
                whereClause = "st.IsPart4 OR st.IsPart5 OR st.IsPart6";
                break;
            case 6:
                whereClause = "st.IsPart7 OR st.IsPart8 OR st.IsPart9";
                break;
            case 7:
                whereClause = "st.IsPart10 OR st.IsPart11 OR st.IsPart12";
                break;
            case 8:
                whereClause = "st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4";
                break;
            case 9:
                whereClause = "st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8";
                break;
            case 10:
                whereClause = "st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12";
                break;
        }

        string tempID = "";
        string values = "";

        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                tempID = lbox_student_sub.Items[i].Value;
                values += ToSqlInteger(tempID) + ",";
            }

            values = values.Remove(values.Length - 1, 1);
        }

        // courses
        string courses = "";

        if (lbox_selected_courses.Items.Count > 0)
        {
            for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
            {
                string selectedItem = lbox_selected_courses.Items[i].Value;
                courses += selectedItem + ", ";
            }

            courses = courses.Substring(0, courses.Length - 2); // remove last comma and space
        }

        // Grades
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string selvalue = rbl_select.SelectedValue;
        string sSelect = "";

        switch (selvalue)
        {
            case ("R"):
                {
                    sSelect = "AND s.StudentID IN (" + values + ") ";

                    break;
                }
            case ("G"):
                {
                    if (grade_from.Contains("K") && grade_to.Contains("K"))
                    {
                        string temp_from = ToSqlInteger(grade_from.Substring(1, 1));
                        string temp_to = ToSqlInteger(grade_to.Substring(1, 1));

                        if (temp_from != "0" && temp_to == "0")
                        {
                            sSelect = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + temp_from + " AND 6) AND s.Grade = 0 ";

                            break;
                        }
                        else
                        {
                            sSelect = "AND s.KindergartenGroup BETWEEN " + temp_from + " AND " + temp_to + " AND s.Grade = 0 ";

                            break;
                        }
                    }
                    else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                    {
                        string temp_from = ToSqlInteger(grade_from.Substring(1, 1));

                        if (temp_from != "0")
                        {
                            sSelect = "AND (((s.KindergartenGroup BETWEEN " + temp_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";

                            break;
                        }
                        else
                        {
                            sSelect = "AND ((s.KindergartenGroup = " + temp_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";

                            break;
                        }
                    }
                    else
                    {
                        sSelect = "AND s.Grade BETWEEN " + ToSqlInteger(grade_from) + " AND " + ToSqlInteger(grade_to) + " ";

                        break;
                    }
                }
            case ("C"):
                {
                    string[] selectedCourses = courses.Split(',');
                    string sqlFilter = "";

                    for (int i = 0; i < selectedCourses.Length; i++)
                    {
                        string selectedCourse = selectedCourses[i];
                        int courseSectionSeperatorLoc = selectedCourse.IndexOf('X');
                        string courseNum = ToSqlInteger(selectedCourse.Substring(0, courseSectionSeperatorLoc));
                        string sectionID = ToSqlInteger(selectedCourse.Substring(courseSectionSeperatorLoc + 1, (selectedCourse.Length - (courseSectionSeperatorLoc + 1))));
                        sqlFilter += "(sg.Courses = " + courseNum + " AND sg.Sections = " + sectionID + ") OR ";
                    }

                    sqlFilter = sqlFilter.Substring(0, sqlFilter.Length - 4); // get rid of trailing OR

                    string studentIds = string.Empty;

                    DataTable dt_studentIds = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                                                    ", s.StudentID " +
                                                                                    ", s.LastName " +
                                                                                    ", s.FirstName " +
                                                                                    "FROM " + tablename_students + " s " +
                                                                                    "JOIN " + tablename_schedulegrades + " sg ON sg.StuRefNum = s.StuRefNum " +
                                                                                    "WHERE s.IsMember = 1 AND (" + sqlFilter + ") " +
                                                                                    "AND (sg.FromDate <= '" + selectDate + "' OR sg.FromDate is NULL) AND (sg.ToDate > '" + selectDate + "' OR sg.ToDate is NULL) "
                                                                                    );

                    // An empty result stops here with a browser alert, before any IN list is
                    // built.
                    if (dt_studentIds.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt_studentIds.Rows)
                        {
                            tempID = dr["StudentID"].ToString();
                            studentIds += tempID + ",";
                        }

                        studentIds = studentIds.Remove(studentIds.Length - 1, 1);

                        sSelect = "AND s.StudentID IN (" + studentIds + ") ";

                        break;
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoStudents", "<script language='javascript'>alert('No students enrolled in the selected course(s).'); </script>", false);
                        return;
                    }
                }
        }

        switch (rbl_sort_order.SelectedValue)
        {
            case "1":
                orderBy = "LastName, FirstName, MiddleName, Period, TermCode";
                break;
            case "2":
                orderBy = "Grade, LastName, FirstName, MiddleName, Period, TermCode";
                break;
        }

        // Here the ** suffix marks enrolments outside today's range. The bare name appears when
        // FromDate is on or before today and ToDate is on or after today, and either end may be
        // empty.
        string selectCourseName = ", CASE WHEN ((sg.FromDate <= '" + selectDate + "' OR sg.FromDate is NULL) AND (sg.ToDate >= '" + selectDate + "' OR sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";

        // Same filters as the export query, but without the teacher and room joins. StudentID is
        // returned under its own name.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName " +
                                                            ", s.FirstName " +
                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                                                            ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS Grade " +
                                                            ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS StudentGradeName " +
                                                            selectCourseName +
                                                            ", s.StudentID " +
                                                            ", cs.Period " +
                                                            ", cs.TermCode " +
                                                            "FROM " + tablename_schedulegrades + " sg " +
                                                            "JOIN " + tablename_students + " s ON sg.StuRefNum = s.StuRefNum " +
                                                            "LEFT JOIN " + tablename_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                                            "JOIN " + tablename_courses + " c ON cs.CourseNum = c.CourseNum " +
                                                            "JOIN " + tablename_semesters + " st ON cs.TermCode = st.TermCode " +
                                                            "LEFT JOIN " + tablename_kindergartengroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                                                            "WHERE s.FirstName <> '' " +
                                                            "AND s.LastName <> '' " +
                                                            "AND s.DbBuildingNumber = " + current_building_number.ToString() + " " +
                                                            "AND s.IsMember = 1 " +
                                                            "AND (sg.Sections > 0 AND sg.Sections < 99) " +
                                                            "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND Period >= 0 " +
                                                            "AND (" + whereClause + ") " +
                                                            sSelect +
                                                            "ORDER BY " + orderBy + ";"
                                                            );

        // Grid template for this handler. StudentID is text here, so the row filter below quotes
        // it.
        DataTable dt_report_temp = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseName " +
                                                                        ", CAST(SPACE(40) AS CHAR(40)) AS Student " +
                                                                        ", CAST(SPACE(40) AS CHAR(60)) AS StudentID " +
                                                                        ", CAST(0 AS SIGNED) AS RowNum " +
                                                                        ", CAST(0 AS SIGNED) AS Period " +
                                                                        ", CAST(0 AS SIGNED) AS Grade " +
                                                                        ", false AS Display " +
                                                                        "FROM " + tablename_courses + " c " +
                                                                        "WHERE c.CourseNum = -1;"
                                                                        );

        string sid = "0";
        string studentname = "";
        string studentid = "";
        int nextrow = 0;
        int nexttime = 0;
        int id = 0;

        foreach (DataRow dr in dt.Rows)
        {
            studentname = dr["FullName"].ToString();
            nexttime = Convert.ToInt16(dr["Period"].ToString());
            id = Convert.ToInt16(dr["Grade"].ToString());
            studentid = dr["StudentID"].ToString();

            if (!sid.Equals(studentid))
            {
                nextrow = 1;
                for (int i = 0; i <= ds_periods; i++)
                {
                    DataRow drow = dt_report_temp.NewRow();
                    drow["Student"] = studentname;
                    drow["StudentID"] = studentid;
                    drow["CourseName"] = "";
                    drow["RowNum"] = nextrow;
                    drow["Period"] = i;
                    drow["Grade"] = id;
                    drow["Display"] = false;
                    dt_report_temp.Rows.Add(drow);
                }
            }

            sid = studentid;

            DataView dv = dt_report_temp.DefaultView;
            // Extra blocks also store StudentID, so this filter finds every block of the student.
            // With ds_periods 3, math in period 1 fills RowNum 1, and art in period 1 finds that
            // slot taken and adds RowNum 2. Gym in period 3 then finds both blocks' period 3 slots
            // empty and fills the one in RowNum 1 because of the sort.
            dv.RowFilter = "StudentID='" + studentid + "' AND Period=" + nexttime.ToString();
            dv.Sort = "StudentID, RowNum";

            int count = dv.Count;
            int current = 0;
            bool inserted = false;

            if (count > 0)
            {
                while ((current < count) && (!inserted))
                {
                    if (Convert.ToInt16(dv[current]["Display"].ToString()) != 0)
                    {
                        current++;
                    }
                    else
                    {
                        dv[current]["Display"] = true;
                        dv[current]["CourseName"] = dr["CourseName"];

                        inserted = true;
                    }
                }
            }

            if (!inserted)
            {
                nextrow++;
                for (int i = 0; i <= ds_periods; i++)
                {
                    DataRow drow = dt_report_temp.NewRow();
                    drow["Student"] = studentname;
                    drow["StudentID"] = studentid;
                    drow["RowNum"] = nextrow;
                    drow["Period"] = i;
                    drow["Grade"] = id;

                    if (i == nexttime)
                    {
                        drow["Display"] = true;
                        drow["CourseName"] = dr["CourseName"];
                    }
                    else
                    {
                        drow["Display"] = false;
                        drow["CourseName"] = "";
                    }

                    dt_report_temp.Rows.Add(drow);
                }
            }
        }

        if (rbl_sort_order.SelectedValue == "1")
        {
            dt_report_temp.DefaultView.Sort = "Student, RowNum, Period";
        }
        else
        {
            dt_report_temp.DefaultView.Sort = "Grade, Student, RowNum, Period";
        }

        // Clearing the filter matters because binding a DataTable goes through its DefaultView.
        // Left in place, the last filter would limit the repeater to one student and period; the
        // sort above sets the display order.
        dt_report_temp.DefaultView.RowFilter = "";

        rpt_schedule.DataSource = dt_report_temp;
        rpt_schedule.DataBind();

        // Print is enabled only when the grid has rows.
        if (dt_report_temp.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // Explicit updates push the new report and the print button state to the browser during
        // the partial postback.
        update_panel_overall.Update();
        update_panel_report.Update();
    }

    /// <summary>
    /// Parses the trimmed text as a 64-bit integer and writes it back in invariant form before it
    /// is concatenated into SQL, so " 042 " becomes "42". Non-numeric or out-of-range text throws,
    /// which ends the request before the query is built.
    /// </summary>
    private static string ToSqlInteger(string value)
    {
        return long.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns the item's text, or a single space when disp converts to 0, so empty grid slots
    /// render blank. A disp that does not convert to a short throws.
    /// </summary>
    protected string TrimString(object disp, object itm)
    {
        string sTrim = itm.ToString();
        int reduction = 1;

        int fcount = (periodsInADay - reduction) + 2;
        int per = 110 / fcount;

        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            sTrim = " ";
        }

        return sTrim;
    }

    /// <summary>
    /// Returns n unchanged. StudentHeader passes the student name through it.
    /// </summary>
    protected string TrimStringAlt(string n)
    {
        string sTrim = n;
        int reduction = 1;

        int fcount = (periodsInADay - reduction) + 2;
        int per = 110 / fcount;

        return sTrim;
    }

    /// <summary>
    /// Same rule as TrimString: the item's text when disp is non-zero, or a single space when it is
    /// 0.
    /// </summary>
    protected string ShowHideString(object disp, object itm)
    {
        string sDisp = itm.ToString();

        if (Convert.ToInt16(disp.ToString()) == 0)
        {
            sDisp = " ";
        }

        return sDisp;
    }

    /// <summary>
    /// Builds the grid header: a caption spanning periodsInADay + 2 columns, which covers the name
    /// column and periods 0 through periodsInADay, then a blank corner cell and one numbered cell
    /// per period. periodsInADay 7 gives colspan 9 and headers 0 to 7. The markup assumes a row is
    /// already open before it and leaves the period row open.
    /// </summary>
    protected string PeriodHeaders()
    {
        int sortByField;
        int i = 0;

        int lastcolumn = periodsInADay;
        int fcount = (lastcolumn - i) + 2;

        if (sortSemTriQtrChoice == 0 || sortSemTriQtrChoice == 2)
        {
            sortByField = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else
        {
            sortByField = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }

        string quarter = "<th class='label' style='font-size:9px' align=left colspan=" + fcount.ToString() + "><b>";

        switch (sortByField)
        {
            case 4:
                quarter += "Quarter 1";
                break;
            case 5:
                quarter += "Quarter 2";
                break;
            case 6:
                quarter += "Quarter 3";
                break;
            case 7:
                quarter += "Quarter 4";
                break;
            case 8:
                quarter += "Trimester 1";
                break;
            case 9:
                quarter += "Trimester 2";
                break;
            case 10:
                quarter += "Trimester 3";
                break;
        }

        quarter += "</b></th></tr><tr><th class='label'>&nbsp;</th>";

        for (i = 0; i <= lastcolumn; i++)
        {
            string ths = "<th class='label' style='font-size:9px'>" + i.ToString() + "</th>";
            quarter = quarter + ths;
        }

        return quarter;
    }

    /// <summary>
    /// Only the period 0 slot returns markup: it closes the previous table row and opens a new one,
    /// so each block starts a new line. A student's first block shows the name in its leading cell,
    /// and later blocks get a blank cell. Every other period returns a single space.
    /// </summary>
    protected string StudentHeader(object stuname, object period, object rowobj)
    {
        short r_period = Convert.ToInt16(period.ToString());
        int r_rownum = Convert.ToInt16(rowobj.ToString());
        int i = 0;

        int lastcolumn = periodsInADay;

        string str = TrimStringAlt(stuname.ToString());
        string s = " ";

        if (r_period == i)
        {
            if (r_rownum == 1)
            {
                s = "</tr><tr><th class='label' style='font-size:9px' align=left>" + str + "</th>";
            }
            else
            {
                s = "</tr><tr><th class='label'>&nbsp;</th>";
            }
        }

        return s;
    }

    /// <summary>
    /// Switching mode reruns LoadSelect, which clears the student or course list box in modes R and
    /// C.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Clicking a student in the list removes it. ListItem equality compares Value and Text, so the
    /// newly built item matches the clicked one.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;

        lbox_student_sub.Items.Remove(li);
    }

    /// <summary>
    /// Shows the one input area for the mode: R the student search, G the grade range, C the course
    /// search. R also clears picked students and focuses the search box, G rebinds and resets the
    /// grade range, and C clears picked courses. An unknown value changes nothing.
    /// </summary>
    protected void LoadSelect()
    {
        string s = rbl_select.SelectedValue.ToString();

        switch (s)
        {
            case "R":
                {
                    ph_ByCourse.Visible = false;
                    ph_ByRandom.Visible = true;
                    pnl_ByGrade.Visible = false;
                    lbox_student_sub.Items.Clear();
                    LoadStudents("", "");
                    wc_students.Focus();

                    break;
                }
            case "G":
                {
                    ph_ByCourse.Visible = false;
                    ph_ByRandom.Visible = false;
                    pnl_ByGrade.Visible = true;

                    LoadGrades();
                    ddl_grade_from.Focus();

                    break;
                }
            case "C":
                {
                    ph_ByCourse.Visible = true;
                    ph_ByRandom.Visible = false;
                    pnl_ByGrade.Visible = false;
                    lbox_selected_courses.Items.Clear();

                    break;
                }

            default:
                break;
        }
    }

    /// <summary>
    /// Wraps the shared name loader with StuRefNum included and deleted students included. limit
    /// and expression are passed through unchanged.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool bIncludeStuRefNum = true;
        bool bIncludeDeletedStudents = true;

        return NorleTro.Student.LoadStudentNamesBuilding(bIncludeStuRefNum, limit, expression, bIncludeDeletedStudents, true);
    }

    /// <summary>
    /// Fills the student combo on each typed lookup with at most 150 names. Each item's value is
    /// the StudentID that the report filters later pass through ToSqlInteger.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + Convert.ToInt16(150);
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Adds the chosen student to the list box only when a value was picked, then clears the combo
    /// text so the next name can be typed.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string selvalue = wc_students.SelectedValue;

        if (selvalue != "")
        {
            ListItem li = new ListItem();
            li.Value = selvalue;
            li.Text = wc_students.Text;

            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }

        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// Removes the clicked course the same way as for students and refreshes update_panel_main so
    /// the list change renders.
    /// </summary>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_selected_courses.SelectedItem.Value;
        li.Text = lbox_selected_courses.SelectedItem.Text;

        lbox_selected_courses.Items.Remove(li);

        update_panel_main.Update();
    }

    /// <summary>
    /// Moves the picked section into the selected-course list and clears the combo. The value is
    /// the CourseNumXSectionID key that search and btn_report_Click split at X.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = rcb_courses.SelectedValue;
        li.Text = rcb_courses.Text;

        if (li.Value != "")
        {
            lbox_selected_courses.Items.Add(li);
            lbox_selected_courses.DataBind();
        }

        rcb_courses.SelectedValue = "";
        rcb_courses.Text = "";
        rcb_courses.Focus();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the course combo with up to 300 sections matching the typed text, minus sections
    /// already picked. Delete only marks a row, so AcceptChanges afterwards removes the marked rows
    /// before binding. A key that matches more or fewer than one row is left alone.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 300";
        DataTable dt = LoadCourses(limit, Common_thread_safe.StringCleaner(e.Text));

        for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
        {
            string course = lbox_selected_courses.Items[i].Value;
            DataRow[] drs = dt.Select("CourseNumberSection = '" + course + "'");

            if (drs.Length == 1)
            {
                drs[0].Delete();
            }
        }

        dt.AcceptChanges();

        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNumberSection";
        rcb_courses.DataSource = dt;
        rcb_courses.DataBind();
    }

    /// <summary>
    /// Lists course sections with their term, period and teacher for the course combo; the value is
    /// CourseNum, X and SectionID, such as 12X3. For school years 2021 and later the label and
    /// search use UserCourseID, sorted numerically, while earlier years use CourseNum. IFNULL on
    /// the teacher keeps CONCAT from producing a NULL label for sections without one.
    /// </summary>
    protected DataTable LoadCourses(string limit, string filterString)
    {
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_coursessections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_semesters = "Static_Terms";

        // A missing session value converts to 0, which takes the pre-2021 branches.
        short schoolYearSpecs = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string SQL = "SELECT CAST(CONCAT(c.CourseNum, 'X', cs.SectionID) AS CHAR) AS CourseNumberSection ";

        if (schoolYearSpecs >= 2021)
        {
            SQL = SQL + ", CAST(CONCAT(c.UserCourseID, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }
        else
        {
            SQL = SQL + ", CAST(CONCAT(c.CourseNum, '-', tc.TermCodeDescShort, '-', cs.Period, '-', IFNULL(t.Teacher,''), '-', c.CourseName) AS CHAR) AS CourseName ";
        }

        SQL = SQL + ", c.CourseNum AS CourseNumber " +
                    ", c.CourseName AS CourseNameShort " +
                    ", tc.TermCodeDescShort " +
                    ", cs.Period " +
                    ", IFNULL(t.Teacher,'') AS Teacher " +
                    "FROM " + tablename_courses + " c " +
                    "LEFT JOIN " + tablename_coursessections + " cs ON c.CourseNum = cs.CourseNum " +
                    "LEFT JOIN " + tablename_semesters + " tc ON tc.TermCode = cs.TermCode " +
                    "LEFT JOIN " + tablename_teachers + " t ON cs.Teacher = t.TeacherNumber " +
                    "WHERE cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL ";

        if (schoolYearSpecs >= 2021)
        {
            SQL = SQL + "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.UserCourseID LIKE '%" + filterString + "%') ORDER BY CAST(c.UserCourseID AS SIGNED), cs.TermCode, cs.Period " + limit + ";";
        }
        else
        {
            SQL = SQL + "AND (CONCAT(c.CourseName, '*') LIKE '%" + filterString + "%' OR c.CourseNum LIKE '%" + filterString + "%') ORDER BY c.CourseNum, cs.TermCode, cs.Period " + limit + ";";
        }

        return DataAccess.RunSqlQuerywithDataTable(SQL);
    }
}
