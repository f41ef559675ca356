/*
 * Serves a student's class schedule page: PreInit picks a master page by device, and the first
 * load checks a session flag before showing either the schedule or a no-access message. The
 * logged-in student's row comes from session. LoadSchedule queries year- and building-specific
 * tables and returns a DataSet of a Students table and a Schedules table joined by a relation
 * named StuRefNum. Page_Load binds the Students table to rpt_student, and
 * rpt_student_ItemDataBound binds each student's child rows to a nested repeater. The remaining
 * protected helpers format values for the markup. strReportPeriod is set inside LoadSchedule, so
 * ReportPeriod only reflects the term setting after LoadSchedule has run in the same request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class online_student_schedules : System.Web.UI.Page
{
    /// <summary>
    /// MasterPageFile can only be assigned during PreInit; setting it in a later event throws. Both
    /// branches assign a master, so the page never renders without one.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {

        if (PrireTia.Common.DetermineMobile() == true)
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    /// <summary>
    /// Plain field, not ViewState, so on a postback it starts again at "Sem 2" until LoadSchedule
    /// overwrites it from the term display setting.
    /// </summary>
    private string strReportPeriod = "Sem 2";

    /// <summary>
    /// Kept in ViewState so it survives postbacks; the getter returns an empty string rather than
    /// null when nothing was stored.
    /// </summary>
    public string str_StuRefNum
    {
        get { if (ViewState["str_StuRefNum"] != null)return (string)ViewState["str_StuRefNum"]; return string.Empty; }
        set { ViewState["str_StuRefNum"] = value; }
    }

    /// <summary>
    /// Stored in ViewState, so the whole DataTable is serialized into the page; the getter returns
    /// null when absent, which Page_Load treats as an expired session.
    /// </summary>
    public DataTable p_studentDt
    {
        get { if (ViewState["OnlineStudentDT"] != null)return (DataTable)ViewState["OnlineStudentDT"]; return null; }
        set { ViewState["OnlineStudentDT"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The repeater is bound only on this first load; on postbacks its items are rebuilt from
        // ViewState.
        if (!Page.IsPostBack)  // Only want to do this when it is a new load of the page
        {
            // Convert.ToBoolean(null) returns false, so a missing session entry shows the disabled
            // message instead of failing.
            bool isScheduleCheck = Convert.ToBoolean(Session["IsScheduleCheck"]);

            if (isScheduleCheck == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                // The student table is taken from session and also copied into ViewState through
                // the property.
                p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                if (p_studentDt != null)
                {
                    // Only the first row is read, so the session table must hold at least one row
                    // or this line throws.
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    Int16 stuBuilding = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    // Merge copies both returned tables and their relation into myData, so
                    // Tables[0] is the Students table and the relation stays available to the
                    // child repeater.
                    DataSet myData = new DataSet();
                    DataSet ds = LoadSchedule(str_StuRefNum, Convert.ToString(stuBuilding));
                    myData.Merge(ds);
                    // Binding the Students view gives one repeater item per student row; schedule
                    // rows are attached per item in rpt_student_ItemDataBound.
                    rpt_student.DataSource = myData.Tables[0].DefaultView;
                    rpt_student.DataBind();
                }
                else
                {
                    // A null student table means the session has lapsed; Redirect ends the current
                    // response here.
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                // Swaps the visible placeholder so only the message is rendered.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                if (isScheduleCheck == false)
                {
                    lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
                }
                else
                {
                    lbl_no_access.Text = "This feature has been disabled at this student's building.";
                }
            }
        }
    }

    /// <summary>
    /// Builds the schedule DataSet in fixed steps: resolve table names, read day labels and admin
    /// settings, query the student and their course sections, expand block courses into one row per
    /// period, mark occupied period slots in a grid, optionally add open-period rows, then sort,
    /// count lines per student and relate the two tables. Later steps depend on columns created as
    /// placeholders in the earlier SQL, so the order matters.
    /// </summary>
    protected DataSet LoadSchedule(string stu_ref, string stuBuilding)
    {
        long stuRefNumber;
        // TryParse leaves 0 on a bad value, so a non-numeric reference becomes "AND s.StuRefNum =
        // 0 ". For "12345" the filter is "AND s.StuRefNum = 12345 ". Both queries alias the
        // students table as s so this one fragment fits each.
        long.TryParse(stu_ref, out stuRefNumber);
        string idS = "AND s.StuRefNum = " + stuRefNumber.ToString() + " ";
        Int16 stuBuildingInt = Convert.ToInt16(stuBuilding);

        // Some tables resolve by school year only and others by year and building; the names are
        // concatenated straight into the SQL below.
        string stuContactTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string stuCRO = "StuContactRefOther";
        string teachersTbl = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string roomsTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", stuBuildingInt);
        string termInfoTbl = "Static_Terms";
        string scheduleGradeTbl = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        string coursesTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", stuBuildingInt);
        string courseSectionsTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", stuBuildingInt);
        string courseSectionsDayTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", stuBuildingInt);
        string studyDataTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData", stuBuildingInt);
        string daysCycleTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", stuBuildingInt);
        string adminInfoTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", stuBuildingInt);
        // Called before CurrentBuildingSpecs() on the next line; the specs it returns are not kept
        // here.
        Lic_Specs.GetABuildingSpecsByBldgNum(stuBuildingInt);
        string stuState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Session school year; from 2021 on, the displayed course number comes from UserCourseID
        // instead of the internal course number.
        Int16 myYrLastSchoolYr = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int yr1 = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuildingInt).lic_yearAsOfFall;
        int yr2 = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuildingInt).lic_yearAsOfFall + 1;
        // Concatenates the fall year and the next year, so a fall year of 2023 gives "20232024",
        // the form the ScheduleUtils calls take.
        string schoolYear4Digit = yr1.ToString() + yr2.ToString();

        // ScheduleTermDisplay stays 1 (the full-year range, terms 1 to 12) when the admin table
        // has no rows.
        DataTable adminInfoDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + adminInfoTbl + ";");
        int termDisplay = 1;
        if (adminInfoDT.Rows.Count > 0)
        {
            termDisplay = Convert.ToInt32(adminInfoDT.Rows[0]["ScheduleTermDisplay"]);
        }
        // daysInWeek sizes the day arrays and the number of Day columns in the query;
        // periodsPerDay limits block expansion and the period grid.
        int daysInWeek = ScheduleUtils.GetDaysInWeek(schoolYear4Digit, stuBuildingInt);
        int periodsPerDay = ScheduleUtils.GetPeriodsPerDay(schoolYear4Digit, stuBuildingInt);
        // One slot per day plus index 0, so labels can be addressed by the 1-based LineNumber and
        // Day number.
        string[] daysLabelsList = new string[daysInWeek + 1];

        string sqlGetInfo2;
        int i;
        int j;
        int k;
        Boolean isIA;
        string tempStr;
        string strReport;
        int periodsAdded;
        int absentCode;

        // A single space per day means a day with no stored label still takes one character in
        // DaysGrid, keeping the columns aligned.
        for (j = 0; j <= daysInWeek; j++)
        {
            daysLabelsList[j] = " ";
        }
        DataTable reasonsDayOrCycleLabelsDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + daysCycleTbl + " ORDER BY LineNumber ASC;");
        j = 0;
        foreach (DataRow reasonsDayOrCycleLabelsDR in reasonsDayOrCycleLabelsDT.Rows)
        {
            // LineNumber is used directly as the array index, so it must lie between 0 and
            // daysInWeek.
            j = Convert.ToInt16(reasonsDayOrCycleLabelsDR["LineNumber"].ToString());
            daysLabelsList[j] = reasonsDayOrCycleLabelsDR["DayLabels"].ToString();
            // A blank label is replaced by its line number, so day 3 shows as "3".
            if (daysLabelsList[j].Trim().Length <= 0)
            {
                daysLabelsList[j] = j.ToString();  // in the unlikely event that someone screwed up enter the day labels
            }
        }

        // isIA gates the open-period region further down.
        isIA = false;
        strReport = "";

        // An empty filter means all term parts; it stays empty for termDisplay 1 and for any value
        // not listed in the switch below.
        string wherePartsStr = ""; //make sure by default we're grabbing all terms
        int rptTermStart = 0;
        int rptTermEnd = 0;

        // Working grids for open periods, indexed by room number (0 to 199), day and term group (0
        // to 3).
        bool[,] roomList = new bool[200, 4];
        bool[,,] schedulesList = new bool[200, daysInWeek + 1, 4];
        string[] roomsList = new string[4];
        int[] roomsCount = new int[4];
        int[] absentTermCode = new int[4];
        string[] roomNamesList = new string[200];
        // Preference 0 or 2 selects semester grouping of term parts; any other value, including an
        // unexpected one, selects trimester grouping.
        int semOrTriSortPreference = GetSemTriSortPreference(stuBuildingInt);
        // Text used as the course name of generated open-period rows; empty when the admin table
        // has no rows.
        string studyHallDesc = adminInfoDT.Rows.Count > 0 ? adminInfoDT.Rows[0]["UnscheduledPeriodText"].ToString() : "";
        Boolean isSemesterSort = true;
        switch (semOrTriSortPreference)
        {
            case 0:
            case 2:
                break;
            default:
                isSemesterSort = false;
                break;
        }

        // The counselor column is always an empty string and no join is added, so the column
        // exists in the result without any lookup.
        string advisorFieldStr = ", '' AS Counselor ";
        string advisorJoinStr = "";

        // Maps the display setting to an inclusive range of term parts, a matching SQL filter and
        // a label. For example, 9 gives parts 5 to 8, "Tri 2" and a filter on IsPart5 to IsPart8.
        // Values not listed leave the range at 0 to 0, no filter and the previous label.
        switch (termDisplay)
        {
            case 2:
                rptTermStart = 1;
                rptTermEnd = 6;
                wherePartsStr = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
                strReportPeriod = "Sem 1";
                break;
            case 3:
                rptTermStart = 7;
                rptTermEnd = 12;
                wherePartsStr = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                strReportPeriod = "Sem 2";
                break;
            case 1:
                rptTermStart = 1;
                rptTermEnd = 12;
                wherePartsStr = ""; //all terms, default to nothing
                strReportPeriod = "Year";
                break;
            case 8:
                rptTermStart = 1;
                rptTermEnd = 4;
                wherePartsStr = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
                strReportPeriod = "Tri 1";
                break;
            case 9:
                rptTermStart = 5;
                rptTermEnd = 8;
                wherePartsStr = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
                strReportPeriod = "Tri 2";
                break;
            case 10:
                rptTermStart = 9;
                rptTermEnd = 12;
                wherePartsStr = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                strReportPeriod = "Tri 3";
                break;
        }

        // Builds the student header query: one row per matching student with locker, bus, homeroom
        // and ID fields. LineCount starts at 0 and is filled in after the schedule rows are final.
        string studentTempSqlQStr;
        studentTempSqlQStr = "SELECT DISTINCT ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.StuRefNum , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.DbBuildingNumber , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.StudentID , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "t.Teacher , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.Gender , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.Grade , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.LockerNumber , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.LockerCombination , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.BusNumber , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "s.Homeroom , ";
        studentTempSqlQStr =
            studentTempSqlQStr +
            "scro.MarssAlternateID , ";
        studentTempSqlQStr += "0 AS LineCount , ";

        // IFNULL keeps the MySQL CONCAT from returning NULL when there is no middle name, so
        // "Doe", "Jane" and a null middle name give "Doe, Jane ".
        studentTempSqlQStr =
            studentTempSqlQStr +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''))" +
            " AS FullName , ";

        // Returns the date as text in month/day/year form, for example 03/07/2010.
        studentTempSqlQStr += "DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth ";

        // Determine the state for state student ID handling
        if (stuState == "IA")
        {
            // The real state ID is selected only for state "IA"; otherwise an empty column with
            // the same name is returned, so the result has the same columns either way.
            studentTempSqlQStr = studentTempSqlQStr + ", s.GeneralStateID ";
        }
        else
        {
            studentTempSqlQStr = studentTempSqlQStr + ", '' AS GeneralStateID ";
        }
        studentTempSqlQStr = studentTempSqlQStr + advisorFieldStr;

        // The inner JOIN drops a student with no StuContactRefOther row; the LEFT JOIN keeps a
        // student whose homeroom matches no teacher, leaving Teacher null.
        studentTempSqlQStr =
            studentTempSqlQStr +
            " FROM " + stuContactTbl +
            " s JOIN " + stuCRO +
            " scro ON s.StuRefNum = scro.StuRefNum " +
            "LEFT JOIN " + teachersTbl +
            " t ON s.HomeRoom = t.TeacherNumber ";
        studentTempSqlQStr = studentTempSqlQStr + advisorJoinStr;
        // Restricts the query to the student's building and, through idS, to the single student.
        studentTempSqlQStr = studentTempSqlQStr + " WHERE s.DbBuildingNumber = ";
        studentTempSqlQStr = studentTempSqlQStr + stuBuildingInt.ToString() + " ";
        studentTempSqlQStr = studentTempSqlQStr + idS + ";";

        DataTable studentsDT =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(studentTempSqlQStr);

        // Schedule query: GROUP BY gives one row per student, course and section. Each Day{n}
        // column sums IsDayMet over that section's day rows, so a value above 0 means the section
        // meets that day. SPACE(...) and 0 columns reserve TermName, DaysGrid, SemTri,
        // StudyHallFlag and StudyHallDescr for values written in C# later.
        sqlGetInfo2 = "SELECT sg.StuRefNum , sg.Courses AS CourseNum , c.UserCourseID ";
        if (myYrLastSchoolYr >= 2021)
        {
            sqlGetInfo2 = sqlGetInfo2 + ", c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            sqlGetInfo2 = sqlGetInfo2 + ", sg.Courses AS CourseNumDisplay ";
        }
        sqlGetInfo2 = sqlGetInfo2 + ", sg.Sections , cs.Period , c.CourseName , c.BlockLength , cs.TermCode , SPACE(12) AS TermName ";

        // With daysInWeek 5, this adds columns Day1 through Day5.
        for (int theDay = 1; theDay <= daysInWeek;  theDay++)
        {
            sqlGetInfo2 += $", SUM(IF(csd.DayNumber={theDay}, csd.IsDayMet, 0)) AS Day{theDay}";
        }

        // The WHERE conditions on cs drop sections with term code 0 or null and period 255 or
        // null, and they also drop rows with no matching section even though the join is LEFT.
        // wherePartsStr then keeps only sections that touch the report's term parts.
        sqlGetInfo2 = sqlGetInfo2 + ", SPACE(12) AS DaysGrid , t.Teacher , r.Room , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr" +
            " , st.IsPart1, st.IsPart2, st.IsPart3 , st.IsPart4, st.IsPart5, st.IsPart6 , st.IsPart7, st.IsPart8, st.IsPart9 , st.IsPart10, st.IsPart11, st.IsPart12 " +
            "FROM " + scheduleGradeTbl +
            " sg " +
            "JOIN " + stuContactTbl +
            " s ON sg.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + courseSectionsTbl +
            " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            "LEFT JOIN " + coursesTbl +
            " c ON cs.CourseNum = c.CourseNum " +
            "LEFT JOIN " + courseSectionsDayTbl +
            " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID " +
            "LEFT JOIN " + teachersTbl +
            " t ON cs.Teacher = t.TeacherNumber " +
            "LEFT JOIN " + roomsTbl +
            " r ON cs.Room = r.RoomNumber " +
            "LEFT JOIN " + termInfoTbl +
            " st ON cs.TermCode = st.TermCode " +
            "WHERE cs.TermCode <> 0 " +
            "AND cs.TermCode IS NOT NULL " +
            "AND cs.Period <> 255 " +
            "AND cs.Period IS NOT NULL " +
            idS + wherePartsStr + " " +
            "GROUP BY sg.StuRefNum, sg.Courses, sg.Sections " +
            "ORDER BY sg.StuRefNum, cs.Period;";

        // schedulesDT2 gets the schema only; extra block rows are collected there because adding
        // rows to schedulesDT while enumerating it would throw.
        DataTable schedulesDT =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlGetInfo2);
        DataTable schedulesDT2;
        schedulesDT2 = schedulesDT.Clone();
        // The study data is used only by the open-period region, to find a room by grade, term
        // group, day and period.
        DataTable gradeSchedulesDT =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + studyDataTbl);
        DataTable roomsDT =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + roomsTbl);
        Array.Clear(roomNamesList, 0, roomNamesList.Length);

        // Room names are indexed by RoomNumber, which must be 0 to 199; numbers with no row stay
        // null and print as empty text.
        foreach (DataRow roomsDR in roomsDT.Rows)
        {
            k = Convert.ToInt16(roomsDR["RoomNumber"].ToString());
            roomNamesList[k] = roomsDR["Room"].ToString();
        }
        #region Periods
        // For each section row, fills DaysGrid, TermName and SemTri, then queues extra rows for
        // the later periods of a block course.
        foreach (DataRow schedulesDR in schedulesDT.Rows)
        {
            strReport = "";
            // With labels M, T, W, R, F and only Day1 and Day3 met, DaysGrid becomes "M W  ": one
            // character per day, a space when the day is not met.
            for (j = 1; j <= daysInWeek; j++)
            {
                tempStr = "Day" + j.ToString();
                if (Convert.ToBoolean(Convert.ToInt16(schedulesDR[tempStr].ToString())))
                {
                    strReport += daysLabelsList[j];
                }
                else
                {
                    strReport += " ";
                }
            }
            schedulesDR["DaysGrid"] = strReport;
            k = Convert.ToInt16(schedulesDR["TermCode"].ToString());
            // The same code is passed as both arguments, giving the name of that single term code.
            strReport = ScheduleUtils_thread_safe.GenerateTermDisplayName(k, k);
            schedulesDR["TermName"] = strReport;
            schedulesDR["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semOrTriSortPreference, k);

            // ADD APPROPRIATE DATA ROWS SO ACTUAL PERIOD IS DISPLAYED PER PERIOD ROW
            //
            k = Convert.ToInt16(schedulesDR["BlockLength"].ToString());
            // A block length of k adds rows for periods Period+1 through Period+k, skipping any
            // past periodsPerDay. Period 3 with length 2 and 8 periods per day adds periods 4 and
            // 5; with 4 periods per day only period 4 is added.
            if (k > 0)
            {

                for (i = 1; i <= k; i++)
                {
                    periodsAdded = Convert.ToInt16(schedulesDR["Period"].ToString()) + i;
                    if (periodsAdded <= periodsPerDay)
                    {
                        DataRow newRow = schedulesDT2.NewRow();
                        newRow["StuRefNum"] = schedulesDR["StuRefNum"].ToString();
                        newRow["CourseNum"] = schedulesDR["CourseNum"].ToString();
                        newRow["Sections"] = schedulesDR["Sections"].ToString();
                        newRow["Period"] = periodsAdded;
                        newRow["CourseName"] = schedulesDR["CourseName"].ToString();
                        // Copies get BlockLength 0, and they are stored in schedulesDT2, which
                        // this loop does not walk, so copies are never expanded again.
                        newRow["BlockLength"] = 0;
                        newRow["TermCode"] = schedulesDR["TermCode"].ToString();
                        newRow["SemTri"] = schedulesDR["SemTri"].ToString();
                        newRow["TermName"] = schedulesDR["TermName"].ToString();
                        newRow["DaysGrid"] = schedulesDR["DaysGrid"].ToString();
                        newRow["Teacher"] = schedulesDR["Teacher"].ToString();
                        newRow["Room"] = schedulesDR["Room"].ToString();
                        for (j = 1; j <= daysInWeek; j++)
                        {
                            newRow["Day" + j.ToString()] = schedulesDR["Day" + j.ToString()].ToString();
                        }
                        for (j = 1; j <= 12; j++)
                        {
                            newRow["IsPart" + j.ToString()] = schedulesDR["IsPart" + j.ToString()].ToString();
                        }
                        newRow["StudyHallFlag"] = schedulesDR["StudyHallFlag"].ToString();

                        schedulesDT2.Rows.Add(newRow);
                    }
                } //for (int i = 1; i <= curBlockLength; i++)
            } //if (curBlockLength > 0)
        }

        // ADD ROWS FROM THE SECOND TABLE (SchedulesDT2) TO FIRST TABLE
        foreach (DataRow scheddr in schedulesDT2.Rows)
        {
            // Runs only after the enumeration above has finished, so schedulesDT can safely grow
            // here; the expanded rows then take part in the occupancy grid and the sort.
            schedulesDT.ImportRow(scheddr);
        }
        #endregion
        //
        // CREATE OPEN PERIODS
        //

        string[] stuRefList = new string[studentsDT.Rows.Count];
        // Distinct student references and grades share a slot index, which is also the first index
        // of the period grid; i ends as the number of distinct students.
        int[] stuGradeList = new int[studentsDT.Rows.Count];
        // Occupancy grid indexed by student slot (with one spare), term part 0 to 12, zero-based
        // day and period 0 to periodsPerDay.
        bool[,,,] schedulesStuPeriodDayTermList = new bool[studentsDT.Rows.Count + 1, 13, daysInWeek, periodsPerDay + 1];
        i = 0;

        foreach (DataRow studentrow in studentsDT.Rows)
        {
            tempStr = studentrow["StuRefNum"].ToString();
            // Skips a reference already in the list, so a student returned twice takes only one
            // slot.
            if (Array.IndexOf(stuRefList, tempStr) < 0)
            {
                stuRefList[i] = studentrow["StuRefNum"].ToString();
                stuGradeList[i] = Convert.ToInt16(studentrow["Grade"].ToString());
                i = i + 1;
            }
        }

        // Terms outside the report range are treated as filled; scheduled periods are flagged below
        int prevSchedulePeriod = i;
        Array.Clear(schedulesStuPeriodDayTermList, 0, schedulesStuPeriodDayTermList.Length);

        // With termDisplay 2 (parts 1 to 6), every cell for parts 0 and 7 to 12 is set, so only
        // parts 1 to 6 can count as open.
        for (int sCnt = 0; sCnt <= studentsDT.Rows.Count; sCnt++)
        {
            for (int c = 0; c <= 12; c++)
            {
                for (int p1 = 0; p1 < daysInWeek; p1++)
                {
                    for (int p = 0; p <= periodsPerDay; p++)
                    {
                        if ((c < rptTermStart) || (c > rptTermEnd))
                        {
                            schedulesStuPeriodDayTermList[sCnt, c, p1, p] = true;
                        }
                    }
                }
            }
        }

        // Marks each in-range term part, met day and period of every scheduled row as occupied.
        // Periods outside 0 to periodsPerDay are ignored, and the day index drops by one because
        // the grid is zero-based.
        foreach (DataRow schedulesDR in schedulesDT.Rows)
        {
            tempStr = schedulesDR["StuRefNum"].ToString();
            k = Array.IndexOf(stuRefList, tempStr);
            if (k >= 0)
            {
                for (int termCnt = rptTermStart; termCnt <= rptTermEnd; termCnt++)
                {
                    if (Convert.ToBoolean(schedulesDR["IsPart" + termCnt.ToString()].ToString()))
                    {
                        int period = Convert.ToInt16(schedulesDR["Period"].ToString());
                        if (period >= 0 && period <= periodsPerDay)
                        {
                            for (int cDay = 1; cDay <= daysInWeek; cDay++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(schedulesDR["Day" + cDay.ToString()].ToString())))
                                {
                                    schedulesStuPeriodDayTermList[k, termCnt, cDay - 1, period] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Open periods
        // Open-period rows are generated only inside this block, which depends on isIA.
        if (isIA)
        {
            // Second grid indexed by student, period, day and term group; a true cell means at
            // least one term part in that group is free at that day and period.
            bool[,,,] schedulesStuPeriDayTList = new bool[studentsDT.Rows.Count + 1, periodsPerDay + 1, daysInWeek, 4];
            int stuCnt;
            int roomInt;
            for (stuCnt = 0; stuCnt < prevSchedulePeriod; stuCnt++)
            {
                for (int per = 0; per <= periodsPerDay; per++)
                {
                    for (int cDay = 0; cDay < daysInWeek; cDay++)
                    {
                        // Semester grouping folds parts 1-3, 4-6, 7-9 and 10-12 into groups 0 to
                        // 3; the trimester branch folds parts 1-4, 5-8 and 9-12 into groups 0 to
                        // 2.
                        if (isSemesterSort)
                        {
                            if (schedulesStuPeriodDayTermList[stuCnt, 1, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 2, cDay, per] & schedulesStuPeriodDayTermList[stuCnt, 3, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 0] = true;   // We'll be checking this later.
                            }
                            if (schedulesStuPeriodDayTermList[stuCnt, 4, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 5, cDay, per] & schedulesStuPeriodDayTermList[stuCnt, 6, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 1] = true;   // We'll be checking this later.
                            }
                            if (schedulesStuPeriodDayTermList[stuCnt, 7, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 8, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 9, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 2] = true;   // We'll be checking this later.
                            }
                            if (schedulesStuPeriodDayTermList[stuCnt, 10, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 11, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 12, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 3] = true;   // We'll be checking this later.
                            }
                        }
                        else
                        { // THIS IS THE INDIVIDUAL PART FOR TRIMESTER TIMES
                            if (schedulesStuPeriodDayTermList[stuCnt, 1, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 2, cDay, per] & schedulesStuPeriodDayTermList[stuCnt, 3, cDay, per] & schedulesStuPeriodDayTermList[stuCnt, 4, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 0] = true;   // We'll be checking this later.
                            }
                            if (schedulesStuPeriodDayTermList[stuCnt, 5, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 6, cDay, per] & schedulesStuPeriodDayTermList[stuCnt, 7, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 8, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 1] = true;   // We'll be checking this later.
                            }
                            if (schedulesStuPeriodDayTermList[stuCnt, 9, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 10, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 11, cDay, per] && schedulesStuPeriodDayTermList[stuCnt, 12, cDay, per])
                            {
                                //Collection - nothing to do
                            }
                            else        //NOT Collection - will need to do some stuff.
                            {
                                schedulesStuPeriDayTList[stuCnt, per, cDay, 2] = true;   // We'll be checking this later.
                            }
                            // The fourth group is never open for trimesters
                        }
                    }
                }
            }

            for (stuCnt = 0; stuCnt < prevSchedulePeriod; stuCnt++)
            {
                // Periods start at 1 here, so period 0 cells of the grid are not turned into
                // open-period rows.
                for (int per = 1; per <= periodsPerDay; per++)
                {
                    Boolean needTimes = false;  // Instead of clearing it out each time through the per loop, use a flag to set if we've already done something
                    for (absentCode = 0; absentCode < 4; absentCode++)
                    {
                        for (int cDay = 0; cDay < daysInWeek; cDay++)
                        {
                            if (schedulesStuPeriDayTList[stuCnt, per, cDay, absentCode])
                            {
                                // Looks up the study room by grade, term group, zero-based day,
                                // and the period minus one, so the study data numbers periods from
                                // 0 while this loop starts at 1.
                                gradeSchedulesDT.DefaultView.RowFilter = "Grade=" + stuGradeList[stuCnt].ToString() +
                                    " AND Term=" + absentCode.ToString() +
                                    " AND DayOfCycle=" + cDay.ToString() +
                                    " AND PeriodOfDay=" + (per - 1).ToString();
                                DataView roomDV = gradeSchedulesDT.DefaultView;
                                // A slot with no matching study data is recorded under room 0.
                                roomInt = 0;
                                if (roomDV.Count > 0)
                                {
                                    roomInt = Convert.ToInt16(roomDV[0]["Room"].ToString());
                                }
                                // schedulesList keeps which days a room is used per group;
                                // roomList keeps which rooms appear per group, so rooms can be
                                // listed in number order below.
                                schedulesList[roomInt, cDay, absentCode] = true;
                                roomList[roomInt, absentCode] = true;
                                needTimes = true;
                            }
                        }
                    }
                    // At this point we have a list of all rooms applicable for this student/period/term/day combination and have flagged them in a list.
                    // Let's go through it and build our string.
                    if (needTimes)
                    {
                        // For each group, builds one string per flagged room: a day pattern with
                        // the label or "-", then "^^^", the room name and "^^^^^". Days 1 and 3 of
                        // 5 labeled M to F in room "Library" give "M-W--^^^Library^^^^^".
                        for (absentCode = 0; absentCode < 4; absentCode++)      // Loop through the 4 available term groups
                        {
                            // A count of 0 means no row is created for the group; the first room
                            // found sets it to 1.
                            roomsCount[absentCode] = 0; // set to zero in case there are no rooms with days
                            Boolean isFirstRoom = true;
                            for (int room = 0; room < 200; room++)
                            {
                                if (roomList[room, absentCode])
                                {
                                    if (isFirstRoom)
                                    {
                                        // Turns the group index into the term code stored on the
                                        // generated row: 4 to 7 for semester grouping, 8, 9, 10
                                        // and 10 for trimester grouping.
                                        if (isSemesterSort)
                                        {
                                            switch (absentCode)
                                            {
                                                case 0:
                                                    absentTermCode[absentCode] = 4; //Combined set
                                                    break;
                                                case 1:
                                                    absentTermCode[absentCode] = 5; //Combined set
                                                    break;
                                                case 2:
                                                    absentTermCode[absentCode] = 6; //Combined set
                                                    break;
                                                case 3:
                                                    absentTermCode[absentCode] = 7; //Combined set
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (absentCode)
                                            {
                                                case 0:
                                                    absentTermCode[absentCode] = 8; //Combined set
                                                    break;
                                                case 1:
                                                    absentTermCode[absentCode] = 9; //Combined set
                                                    break;
                                                case 2:
                                                    absentTermCode[absentCode] = 10; //Combined set
                                                    break;
                                                case 3:
                                                    absentTermCode[absentCode] = 10; //Combined set - not one tri here...but set it to a number for sorting purposes.
                                                    break;
                                            }
                                        }
                                        roomsList[absentCode] = "";
                                        roomsCount[absentCode] = 1;
                                        isFirstRoom = false;
                                    }
                                    tempStr = "";
                                    for (int cDay = 0; cDay < daysInWeek; cDay++)
                                    {
                                        if (schedulesList[room, cDay, absentCode])
                                        {
                                            tempStr += daysLabelsList[cDay + 1];
                                        }
                                        else
                                        {
                                            tempStr += "-";
                                        }
                                    }
                                    tempStr += "^^^" + roomNamesList[room];
                                    tempStr += "^^^^^";
                                    roomsList[absentCode] += tempStr;
                                }
                            }
                        }
                        // Combine matching term groups for the report period

                        if (isSemesterSort)
                        {
                            // When two groups that make up the report period have identical room
                            // strings, the first group's count becomes 2 and the second's 0, so
                            // only one row is written. A count of 2 also means no TermName is
                            // generated for that row.
                            switch (termDisplay)
                            {
                                case 2:
                                case 8:
                                    if (roomsCount[0] > 0 && roomsCount[1] > 0 && roomsList[0].Equals(roomsList[1]))   // No need to do this if one of them is zero
                                    {
                                        roomsCount[0] = 2;
                                        roomsCount[1] = 0;
                                    }
                                    break;
                                case 3:
                                case 10:
                                    if (roomsCount[2] > 0 && roomsCount[3] > 0 && roomsList[2].Equals(roomsList[3]))   // No need to do this if one of them is zero
                                    {
                                        roomsCount[2] = 2;
                                        roomsCount[3] = 0;
                                    }
                                    break;
                                case 1:
                                    // For the full year, matching halves stay at count 1 but
                                    // switch to term codes 2 and 3, so the row gets a TermName for
                                    // the combined code.
                                    if (semOrTriSortPreference == 0 || semOrTriSortPreference == 2)
                                    {
                                        if (roomsCount[0] > 0 && roomsCount[1] > 0 && roomsList[0].Equals(roomsList[1]))
                                        {
                                            roomsCount[0] = 1;
                                            roomsCount[1] = 0;
                                            absentTermCode[0] = 2;
                                        }
                                        if (roomsCount[2] > 0 && roomsCount[3] > 0 && roomsList[2].Equals(roomsList[3]))
                                        {
                                            roomsCount[2] = 1;
                                            roomsCount[3] = 0;
                                            absentTermCode[2] = 3;
                                        }
                                    }
                                    break;
                                case 9:
                                    if (roomsCount[1] > 0 && roomsCount[2] > 0 && roomsList[1].Equals(roomsList[2]))   // No need to do this if one of them is zero
                                    {
                                        roomsCount[1] = 2;
                                        roomsCount[2] = 0;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (termDisplay)
                            {
                                case 2: //SemOne
                                case 5: //SemOne TriGrid
                                    if (roomsCount[0] > 0 && roomsCount[1] > 0 && roomsList[0].Equals(roomsList[1]))   // No need to do this if one of them is zero
                                    {
                                        roomsCount[0] = 2;
                                        roomsCount[1] = 0;
                                    }
                                    break;
                                case 3: //SemTwo
                                case 6: //SemTwo Trigrid
                                    if (roomsCount[1] > 0 && roomsCount[2] > 0 && roomsList[1].Equals(roomsList[2]))   // No need to do this if one of them is zero
                                    {
                                        roomsCount[1] = 2;
                                        roomsCount[2] = 0;
                                    }
                                    break;
                            }
                        }

                        // Adds one row per group with a count above 0; its StudyHallFlag carries
                        // that count, and the display helpers use a non-zero flag to render the
                        // row as an open period.
                        for (absentCode = 0; absentCode < 4; absentCode++)
                        {
                            if (roomsCount[absentCode] > 0)
                            {
                                DataRow newRow = schedulesDT.NewRow();
                                newRow["StuRefNum"] = stuRefList[stuCnt];
                                newRow["Period"] = per;
                                newRow["CourseName"] = studyHallDesc;
                                newRow["TermCode"] = absentTermCode[absentCode];
                                if (roomsCount[absentCode] == 1)
                                {
                                    newRow["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(absentTermCode[absentCode], absentTermCode[absentCode]);
                                }
                                newRow["StudyHallFlag"] = roomsCount[absentCode];
                                newRow["StudyHallDescr"] = roomsList[absentCode];
                                newRow["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semOrTriSortPreference, absentTermCode[absentCode]);
                                schedulesDT.Rows.Add(newRow);
                            }
                        }

                        // The room grids are shared across periods and students, so they are
                        // cleared after each use; when needTimes is false nothing was set and no
                        // clear is needed.
                        Array.Clear(schedulesList, 0, schedulesList.Length);
                        Array.Clear(roomList, 0, roomList.Length);
                    } //if (needTimes)
                }
            }
        } //if (isIA)
        #endregion
        // END CREATE OPEN PERIODS

        schedulesDT.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        // ToTable copies the rows in the sort order (SemTri, Period, TermCode, DaysGrid
        // descending, CourseName), so the added block and open-period rows fall into place before
        // binding.
        schedulesDT = schedulesDT.DefaultView.ToTable();  // Needed to resort the table after the changes we just made (added rows)

        string tempstr3 = "";

        // LineCount becomes the number of schedule rows for each student, using a numeric filter
        // such as "StuRefNum=12345".
        foreach (DataRow studentsDR2 in studentsDT.Rows)
        {
            tempstr3 = (string)studentsDR2["StuRefNum"].ToString();

            schedulesDT.DefaultView.RowFilter = "StuRefNum=" + tempstr3;
            studentsDR2["LineCount"] = schedulesDT.DefaultView.Count;
        }
        // Both tables are placed in a new DataSet and renamed Students and Schedules; Page_Load
        // merges this set into its own.
        DataSet myData = new DataSet();
        myData.Tables.Add(studentsDT);
        myData.Tables[0].TableName = "Students";

        myData.Tables.Add(schedulesDT);
        myData.Tables[1].TableName = "Schedules";
        // create and configure a relation between the two tables
        DataRelation ageAndScheduleRelation =
           new DataRelation("StuRefNum",
               myData.Tables[0].Columns["StuRefNum"],
               myData.Tables[1].Columns["StuRefNum"],
               false
           );

        // add the relation to the DataSet
        myData.Relations.Add(ageAndScheduleRelation);
        // The relation named StuRefNum links students to schedule rows with constraints off, so
        // schedule rows with no matching student and repeated student references do not throw.
        return myData;
    }

    /// <summary>
    /// Copies four grade columns sharing a prefix; with pfx "Q1" it copies Q1ExamGrade,
    /// Q1ExamGradeName, Q1Grade and Q1GradeName from src to dest.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }

    /// <summary>
    /// A value such as 12 gives "Locker - 12"; DBNull prints as empty text, so a missing locker
    /// gives a single space.
    /// </summary>
    protected string LockerDisplay(object lckn)
    {
        return ((lckn.ToString().Length > 0) ? "Locker - " + lckn?.ToString() : " ");
    }
    /// <summary>
    /// Six characters are split into pairs, so "123456" gives "Comb - 12-34-56"; other lengths are
    /// shown as stored, and empty yields a non-breaking space so the cell still renders.
    /// </summary>
    protected string LockerComboDisplay(object lockercombo)
    {
        string myLockCombo = lockercombo.ToString();
        if (myLockCombo.Length > 0)
        {
            if (myLockCombo.Length == 6)
            {
                return "Comb - " + myLockCombo.Substring(0, 2) + "-" + myLockCombo.Substring(2, 2) + "-" + myLockCombo.Substring(4, 2);
            }
            else
            {
                return "Comb - " + myLockCombo;
            }
        }
        else
        {
            return "&nbsp;";
        }
    }
    /// <summary>
    /// Prefixes the heading only when there is text, for example "Bus: " and 14 give "Bus: 14";
    /// empty text gives a non-breaking space.
    /// </summary>
    protected string DisplayOnlyIfNotBlank(string hdg, object txt)
    {
        return ((txt.ToString().Length > 0) ? hdg + txt.ToString() : "&nbsp;");
    }




    //_____________________________________________________________________________

    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        Repeater rpt = (Repeater)sender;
        // Only data items carry a DataItem; header, footer and separator items are skipped.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // Execute the following logic for Items and Alternating Items.
            //Just want to display the school name here

            string thisDbBuil = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);

            //FILL IN SCHOOL LICENSE INFO

            PlaceHolder ph_non_marss = (PlaceHolder)e.Item.FindControl("ph_non_marss");
            PlaceHolder ph_marss = (PlaceHolder)e.Item.FindControl("ph_marss");


            // The MARSS or standard ID section is chosen from CurrentBuildingSpecs(), not from
            // this row's building number.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
            {
                // If "MARSS" config option is selected we want to use the "MARSS ID"
                ph_marss.Visible = true;
                ph_non_marss.Visible = false;
            }
            else
            {
                ph_marss.Visible = false;    // Don't display the "MARSS ID" section
                                             // Else we just want to use the standard "Student ID
                ph_non_marss.Visible = true;
            }


            Label l6 = (Label)e.Item.FindControl("lbl_school_name");
            // The building number is padded to three digits for the lookup, so "7" becomes "007";
            // the address line reads "City ST  Zip" with two spaces before the zip.
            l6.Text = Lic_Specs.GetABuildingSpecsByBldgNum(thisDbBuil.PadLeft(3, '0')).lic_Name;
            Label l7 = (Label)e.Item.FindControl("lbl_school_address");
            l7.Text = Lic_Specs.GetABuildingSpecsByBldgNum(thisDbBuil.PadLeft(3, '0')).lic_City + " " + Lic_Specs.GetABuildingSpecsByBldgNum(thisDbBuil.PadLeft(3, '0')).lic_State + "  " + Lic_Specs.GetABuildingSpecsByBldgNum(thisDbBuil.PadLeft(3, '0')).lic_Zip;

            // The child view follows the relation built in LoadSchedule, so the nested repeater
            // receives only this student's schedule rows, in the sorted order.
            DataView myChildView = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");

            Repeater rpt2 = (Repeater)e.Item.FindControl("rpt_schedule");

            rpt2.DataSource = myChildView;
            rpt2.DataBind();
        }
    }
    /// <summary>
    /// Returns the label chosen from the term display setting, or "Sem 2" when LoadSchedule has not
    /// run in this request.
    /// </summary>
    protected string ReportPeriod()
    {
        return strReportPeriod;
    }
    /// <summary>
    /// Uses the server's current date in the current culture's short date format.
    /// </summary>
    protected string ReportDate()
    {
        return DateTime.Now.ToShortDateString();
    }
    /// <summary>
    /// Regular rows (flag "0") get colspan 1 at position 0 and 3 elsewhere; open-period rows get
    /// the reverse, so the two layouts span the same width.
    /// </summary>
    protected string StudyHallColspan(int position, object shflag)
    {
        string tempStr = shflag.ToString();
        switch (position)
        {
            case 0:
                return tempStr == "0" ? "1" : "3";
            default:
                return tempStr == "0" ? "3" : "1";
        }
    }
    /// <summary>
    /// Regular rows show their DaysGrid; open-period rows show the room string with each "^"
    /// replaced by a non-breaking space, so "^^^" renders as three spaces between the day pattern
    /// and the room name.
    /// </summary>
    protected string StudyHallDescription(object shflag, object shdesc, object daygrid)
    {
        //combines study hall description w/ the "received" grid
        if (shflag.ToString() == "0")
        {
            return daygrid.ToString();
        }

        return shdesc.ToString().Replace("^", "&nbsp;");
    }

    /// <summary>
    /// Returns 0 (semester grouping) when the admin table has no rows; otherwise the stored
    /// preference, which must be numeric text.
    /// </summary>
    protected int GetSemTriSortPreference(int stuBuildingInt)
    {
        int semTriPref = 0;

        #region check for school info
        string adminInfoTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", stuBuildingInt);

        string sql = "SELECT SortScheduleByPreference FROM " + adminInfoTbl;
        DataTable adminInfoDT =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            sql
        );

        if (adminInfoDT.Rows.Count > 0)
        {
            semTriPref = System.Convert.ToInt32(adminInfoDT.Rows[0]["SortScheduleByPreference"].ToString());
        }
        #endregion
        return semTriPref;
    }
}
