/*
 * Builds and shows the schedule of one student, whose reference comes from session. Page_Load
 * stores that reference and the student's building number in ViewState, then chooses the access or
 * no-access placeholder. It then always calls RunQuickViewSchedule, which reads a student header
 * row and the course-section rows from building-scoped tables. That method adds rows for the extra
 * periods of block courses and marks, per part, day and period, which slots hold a course. It
 * fills empty slots with generated study-hall rows, sorts the result and binds a
 * Students-to-Schedules DataSet to the outer repeater. rpt_students_ItemDataBound then fills the
 * nested repeater of each student through the relation named "StuRefNum".
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class controls_QuickViewSchedules : System.Web.UI.UserControl
{
    //page variables
    private string strReportPeriod = "Sem 2";
    /// <summary>
    /// Kept in ViewState so the value survives postbacks. The getter returns an empty string when
    /// nothing has been stored yet.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            return this.ViewState["StuRefNum"] as string ?? string.Empty;
        }
        set
        {
            this.ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The getter unboxes straight to int, so reading it before any set throws. Page_Load sets it
    /// before the access check and the report use it, and both depend on it.
    /// </summary>
    public int pStudentDbBuildingNumber
    {
        get
        {
            return (int)this.ViewState["StudentDbBuildingNumber"];
        }
        set
        {
            this.ViewState["StudentDbBuildingNumber"] = value;
        }
    }

    /// <summary>
    /// Order matters here: reference, then building, then access placeholders, then the report. The
    /// building number must exist before the per-building privilege column and the building-scoped
    /// table names can be resolved.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Obtain the Student RefNum
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();
        // GetStudentDbBuildingNumber returns 0 when the student is not found as exactly one row.
        // The rest of the page then runs against building 0.
        pStudentDbBuildingNumber = GetStudentDbBuildingNumber(pStuRefNum);

        //Check user security
        ph_access.Visible = true;
        // Access starts granted. Each branch below can only switch it to denied, never back.
        ph_no_access.Visible = false;

        //first check if loged into district
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            //new logic will allow
            //that if correct page access then go to building
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3)
            {
                // Outside a district login only the current user's building-level SchedulesPriv is
                // checked. A value of 3 means denied.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
        else
        {
            // In a district login the privilege comes from the "privs" table row whose RecordNum
            // is this user's ID.
            CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
            // A UserID of -1 skips the whole check, so the access placeholder stays visible.
            if (currUserObject.UserID != -1)
            {
                string q = "privs";

                DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + q + " WHERE RecordNum = " + currUserObject.UserID + ";");
                if (dt1.Rows.Count > 0)
                {
                    //find right index to check which bldg staff can access
                    int i = 0;
                    // Walks the licensed buildings in session to find the slot of the student's
                    // building. If no lic_Number matches, i stays 0 and slot 1 is used.
                    short iSchoolCount = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                    Lic_Specs_thread_safe.SchoolSpecsData[] Specs = (Lic_Specs_thread_safe.SchoolSpecsData[])System.Web.HttpContext.Current.Session["Specs"];
                    for (short z = 0; z < iSchoolCount; ++z)
                    {
                        if (Convert.ToInt32(Specs[z].lic_Number) == pStudentDbBuildingNumber)
                        {
                            i = z;
                            break;
                        }
                    }
                    // Turns the zero-based slot into a two-digit suffix. For example, a match at z
                    // = 2 gives i = 2, then "03", and the column read is PrivBldg03_Schedules.
                    string s = string.Format("{0:00}", i + 1);
                    // A schedules privilege of 3 in that building's column hides the report and
                    // shows the no-access placeholder.
                    if (Convert.ToInt32(dt1.Rows[0]["PrivBldg" + s + "_Schedules"]) == 3)
                    {
                        //Denied
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }
                }
                else
                {
                    //denied
                    ph_access.Visible = false;
                    // A district user with no privs row is denied.
                    ph_no_access.Visible = true;
                }
            }
        }

        //Execute the schedule report
        RunQuickViewSchedule();
    }

    /// <summary>
    /// Returns the fixed field value "Sem 2", whatever the data holds.
    /// </summary>
    protected string ReportPeriod()
    {
        return strReportPeriod;
    }

    /// <summary>
    /// A StudyHallFlag of "0" marks a real course row, so its DaysGrid is shown. Generated filler
    /// rows carry flag 1 or 2 and show their built description, with each caret turned into a
    /// non-breaking space so the padding survives HTML whitespace collapsing.
    /// </summary>
    protected string StudyHallDescription(object shflag, object shdesc, object daygrid)
    {
        //replace "^" with "&nbsp;"
        if (shflag.ToString() == "0")
        {
            return daygrid.ToString();
        }
        else
        {
            return shdesc.ToString().Replace("^", "&nbsp;");
        }
    }

    /// <summary>
    /// Gives column spans for two adjacent cells. For a course row, position 0 spans 1 and the
    /// other spans 3. For a study-hall row the spans are swapped, so the pair always covers four
    /// columns.
    /// </summary>
    protected string StudyHallColspan(int position, object shflag)
    {
        string strShflag = shflag.ToString();
        if (position == 0)
        {
            if (strShflag == "0")
            {
                return "1";
            }
            else
            {
                return "3";
            }
        }
        else
        {
            if (strShflag == "0")
            {
                return "3";
            }
            else
            {
                return "1";
            }
        }
    }

    /// <summary>
    /// Uses the server's current date in the culture's short date format.
    /// </summary>
    protected string ReportDate()
    {
        return DateTime.Now.ToShortDateString();
    }

    /// <summary>
    /// Header, footer and separator items carry no DataRowView, so only data items are handled. The
    /// child view uses the "StuRefNum" relation that RunQuickViewSchedule adds, which must exist
    /// before DataBind runs.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e) //this is a data relation
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drRow = (DataRowView)e.Item.DataItem;
            // Gives this student's rows from the Schedules table, in the sorted order of that
            // table.
            DataView dv = drRow.CreateChildView("StuRefNum");
            ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_schedule")).DataSource = dv;
            ((System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_schedule")).DataBind();
        }
    }

    //*Render Schedule
    //comes from one student from one building
    //all need to be from seomeone in one building
    protected void RunQuickViewSchedule()
    {
        // Students, teachers and grades tables are scoped by year only. The rest below are scoped
        // by year and the student's building, and Static_Terms has no scope.
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string tcTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string rmTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", pStudentDbBuildingNumber);
        string trmTable = "Static_Terms";
        string sgTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string cuTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", pStudentDbBuildingNumber);
        string scTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", pStudentDbBuildingNumber);
        string csTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", pStudentDbBuildingNumber);
        string saTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData", pStudentDbBuildingNumber);

        //Load school info
        //set per this year
        short strSchoolLicYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The school name and address are run through StringCleaner, because both are put between
        // quotes as literals in the student SELECT.
        string licName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        licName = GalmeNia.Common_thread_safe.StringCleaner(licName);
        string licCity = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        licCity = GalmeNia.Common_thread_safe.StringCleaner(licCity);
        // For example, a schoolSpecsYear of 2023 gives "2023-2024".
        string strCurrentSchoolYear = strSchoolLicYear + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        //*report parameters
        int numberOfDaysInWeek = ScheduleUtils.GetDaysInWeek();
        int numberOfPeriodsPerDay = ScheduleUtils.GetPeriodsPerDay();
        string strDateCriteriaForScheduleDates = "";
        int minCourseParts = 0;
        int maxCourseParts = 0;
        bool hasUnscheduledPeriods = false;
        bool[,,,] arrCourseAvail;
        // Indexed [room number, day, term slot]. Room numbers index these arrays and arrRooms
        // directly, so they must lie in 0..199. There are four term slots, numbered 0 to 3.
        bool[,,] arrRoomUsed = new bool[200, numberOfDaysInWeek + 1, 4];
        // Per room and term slot, whether the room was used on any day. This decides which rooms
        // go into a slot's study-hall description.
        bool[,] arrRoomUsedAdded = new bool[200, 4];
        bool sstStarted = false;
        // For each of the four term slots: arrSST holds the built description text. arrSSTFound is
        // 0 for nothing found, 1 for a row with its own term name, and 2 for a merged row.
        // arrSSTTerms holds the term code given to the filler row.
        string[] arrSST = new string[4];
        int[] arrSSTFound = new int[4];
        int[] arrSSTTerms = new int[4];
        string[] arrRooms = new string[200];
        //*get building specific options
        int semTriSortPreference = GetSemTriSortPreference();
        string strLoadBusHeader = PrireTia.Common.LoadPreference("BusHeader", "Bus");
        string strLoadAdvHeader = PrireTia.Common.LoadPreference("AdvHeader", "Adv");

        DataTable dtAdmin = PrireTia.Common.LoadAdminSettings();
        // Reads the label shown as the course name of generated filler rows, taken from the first
        // admin settings row.
        string sUSText = dtAdmin.Rows[0]["UnscheduledPeriodText"].ToString();

        // Preferences 0 and 2 group the twelve parts into four slots of three. Any other value
        // groups them into three slots of four and leaves the fourth slot unused.
        bool hasSpecialSemTriCase = true;
        switch (semTriSortPreference)
        {
            case 0:
                break;
            case 2:
                break;
            default:
                hasSpecialSemTriCase = false;
                break;
        }

        string extraTeacherColumn = "";
        string extraTeacherJoinLine = "";
        string strAddCounselorToPrint = PrireTia.Common.LoadPreference("CounselorField", "");
        // A non-empty preference names a student column holding a teacher number. The teachers
        // table is joined a second time on it to get the counselor name. Otherwise an empty
        // Counselor column keeps the result shape the same.
        if (strAddCounselorToPrint.Length > 0)
        {
            extraTeacherColumn = ", t2.Teacher AS Counselor";
            extraTeacherJoinLine = "   LEFT JOIN " + tcTable + " t2 ON s." + strAddCounselorToPrint + "=t2.TeacherNumber";
        }
        else
        {
            extraTeacherColumn = ", '' AS Counselor";
        }

        //*run data
        //run criteria string
        int computerImpactSpecialCaseIndicator = 0;
        // These fixed values make parts 1 to 12 count as real parts. Setting the indicator to 1
        // picks the merge branch used later when filler rows are cleaned up.
        minCourseParts = 1;
        maxCourseParts = 12;
        strDateCriteriaForScheduleDates = "";
        computerImpactSpecialCaseIndicator = 1;


        //a single student quickview - must enable these values
        string strSingleStudentCriteria = "";
        string strOrderByCriteria = "";
        // Restricts both queries to this one student, with the reference escaped for a MySQL
        // string literal.
        strSingleStudentCriteria = "AND s.StuRefNum IN ('" + MySqlHelper.EscapeString(pStuRefNum) + "') ";
        strOrderByCriteria = "ORDER BY s.StudentID;";

        //Get student index
        string strStudentExclusion = strSingleStudentCriteria;

        // Gives one header row per matching student. LineCount starts at 0 and is filled after
        // sorting with that student's schedule row count.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT s.StuRefNum , '" + licName + @"' AS SchoolName , '"
                + licCity + @"' AS SchoolAddress , '" + strCurrentSchoolYear
                + @"' AS SchoolYear , s.StudentID , t.Teacher , s.Gender , s.Grade , 0 AS LineCount , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth "
                + extraTeacherColumn
                + @" FROM " + stuTable + @" s LEFT JOIN " + tcTable + @" t ON s.HomeRoom = t.TeacherNumber "
                + extraTeacherJoinLine
                + @" WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + pStudentDbBuildingNumber
                + @" AND s.LastName <> '' AND s.FirstName <> '' "
                + strStudentExclusion
                + strOrderByCriteria);


        //Build and execute student's schedule query
        string strScheduleSelect = ", CASE WHEN ((sg.FromDate is NULL) OR (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName "; //this is the ZENRETIX standard - asterisk instead of the orange sphere!
        // The SPACE and 0 columns only reserve room in the result for values computed in C# below:
        // TermName, DaysGrid, SemTri, StudyHallFlag and StudyHallDescr.
        string strScheduleQuery = @"SELECT sg.StuRefNum , CAST(sg.Courses AS SIGNED) AS CourseNum , c.UserCourseID , sg.Sections , cs.Period " + strScheduleSelect + ", c.BlockLength , cs.TermCode , SPACE(12) AS TermName ";

        //Build day met query
        for (int day = 1; day <= numberOfDaysInWeek; day++)
        {
            // Pivots the day rows into columns. For example, with 5 days this adds Day1..Day5,
            // each the sum of IsDayMet for that day. The GROUP BY on student, course and section
            // collapses the joined day rows into one row per section.
            strScheduleQuery = strScheduleQuery + ", SUM(IF(csd.DayNumber=" + day + @", csd.IsDayMet, 0)) AS Day" + day;
        }

        //Where criteria
        strScheduleQuery = strScheduleQuery + ", SPACE(12) AS DaysGrid , t.Teacher , r.Room , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr " +
                    " , st.IsPart1, st.IsPart2, st.IsPart3" +
                    " , st.IsPart4, st.IsPart5, st.IsPart6" +
                    " , st.IsPart7, st.IsPart8, st.IsPart9" +
                    " , st.IsPart10, st.IsPart11, st.IsPart12 " +
                    "FROM " + sgTable + " sg JOIN " + stuTable + @" s ON sg.StuRefNum = s.StuRefNum "
                       + @"LEFT JOIN " + scTable + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                       + @"LEFT JOIN " + cuTable + @" c ON cs.CourseNum = c.CourseNum "
                       + @"LEFT JOIN " + csTable + @" csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID "
                       + @"LEFT JOIN " + tcTable + @" t ON cs.Teacher = t.TeacherNumber "
                       + @"LEFT JOIN " + rmTable + @" r ON cs.Room = r.RoomNumber "
                       + @"LEFT JOIN " + trmTable + @" st ON cs.TermCode = st.TermCode "
                       + @"WHERE s.DbBuildingNumber = " + pStudentDbBuildingNumber
                       + @" AND s.IsMember = 1 AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL"
                       + @" AND cs.Period <> 255 AND cs.Period IS NOT NULL"
                       + @" AND s.LastName <> '' AND s.FirstName <> '' " //this is redundant here now since we already filtered the student list and only passes in IDs but would be best standard to include anyway.
                       + strSingleStudentCriteria
                       + strDateCriteriaForScheduleDates
                       + @" GROUP BY sg.StuRefNum, sg.Courses, sg.Sections "
                               + @"ORDER BY sg.StuRefNum, cs.Period;";

        // Clone copies only the schema. The block-period rows are gathered in the clone while
        // dtCourses is being enumerated and are imported afterwards, because adding rows during
        // the foreach would break the enumeration.
        DataTable dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strScheduleQuery);
        DataTable dtCourses_Tmp = dtCourses.Clone();

        //*put in other things.
        DataTable dtStudyHallZones = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + saTable);
        // Loads every room of the building so a room number can be turned into its display name
        // through arrRooms.
        DataTable dtRooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + rmTable);
        // Clearing arrRooms leaves null for any room number not in the table, which then adds
        // nothing when concatenated into a description.
        System.Array.Clear(arrRooms, 0, arrRooms.Length);
        foreach (DataRow dr in dtRooms.Rows)
        {
            // The room number doubles as the array index, so it must be below 200.
            int rmNum = Convert.ToInt16((dr["RoomNumber"]).ToString());
            arrRooms[rmNum] = dr["Room"].ToString();
        }

        //Setup few vars
        int iDnTerm = 0;
        string iDsDaysMet = "";

        //Setup a few other variables for the first loop.
        DataRow drCourseTmp;


        foreach (DataRow drCourse in dtCourses.Rows)
        {
            // From school year 2021 on, the displayed CourseNum is replaced by the row's
            // UserCourseID.
            if (strSchoolLicYear >= 2021)
            {
                //Correct Course number to use the User CourseID instead of ISC2 (since in Students-R and we need the proper 01-xxxx year format and ISC2 schedules display like 012-02-xxxxx
                drCourse["CourseNum"] = drCourse["UserCourseID"];
            }


            //Begin
            iDsDaysMet = "";

            // Builds a grid with one character per day. For example, with 5 days and Day1 = 1,
            // Day3 = 1 and the others 0, the result is "1-3--".
            for (int day = 1; day <= numberOfDaysInWeek; day++)
            {
                bool bisMet = Convert.ToBoolean(Convert.ToInt16(drCourse["Day" + day].ToString()));
                if (bisMet)
                {
                    iDsDaysMet = iDsDaysMet + day;
                }
                else
                {
                    iDsDaysMet = iDsDaysMet + "-";
                }
            }
            drCourse["DaysGrid"] = iDsDaysMet;


            iDnTerm = Convert.ToInt16(drCourse["TermCode"].ToString());
            // The display name of the section's term code is written into TermName.
            iDsDaysMet = ScheduleUtils_thread_safe.GenerateTermDisplayName(iDnTerm, iDnTerm); //We send the term code twice because only the term code being passed in is being used.
            drCourse["TermName"] = iDsDaysMet;

            // SemTri is the first sort key of the final view, so it groups rows by the sem/tri
            // preference before they are ordered by period.
            drCourse["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, iDnTerm);

            //compute, compare, merge
            int iDnBlockLength = Convert.ToInt16(drCourse["BlockLength"].ToString());
            // A block course also fills the next BlockLength periods. For example, Period 3 with
            // BlockLength 2 adds rows for periods 4 and 5. Periods past the periods per day are
            // dropped.
            if (iDnBlockLength > 0)
            {
                //set up first course
                for (int s = 1; s <= iDnBlockLength; s++)
                {
                    int iDnPeriodTmp = 0;

                    iDnPeriodTmp = Convert.ToInt16(drCourse["Period"].ToString()) + s;
                    if (iDnPeriodTmp <= numberOfPeriodsPerDay)
                    {
                        drCourseTmp = dtCourses_Tmp.NewRow();
                        drCourseTmp["StuRefNum"] = drCourse["StuRefNum"].ToString();
                        drCourseTmp["CourseNum"] = drCourse["CourseNum"].ToString();
                        drCourseTmp["Sections"] = drCourse["Sections"].ToString();
                        drCourseTmp["Period"] = iDnPeriodTmp;
                        drCourseTmp["CourseName"] = drCourse["CourseName"].ToString();
                        // Copies get BlockLength 0, so they are not expanded again and read as
                        // plain single-period rows. UserCourseID and StudyHallDescr are not
                        // copied.
                        drCourseTmp["BlockLength"] = 0;
                        drCourseTmp["TermCode"] = drCourse["TermCode"].ToString();
                        drCourseTmp["SemTri"] = drCourse["SemTri"].ToString();
                        drCourseTmp["TermName"] = drCourse["TermName"].ToString();
                        drCourseTmp["DaysGrid"] = drCourse["DaysGrid"].ToString();

                        drCourseTmp["Teacher"] = drCourse["Teacher"].ToString();
                        drCourseTmp["Room"] = drCourse["Room"].ToString();

                        for (int day = 1; day <= numberOfDaysInWeek; day++)
                        {
                            drCourseTmp["Day" + day] = drCourse["Day" + day].ToString();
                        }
                        for (int part = 1; part <= 12; part++)
                        {
                            drCourseTmp["IsPart" + part] = drCourse["IsPart" + part].ToString();
                        }
                        drCourseTmp["StudyHallFlag"] = drCourse["StudyHallFlag"].ToString();

                        dtCourses_Tmp.Rows.Add(drCourseTmp);
                    }
                }
            }
        }
        // Now that the loop over dtCourses has ended, the block rows can be added to it safely.
        foreach (DataRow dr in dtCourses_Tmp.Rows)
        {
            dtCourses.ImportRow(dr);
        }


        //put in more needed arrays
        string[] arrStuNum = new string[dt_students.Rows.Count];
        // The arrays are sized to the student rows. Entries are filled only for distinct
        // references, and arrIndex counts them.
        int[] arrGrade = new int[dt_students.Rows.Count];
        // Indexed [student, part 0..12, day 0-based, period 0..periods per day]. A true value
        // means that slot is taken.
        bool[,,,] arrCoursePartAvail = new bool[dt_students.Rows.Count + 1, 13, numberOfDaysInWeek, numberOfPeriodsPerDay + 1]; //studnets, parts, days, periods
        int arrIndex = 0; //stopped using prior 
        // Duplicate references are skipped, so each student gets one index. That index is then
        // shared by arrGrade, arrCoursePartAvail and arrCourseAvail.
        foreach (DataRow dr in dt_students.Rows)
        {
            string sStuNum = dr["StuRefNum"].ToString();
            int sStuNumAt = Array.IndexOf(arrStuNum, sStuNum);
            if (sStuNumAt < 0)
            { //not found
                arrStuNum[arrIndex] = dr["StuRefNum"].ToString();
                arrGrade[arrIndex] = Convert.ToInt16(dr["Grade"].ToString());
                arrIndex = arrIndex + 1;
            }
        }

        // After the clear, only parts outside minCourseParts..maxCourseParts are set to true. With
        // 1..12 that is part 0 alone, so it never counts as free.
        Array.Clear(arrCoursePartAvail, 0, arrCoursePartAvail.Length);
        for (int i = 0; i <= dt_students.Rows.Count; i++) //zero based because of filling in with not-availability
        {
            for (int part = 0; part <= 12; part++)
            {
                for (int day = 0; day < numberOfDaysInWeek; day++)
                {
                    for (int period = 0; period <= numberOfPeriodsPerDay; period++)
                    {
                        if (part < minCourseParts | part > maxCourseParts)
                        {
                            arrCoursePartAvail[i, part, day, period] = true;
                        }
                    }
                }
            }
        }
        string iDsStuNum;
        // Marks every slot that a course row takes. For each part its term sets and each day it
        // meets, the slot at its Period is marked. Block copies add their extra periods here as
        // well.
        foreach (DataRow dr in dtCourses.Rows)
        {
            iDsStuNum = dr["StuRefNum"].ToString();
            int iDsStuNumAt = Array.IndexOf(arrStuNum, iDsStuNum);
            if (iDsStuNumAt >= 0)
            { //founD
                for (int part = minCourseParts; part <= maxCourseParts; part++)
                {
                    bool iBPart = Convert.ToBoolean(dr["IsPart" + part].ToString());
                    if (iBPart)
                    {
                        int iNPeriod = Convert.ToInt16(dr["Period"].ToString());
                        // Only periods from 0 to the periods per day are marked. Rows outside that
                        // range are ignored.
                        if (iNPeriod >= 0 & iNPeriod <= numberOfPeriodsPerDay)
                        {
                            for (int day = 1; day <= numberOfDaysInWeek; day++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(dr["Day" + day].ToString())))
                                {
                                    arrCoursePartAvail[iDsStuNumAt, part, day - 1, iNPeriod] = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        //Zero out double-course results

        arrCourseAvail = new bool[dt_students.Rows.Count + 1, numberOfPeriodsPerDay + 1, numberOfDaysInWeek, 4]; //stu, period, day, term
        // Collapses the parts into term slots. A slot counts as filled only when every part in its
        // group is taken. For example, with the three-part layout, a course whose term sets only
        // IsPart1 and IsPart2 leaves slot 0 open because part 3 is free.
        for (int iStuID = 0; iStuID <= (arrIndex - 1); iStuID++)
        { //cell
            for (int iP = 0; iP <= numberOfPeriodsPerDay; iP++)
            { //row
                for (int iD = 0; iD < numberOfDaysInWeek; iD++)
                { //column
                    if (hasSpecialSemTriCase)
                    {
                        if ((arrCoursePartAvail[iStuID, 1, iD, iP] && arrCoursePartAvail[iStuID, 2, iD, iP]) && arrCoursePartAvail[iStuID, 3, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 0] = true; //set for entire year
                        }
                        if ((arrCoursePartAvail[iStuID, 4, iD, iP] && arrCoursePartAvail[iStuID, 5, iD, iP]) && arrCoursePartAvail[iStuID, 6, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 1] = true; //set for trimester 2
                        }
                        if ((arrCoursePartAvail[iStuID, 7, iD, iP] && arrCoursePartAvail[iStuID, 8, iD, iP]) && arrCoursePartAvail[iStuID, 9, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 2] = true; //set for trimester 3
                        }
                        if ((arrCoursePartAvail[iStuID, 10, iD, iP] && arrCoursePartAvail[iStuID, 11, iD, iP]) && arrCoursePartAvail[iStuID, 12, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 3] = true; //set for second semester
                        }
                    }
                    else
                    {
                        if (((arrCoursePartAvail[iStuID, 1, iD, iP] && arrCoursePartAvail[iStuID, 2, iD, iP])
                                 && arrCoursePartAvail[iStuID, 3, iD, iP]) && arrCoursePartAvail[iStuID, 4, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 0] = true; //set for entire year
                        }
                        if (((arrCoursePartAvail[iStuID, 5, iD, iP] && arrCoursePartAvail[iStuID, 6, iD, iP]) && arrCoursePartAvail[iStuID, 7, iD, iP])
                                 && arrCoursePartAvail[iStuID, 8, iD, iP])
                        {
                            arrCourseAvail[iStuID, iP, iD, 1] = true; //set for semester 1
                        }
                        if ((((arrCoursePartAvail[iStuID, 9, iD, iP] && arrCoursePartAvail[iStuID, 10, iD, iP]) && arrCoursePartAvail[iStuID, 11, iD, iP])
                                 && arrCoursePartAvail[iStuID, 12, iD, iP]))
                        {
                            arrCourseAvail[iStuID, iP, iD, 2] = true; //set for semester 2
                        }
                        // Being always true, the fourth slot never produces a filler row in this
                        // layout.
                        arrCourseAvail[iStuID, iP, iD, 3] = true; //set for MP - Now no longer used
                    }
                }
            }
        }

        //*first do by term
        for (int iStuID = 0; iStuID <= (arrIndex - 1); iStuID++)
        { //arrIndex-1 since we began arrIndex at 0
            // Period 0 is not scanned, so only periods 1 to the periods per day can get study-hall
            // filler rows.
            for (int piPer = 1; piPer <= numberOfPeriodsPerDay; piPer++)
            {
                // Reset for each period. It turns true if any term slot on any day is open for
                // this student.
                hasUnscheduledPeriods = false;
                for (int franTerm = 0; franTerm < 4; franTerm++)
                {
                    for (int iDay = 0; iDay < numberOfDaysInWeek; iDay++)
                    {
                        // An open slot is assigned the study-hall room set for the student's
                        // grade, term slot, day and period.
                        if (!arrCourseAvail[iStuID, piPer, iDay, franTerm])
                        {
                            DataView dv = dtStudyHallZones.DefaultView;
                            // DayOfCycle uses the 0-based day, while PeriodOfDay is the 1-based
                            // period minus one. If no zone matches, room 0 is used.
                            dv.RowFilter = "Grade=" + arrGrade[iStuID] + " AND Term=" + franTerm + " AND DayOfCycle=" + iDay + " AND PeriodOfDay=" + (piPer - 1);
                            int iNRoom = 0;
                            if (dv.Count > 0)
                            {
                                iNRoom = Convert.ToInt16(dv[0]["Room"].ToString());
                            }
                            arrRoomUsed[iNRoom, iDay, franTerm] = true;
                            arrRoomUsedAdded[iNRoom, franTerm] = true;
                            hasUnscheduledPeriods = true;
                        }
                    }
                }

                // Builds one description for each term slot by joining every room used in that
                // slot, in ascending room number.
                if (hasUnscheduledPeriods)
                {
                    for (int iTerm = 0; iTerm < 4; iTerm++)
                    {
                        arrSSTFound[iTerm] = 0;
                        // sstStarted makes only the first used room of a slot set its term code
                        // and reset its text. The following rooms just append.
                        sstStarted = true;
                        for (int iSST = 0; iSST < 200; iSST++)
                        {
                            if (arrRoomUsedAdded[iSST, iTerm])
                            {
                                if (sstStarted)
                                {
                                    // Filler term codes per slot are 4 to 7 in the three-part
                                    // layout, and 8, 9, 10, 10 otherwise.
                                    if (hasSpecialSemTriCase)
                                    {
                                        switch (iTerm)
                                        {
                                            case 0:
                                                arrSSTTerms[iTerm] = 4;
                                                break;
                                            case 1:
                                                arrSSTTerms[iTerm] = 5;
                                                break;
                                            case 2:
                                                arrSSTTerms[iTerm] = 6;
                                                break;
                                            case 3:
                                                arrSSTTerms[iTerm] = 7;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (iTerm)
                                        {
                                            case 0:
                                                arrSSTTerms[iTerm] = 8;
                                                break;
                                            case 1:
                                                arrSSTTerms[iTerm] = 9;
                                                break;
                                            case 2:
                                                arrSSTTerms[iTerm] = 10;
                                                break;
                                            case 3:
                                                arrSSTTerms[iTerm] = 10;
                                                break;
                                        }
                                    }
                                    arrSST[iTerm] = "";
                                    arrSSTFound[iTerm] = 1;
                                    sstStarted = false;
                                }
                                // Gives one character per day for this room. For example, with 5
                                // days and the room used on days 1, 3 and 5, the grid is "1-3-5".
                                string daysMetString = "";
                                for (int dc = 0; dc < numberOfDaysInWeek; dc++)
                                {
                                    if (arrRoomUsed[iSST, dc, iTerm])
                                    {
                                        daysMetString = daysMetString + (dc + 1);
                                    }
                                    else
                                    {
                                        daysMetString = daysMetString + "-";
                                    }
                                }
                                // The caret runs turn into &nbsp; padding in StudyHallDescription.
                                // Each room adds its day grid, then its room name, then five
                                // carets as padding, for example "1-3-5^^^Room^^^^^".
                                daysMetString = daysMetString + "^^^";
                                daysMetString = daysMetString + arrRooms[iSST];
                                daysMetString = daysMetString + "^^^^";
                                daysMetString = daysMetString + "^";
                                arrSST[iTerm] = arrSST[iTerm] + daysMetString;
                            }
                        }
                    }
                    //clean up - do as needed.  Let's do it anyway
                    if (hasSpecialSemTriCase)
                    {
                        // The indicator was set to 1 above, so in this layout only case 1 runs.
                        switch (computerImpactSpecialCaseIndicator)
                        {
                            case 2:
                            case 8:
                                if ((arrSSTFound[0] > 0 & arrSSTFound[1] > 0) && arrSST[0].Equals(arrSST[1]))
                                {
                                    arrSSTFound[0] = 2;
                                    arrSSTFound[1] = 0;
                                }
                                break;
                            case 3:
                            case 10:
                                if ((arrSSTFound[2] > 0 & arrSSTFound[3] > 0) && arrSST[2].Equals(arrSST[3]))
                                {
                                    arrSSTFound[2] = 2;
                                    arrSSTFound[3] = 0;
                                }
                                break;
                            // With preference 0 or 2, if slots 0 and 1 have the same description
                            // they become one row with term code 2. If slots 2 and 3 match, they
                            // become one row with term code 3.
                            case 1:
                                if (semTriSortPreference == 0 || semTriSortPreference == 2)
                                {
                                    if ((arrSSTFound[0] > 0 & arrSSTFound[1] > 0) && arrSST[0].Equals(arrSST[1]))
                                    {
                                        arrSSTFound[0] = 1;
                                        arrSSTFound[1] = 0;
                                        arrSSTTerms[0] = 2;
                                    }
                                    if ((arrSSTFound[2] > 0 & arrSSTFound[3] > 0) && arrSST[2].Equals(arrSST[3]))
                                    {
                                        arrSSTFound[2] = 1;
                                        arrSSTFound[3] = 0;
                                        arrSSTTerms[2] = 3;
                                    }
                                }
                                break;
                            case 9:
                                if ((arrSSTFound[1] > 0 & arrSSTFound[2] > 0) && arrSST[1].Equals(arrSST[2]))
                                {
                                    arrSSTFound[1] = 2;
                                    arrSSTFound[2] = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // With the indicator set to 1, none of these cases match, so no slots are
                        // merged in this layout.
                        switch (computerImpactSpecialCaseIndicator)
                        {
                            case 2:
                            case 5:
                                if ((arrSSTFound[0] > 0 & arrSSTFound[1] > 0) && arrSST[0].Equals(arrSST[1]))
                                {
                                    arrSSTFound[0] = 2;
                                    arrSSTFound[1] = 0;
                                }
                                break;
                            case 3:
                            case 6:
                                if ((arrSSTFound[1] > 0 & arrSSTFound[2] > 0) && arrSST[1].Equals(arrSST[2]))
                                {
                                    arrSSTFound[1] = 2;
                                    arrSSTFound[2] = 0;
                                }
                                break;
                        }
                    }
                    // Adds one filler row for each slot still marked found. Rows with flag 1 get a
                    // term name. Rows with flag 2 keep an empty TermName, and StudyHallDescription
                    // shows the description for either.
                    for (int iSST = 0; iSST <= 3; iSST++)
                    {
                        if (arrSSTFound[iSST] > 0)
                        {
                            DataRow dtSST = dtCourses.NewRow();
                            dtSST["StuRefNum"] = arrStuNum[iStuID];
                            dtSST["Period"] = piPer;
                            dtSST["CourseName"] = sUSText;
                            dtSST["TermCode"] = arrSSTTerms[iSST];
                            if (arrSSTFound[iSST] == 1)
                            {
                                dtSST["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(arrSSTTerms[iSST], arrSSTTerms[iSST]);
                            }
                            dtSST["StudyHallFlag"] = arrSSTFound[iSST];
                            dtSST["StudyHallDescr"] = arrSST[iSST];

                            dtSST["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semTriSortPreference, arrSSTTerms[iSST]);
                            dtCourses.Rows.Add(dtSST);
                        }
                    }
                    // Room usage is cleared after each period that had gaps, so the next period
                    // starts with no rooms. Periods with no gaps set nothing and need no clearing.
                    Array.Clear(arrRoomUsed, 0, arrRoomUsed.Length);
                    Array.Clear(arrRoomUsedAdded, 0, arrRoomUsedAdded.Length);
                }

            }
        }


        //sort
        dtCourses.DefaultView.Sort = "SemTri, Period, TermCode, CourseName";
        // ToTable keeps the sorted order, so the nested repeater lists rows by SemTri, then
        // period, term code and name.
        dtCourses_Tmp = dtCourses.DefaultView.ToTable();

        string sStudent = "";
        foreach (DataRow dr in dt_students.Rows)
        {
            sStudent = dr["StuRefNum"].ToString();
            // The filter leaves only this student's rows, and their count is stored as LineCount
            // on the header row.
            dtCourses_Tmp.DefaultView.RowFilter = "StuRefNum=" + sStudent;
            dr["LineCount"] = dtCourses_Tmp.DefaultView.Count;
        }
        // The filter is cleared, or later child views would see only the last student's rows.
        dtCourses_Tmp.DefaultView.RowFilter = ""; //clear filter

        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(dt_students);
        dataSet.Tables[0].TableName = "Students";
        dataSet.Tables.Add(dtCourses_Tmp);
        dataSet.Tables[1].TableName = "Schedules";
        // The relation is named "StuRefNum" for rpt_students_ItemDataBound. The false argument
        // adds no unique or foreign-key constraints between the tables.
        DataRelation dataRelation = new DataRelation("StuRefNum", dataSet.Tables[0].Columns["StuRefNum"], dataSet.Tables[1].Columns["StuRefNum"], false);
        dataSet.Relations.Add(dataRelation);
        rpt_students.DataSource = dataSet.Tables[0].DefaultView;
        rpt_students.DataBind();

    }

    protected int GetSemTriSortPreference()
    {
        int result = 0;
        // Reads the building's admin table, so pStudentDbBuildingNumber must already be set.
        string q = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pStudentDbBuildingNumber);
        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + q);
        if (dt1.Rows.Count > 0)
        {
            result = Convert.ToInt32(dt1.Rows[0]["SortScheduleByPreference"].ToString());
        }
        return result;
    }

    //Obtains DbBuilding Number for student having stuRefNum
    protected int GetStudentDbBuildingNumber(string stuRefNum)
    {
        // The student is looked up in the current year's table without any building filter.
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable dt_dbBuildingNumber = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DbBuildingNumber FROM " + stuTable +
            @" s  WHERE StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "';");
        // Only exactly one match counts. Zero or several rows prompt the programmer message and
        // return building 0.
        if (dt_dbBuildingNumber.Rows.Count == 1)
        {
            return Convert.ToInt32(dt_dbBuildingNumber.Rows[0]["DbBuildingNumber"]);
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Unable to find building number for stuRefNum " + stuRefNum + ".");
            return 0;
        }
    }
}
