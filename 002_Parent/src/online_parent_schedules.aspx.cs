/*
 * Shows a parent the class schedule of one student from the family, chosen in a drop-down. On the
 * first request, and again whenever the drop-down selection changes, the code splits the selected
 * value into a student reference and a building number. It then checks a building flag that turns
 * schedule display on or off. If the flag allows it, it builds a DataSet in which a Students table
 * is the parent of a Schedules table through a relation on StuRefNum. The outer repeater binds to
 * the Students rows, and each item binds a nested repeater to its own child schedule rows. The
 * language code, family reference and student list are kept in ViewState across postbacks, while
 * the report-period text is a plain field that LoadSchedule sets.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using ZENRETIX_Custom;
using PrireTia;
using TelmeLio;
using LantaVo;

using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class online_parent_schedules : System.Web.UI.Page
{
    /// <summary>
    /// Server controls declared in the page markup; ASP.NET assigns them by matching control ID
    /// when it builds the page.
    /// </summary>
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected DropDownList ddl_student_names;
    protected Button btn_print;
    protected PlaceHolder ph_access;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Repeater rpt_student;
    protected PlaceHolder ph_no_access;
    protected Panel pnl_no_access;
    protected Label lbl_no_access;



    /// <summary>
    /// Report label read back through ReportPeriod. LoadSchedule overwrites it for each recognised
    /// display term. Because it is an ordinary field on a new page instance each request, it holds
    /// this initial value on any request where LoadSchedule does not run.
    /// </summary>
    private string strReportPeriod = "Sem 2";

    /// <summary>
    /// Language code kept in ViewState so that postbacks can re-apply the translation without
    /// asking Language again. It returns an empty string until Page_Load sets it.
    /// </summary>
    public string parent_language
    {
        get
        {
            if (this.ViewState["parent_language"] != null)
                return (string)this.ViewState["parent_language"];
            else
                return string.Empty;
        }
        set { this.ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Family reference kept in ViewState. LoadSchedule parses it into the WHERE clause, so it must
    /// be set before the first schedule load. It returns an empty string when unset, which parses
    /// to 0.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            if (this.ViewState["FamRefNum"] != null)
                return (string)this.ViewState["FamRefNum"];
            else
                return string.Empty;
        }
        set { this.ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// Table of the parent's students, stored in ViewState so it survives postbacks. The getter
    /// returns null until LoadStudents has run.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            if (this.ViewState["studentsOfParent"] != null)
                return (DataTable)this.ViewState["studentsOfParent"];
            else
                return null;
        }
        set { this.ViewState["studentsOfParent"] = value; }
    }

    /// <summary>
    /// The master page can only be chosen this early in the page lifecycle. ASP.NET rejects a
    /// MasterPageFile change made after PreInit, so this selection cannot move to Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
            this.Page.MasterPageFile = "~/Mobile.master";
        else
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
    }

    /// <summary>
    /// Does its work only on the first GET. Later student changes arrive through
    /// ddl_student_names_SelectedIndexChanged, and the other values come back from ViewState.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The drop-down has to be filled before GetStuRefNum runs, because GetStuRefNum reads
            // SelectedValue. With a freshly bound list, that value belongs to the first student.
            LoadStudents();
            // Set before LoadSchedule, whose Students query filters on this family reference.
            pFamRefNum = Parent.GetOnlineParentRefNum();

            string stu_ref = GetStuRefNum();

            // Sets the default visibility first; CheckAccess may then reverse it when the building
            // has schedules switched off.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // An empty list gives SelectedValue "", which splits to a single empty string. The
            // length test then fails, and the && short-circuit stops CheckAccess and
            // GetStuBuildingNum from running; GetStuBuildingNum would need a second element after
            // the hyphen.
            if(stu_ref.Length > 0 && CheckAccess())
            { 
                DataSet myDataSet = LoadSchedule(stu_ref, GetStuBuildingNum());

                // Binds to table 0, the Students table. Each repeater item then pulls its schedule
                // rows through the DataSet relation in rpt_student_ItemDataBound.
                rpt_student.DataSource = myDataSet.Tables[0].DefaultView;
                rpt_student.DataBind();
            }

            // Runs after CheckAccess so that TranslateLanguage can replace the English no-access
            // text with the translated one.
            parent_language = Language.GetDefaultLanguage();
            if (parent_language != "en")
                TranslateLanguage();

            update_panel_main.Update();
        }
    }
        
    /// <summary>
    /// Reads IsScheduleCheck from the first admin-info row of the selected student's building and
    /// turns it into a boolean. When the flag is true, the schedule area is shown and printing is
    /// allowed. When it is false, the schedule area is hidden, the no-access message is shown and
    /// the print button is disabled. The return value lets callers skip the schedule query.
    /// </summary>
    protected bool CheckAccess()
    {
        bool checkedAcess = Convert.ToBoolean(Parent.LoadAdminInfo(GetStuBuildingNum()).Rows[0]["IsScheduleCheck"]);
        if (checkedAcess == true)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            if(checkedAcess == false)
            {
                lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }
            btn_print.Enabled = false;
        }
        return checkedAcess;
    }

    /// <summary>
    /// Fetches the parent's students and caches them in ViewState, then binds them to the
    /// drop-down. Each item's value comes from the StuRefBuilding column, which GetStuRefNum and
    /// GetStuBuildingNum split on a hyphen.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = Parent.GetOnlineParentStudents(false);
        
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }

    /// <summary>
    /// Handles a new student choice on postback. When access is denied, the repeater is not
    /// rebound, but CheckAccess has already hidden the placeholder that holds it. The translation
    /// is re-applied because CheckAccess may have just written English text into lbl_no_access.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (GetStuRefNum().Length > 0 && CheckAccess())
        {
            DataSet myDataSet = LoadSchedule(GetStuRefNum(), GetStuBuildingNum());

            rpt_student.DataSource = myDataSet.Tables[0].DefaultView;
            rpt_student.DataBind();
        }

        if (parent_language != "en")
            TranslateLanguage();

        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the two-table DataSet for one student in one building. It works in this order: it
    /// reads building settings and the display term, queries the student and contact rows, queries
    /// the scheduled sections with one column per cycle day, and fills in day grids, term names and
    /// extra rows for blocked periods. It then marks which term-part, day and period slots are
    /// occupied, and can add study hall rows for free slots. Finally it sorts the schedule rows,
    /// counts rows per student and links the two tables on StuRefNum.
    /// </summary>
    protected DataSet LoadSchedule(string stu_ref, string stuBuilding)
    {
        string addSelect;       //Term filter added to the schedule WHERE clause. May be blank.
        string sqlString;   //working SQL string
        string addStuRef;  //Add to WHERE clause (i.e., "AND s.StuRefNum = 345") for the single StuRef
        int bldgNumInt; //Building number as integer

        addSelect = "";
        long stuRefValue;
        // A reference that does not parse leaves stuRefValue at 0. Only the numeric value reaches
        // the SQL text, so the filter becomes "AND s.StuRefNum = 0" rather than the raw input.
        long.TryParse(stu_ref, out stuRefValue);
        addStuRef = "AND s.StuRefNum = " + stuRefValue.ToString() + " ";

        //-------------Pull In Local Building specs------------//
        bldgNumInt = Convert.ToInt16(stuBuilding);

        // Some table names depend only on the academic year and others on year and building. The
        // building-specific ones, such as rooms, courses, sections and study data, use bldgNumInt,
        // so "007" from the drop-down becomes building 7 here.
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string scro = "StuContactRefOther";
        string sysinfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string contacts = "Contacts";
        string scr = "StuContactRef";
        string cp = "ContactsPhones";
        string rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", bldgNumInt);
        string static_terms = "Static_Terms";
        string schedule_grades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", bldgNumInt);
        string course_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", bldgNumInt);
        string course_sections_days = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays", bldgNumInt);
        string study_data = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData", bldgNumInt);
        string days_cycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", bldgNumInt);
        string admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", bldgNumInt);

        // The value this call returns is unused here; the state code is read from
        // CurrentBuildingSpecs on the next line.
        Lic_Specs.GetABuildingSpecsByBldgNum(bldgNumInt);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Convert.ToInt16 on a missing session entry (null) gives 0, which selects the sg.Courses
        // branch for CourseNumDisplay below.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int yearFirstNum = Lic_Specs.GetABuildingSpecsByBldgNum(bldgNumInt).lic_yearAsOfFall;
        int yearSecondNum = Lic_Specs.GetABuildingSpecsByBldgNum(bldgNumInt).lic_yearAsOfFall + 1;
        // Two consecutive years concatenated, e.g. a fall year of 2023 gives "20232024". The
        // ScheduleUtils calls use this as their year key.
        string year_table = yearFirstNum.ToString() + yearSecondNum.ToString();


        #region "Get The Admin Info"

        sqlString = "SELECT * FROM " + admin_info + ";";
        DataTable myAdminInfo = DataAccess.RunSqlQuerywithDataTable(sqlString);

        // Defaults to 1, which the switch below treats as the whole year with parts 1 to 12, when
        // the admin table has no rows.
        int displayTerm = 1;
        if (myAdminInfo.Rows.Count > 0)
        {
            displayTerm = Convert.ToInt32(myAdminInfo.Rows[0]["ScheduleTermDisplay"]);
        }

        // These two values size every day and period loop and array below. Day columns in the
        // query are numbered 1..daysCycle, and block continuations may not go past periodsPerDay.
        int daysCycle = ScheduleUtils.GetDaysInWeek(year_table, bldgNumInt);
        int periodsPerDay = ScheduleUtils.GetPeriodsPerDay(year_table, bldgNumInt);

        #endregion

        #region "Get The Days Grid Labels"

        // Indexed by the cycle's LineNumber, so slot 0 is never used by the grid builders, which
        // start at 1 or use d + 1. Slots with no label row stay a single space.
        string[] dayColumnLabels = new string[daysCycle + 1];
        for (int i = 0; i <= daysCycle; i++)
        {
            dayColumnLabels[i] = " ";
        }
        sqlString = "SELECT LineNumber, DayLabels FROM " + days_cycle + " ORDER BY LineNumber ASC;";
        DataTable myDaysCycle = DataAccess.RunSqlQuerywithDataTable(sqlString);
        int linenum = 0;

        foreach (DataRow dgRow in myDaysCycle.Rows)
        {
            // LineNumber is used directly as the array index. A row with LineNumber 3 and a blank
            // DayLabels value stores "3", so the day grid still shows a marker for that day.
            linenum = Convert.ToInt16(dgRow["LineNumber"].ToString());
            dayColumnLabels[linenum] = dgRow["DayLabels"].ToString();
            if (dayColumnLabels[linenum].Trim().Length <= 0)
            {
                dayColumnLabels[linenum] = linenum.ToString();
            }
        }

        #endregion

        #region "Get the Study Hall Specs"

        bool isTriSchool = false;
        bool patchStudyHall = false;
        string shsCourseName;
        int startTerm = 0;
        int endTerm = 0;
        bool hallFound = false;
        bool firstHall = false;
        // Study-hall scratch state. termOccupied and roomDayOccupied are indexed by room number
        // (0..199) and by term group 0..3, and tempDescr maps a room number to its name. Room
        // numbers therefore have to stay below 200 to fit these arrays.
        bool[,] termOccupied = new bool[200, 4];
        bool[,,] roomDayOccupied = new bool[200, daysCycle + 1, 4];
        string[] curHallDescr = new string[4];
        int[] curHallFlag = new int[4];
        int[] curHallTerm = new int[4];
        string[] tempDescr = new string[200];

        #endregion

        #region "Get the Sort preference"

        // When the building has no admin row, this returns 0, and the switch below treats 0 as a
        // tri school.
        int semtriPref = GetSemTriSortPreference(bldgNumInt);

        #endregion

        shsCourseName = myAdminInfo.Rows[0]["UnscheduledPeriodText"].ToString();

        // semtriPref 0 or 2 sets isTriSchool. That decides whether the twelve term parts are
        // grouped three at a time (four groups) or four at a time (three groups) in the study-hall
        // logic.
        switch (semtriPref)
        {
            case 0:
            case 2:
                isTriSchool = true;
                break;
            default:
                isTriSchool = false;
                break;
        }

        //---------------Setup SQL Output String for Tables-----------------//
        #region "Build Student Output String For Data Table"

        string stuQuery1;       //add to SELECT statement for StuLinks data
        string stuAlias;        //Override StuTable alias if alternate table is used
        string selectCounselor; //Counselor code field, if defined

        stuQuery1 = "";
        stuAlias = "";
        selectCounselor = "";

        //Get counselor name if counselor code field is defined
        if (selectCounselor.Length > 0)
        {
            stuQuery1 = ", t2.Teacher AS Counselor ";
            stuAlias = "LEFT JOIN " + sysinfoTeachers + " t2 ON s." + selectCounselor + " = t2.TeacherNumber ";
        }
        else
        {
            // selectCounselor is set empty just above, so this branch runs and the Students query
            // gets a blank Counselor column. A non-empty field name would instead add a join to
            // the teachers table as t2 on that student column.
            stuQuery1 = ", '' AS Counselor ";
        }

        #endregion
        #region "Get the Master Student Info Datatable"

        // Turns the admin display term into an inclusive range of term parts, a SQL filter on the
        // matching IsPart flags and a report label. For example, 9 gives parts 5 to 8, requires
        // one of IsPart5..IsPart8, and sets "Tri 2". Values not listed leave startTerm and endTerm
        // at 0, the filter empty and the label unchanged.
        switch (displayTerm)
        {
            case 2:    //Semester 1
                startTerm = 1;
                endTerm = 6;
                addSelect = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
                strReportPeriod = "Sem 1";
                break;
            case 3:    //Semester 2
                startTerm = 7;
                endTerm = 12;
                addSelect = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                strReportPeriod = "Sem 2";
                break;
            case 1:    //Both semesters
                startTerm = 1;
                endTerm = 12;
                addSelect = "";
                strReportPeriod = "Year";
                break;
            case 8:    //Trimester 1
                startTerm = 1;
                endTerm = 4;
                addSelect = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
                strReportPeriod = "Tri 1";
                break;
            case 9:    //Trimester 2
                startTerm = 5;
                endTerm = 8;
                addSelect = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
                strReportPeriod = "Tri 2";
                break;
            case 10:    //Trimester 3
                startTerm = 9;
                endTerm = 12;
                addSelect = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                strReportPeriod = "Tri 3";
                break;
        }

        // One row per student and contact combination. LineCount starts as 0 and is filled in
        // after the schedule rows are sorted. FullName and ContactCSZ are built in SQL so the
        // repeater can bind them directly. Later code does not assume one row per StuRefNum: it
        // deduplicates references and builds the relation without constraints.
        sqlString = "SELECT DISTINCT s.StuRefNum " +
            ", s.DbBuildingNumber , s.StudentID , t.Teacher " +
            ", s.Gender " +
            ", s.Grade " +
            ", s.LockerNumber" +
            ", s.LockerCombination" +
            ", s.BusNumber" +
            ", s.Homeroom" +
            ", scro.MarssAlternateID" +
            ", 0 AS LineCount" +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
            ", c.FamRefNum" +
            ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) as ContactName" +
            ", c.Address AS ContactAddress" +
            ", c.Address2 AS ContactAddress2" +
            ", CONCAT(c.City, ', ', c.State, ' ', c.Zip) AS ContactCSZ" +
            ", cp.Number AS ContactPhone";

        //Add extra fields if state is Iowa
        if (state == "IA")
        {
            // Only buildings in state IA return a real GeneralStateID. Every other state gets an
            // empty column of the same name so the markup can bind either way.
            sqlString += ", s.GeneralStateID ";
        }
        else
        {
            sqlString += ", '' AS GeneralStateID ";
        }

        // Like the student reference, the family reference reaches the SQL only as a parsed
        // number; text that does not parse becomes 0.
        long famRefValue;
        long.TryParse(pFamRefNum, out famRefValue);

        // The phone subquery keeps only the family's lowest-Rank, then lowest-ID number, so phones
        // do not multiply the rows. The final filters restrict the rows to this building, this
        // student and this family, and to contact links that are in use, of record type 1 and
        // included in mailings.
        sqlString += stuQuery1 +
            " FROM " + students + " s " +
            "JOIN " + scro + " scro ON s.StuRefNum = scro.StuRefNum " +
            "JOIN " + scr + " scr ON s.StuRefNum = scr.StuRefNum " +
            "JOIN " + contacts + " c ON scr.FamRefNum = c.FamRefNum " +
            "LEFT JOIN " + sysinfoTeachers + " t ON s.HomeRoom = t.TeacherNumber " +
            "LEFT JOIN " + cp + " cp ON cp.FamRefNum = c.FamRefNum AND cp.ID = (SELECT ID FROM " + cp + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,ID LIMIT 1) " + //Take the first available contacts phone number to display.
            stuAlias +
            " WHERE s.DbBuildingNumber = " + bldgNumInt.ToString() + " AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 " + addStuRef + " AND scr.FamRefNum = " + famRefValue.ToString() + ";";

        // Parent table of the returned DataSet. Its rows later drive the study-hall student index
        // and the LineCount values.
        DataTable Students = DataAccess.RunSqlQuerywithDataTable(sqlString);

        #endregion
        #region "Get the Schedules Datatable"

        //------------------Build the Scheduled Courses Table and store in output_StuRef---------------//

        sqlString = "SELECT sg.StuRefNum " +
            ", sg.Courses AS CourseNum , c.UserCourseID ";

        // Chooses which course identifier the page shows, based on the session's specs year: the
        // user course ID at or after the threshold, the internal course number before it.
        if (schoolSpecsYear >= 2021)
        {
            sqlString += ", c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            sqlString += ", sg.Courses AS CourseNumDisplay ";
        }

        sqlString += ", sg.Sections " +
            ", cs.Period " +
            ", c.CourseName " +
            ", c.BlockLength " +
            ", cs.TermCode " +
            ", SPACE(12) AS TermName ";
        // Pivots the section-day rows into one column per cycle day; the GROUP BY below collapses
        // them into one row per student, course and section. For example, with a 3-day cycle, a
        // section met on days 1 and 3 gives Day1=1, Day2=0 and Day3=1. Any nonzero sum counts as
        // met later.
        for (int i = 1; i <= daysCycle; i++)
        {
            sqlString = sqlString + ", SUM(IF(csd.DayNumber=" + i.ToString() + ", csd.IsDayMet, 0)) AS Day" + i.ToString();
        }
        // The SPACE and 0 expressions only create string and number columns that the C# code fills
        // later. The WHERE clause drops sections with no term (0 or NULL) or no period (255 or
        // NULL), and the rows are ordered by student, then period.
        sqlString = sqlString +
            ", SPACE(12) AS DaysGrid " +
            ", t.Teacher " +
            ", r.Room " +
            ", 0 AS SemTri " +
            ", 0 AS StudyHallFlag " +
            ", SPACE(80) AS StudyHallDescr " +
            ", st.IsPart1, st.IsPart2, st.IsPart3 " +
            ", st.IsPart4, st.IsPart5, st.IsPart6 " +
            ", st.IsPart7, st.IsPart8, st.IsPart9 " +
            ", st.IsPart10, st.IsPart11, st.IsPart12 " +

            "FROM " + schedule_grades + " sg " +
            "JOIN " + students + " s on sg.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + course_sections + " cs ON sg.Courses = cs.CourseNum " +
            "AND sg.Sections = cs.SectionID " +
            "LEFT JOIN " + courses + " c ON cs.CourseNum = c.CourseNum " +
            "LEFT JOIN " + course_sections_days + " csd ON cs.CourseNum = csd.CourseNum " +
            "AND cs.SectionID = csd.SectionID " +
            "LEFT JOIN " + sysinfoTeachers + " t ON cs.Teacher = t.TeacherNumber " +
            "LEFT JOIN " + rooms + " r ON cs.Room = r.RoomNumber " +
            "LEFT JOIN " + static_terms + " st ON cs.TermCode = st.TermCode " +

            "WHERE cs.TermCode <> 0 " +
            "AND cs.TermCode IS NOT NULL " +
            "AND cs.Period <> 255 " +
            "AND cs.Period IS NOT NULL " + addStuRef + addSelect +

            "GROUP BY sg.StuRefNum, sg.Courses, sg.Sections " +
            "ORDER BY sg.StuRefNum, cs.Period;";

        // Child table rows before processing. The loops below edit these rows in place and add
        // block and study-hall rows.
        DataTable Output_StuRef = DataAccess.RunSqlQuerywithDataTable(sqlString);

        //Create a data table to hold added bits (Block 2's, for example)
        DataTable addedTable = Output_StuRef.Clone();
        #endregion
        #region "Get the Default Study Hall (Unscheduled Periods) Datatable"

        //Get data from Study Hall Data
        DataTable myStudyHall = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + study_data);

        // Room names for study-hall descriptions, stored in tempDescr by room number. Rooms with
        // no row leave a null entry, which adds nothing when concatenated.
        DataTable myRooms = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + rooms );

        //-------------Connect and get the Rooms for Default Study Halls------------//

        Array.Clear(tempDescr, 0, tempDescr.Length);
        foreach (DataRow myDataRow in myRooms.Rows)
        {
            linenum = Convert.ToInt16(myDataRow["RoomNumber"].ToString());
            tempDescr[linenum] = myDataRow["Room"].ToString();
        }
        #endregion

        #region "Build the Days Grid and Block 2's"

        //-------------Build the Dates Grid String----------------//

        string daysGrid;

        // For each section, builds one character per cycle day: the day label when the section
        // meets and "-" when it does not. For example, labels M,T,W,R,F with meetings on days 1, 3
        // and 5 give "M-W-F".
        foreach (DataRow scheduleRow in Output_StuRef.Rows)
        {
            daysGrid = "";
            //Build the Days Grid
            for (int i = 1; i <= daysCycle; i++)
            {
                if (Convert.ToBoolean(Convert.ToInt16(scheduleRow["Day" + i.ToString()].ToString())) == true)
                {
                    daysGrid = daysGrid + dayColumnLabels[i];
                }
                else
                {
                    daysGrid = daysGrid + "-";
                }
            }
            scheduleRow["DaysGrid"] = daysGrid;

            //Get the sem/tri for each output record
            linenum = Convert.ToInt16(scheduleRow["TermCode"].ToString());
            // The term code is passed as both arguments, so the name covers that single code.
            // SemTri is the first sort key for the final schedule order.
            daysGrid = ScheduleUtils_thread_safe.GenerateTermDisplayName(linenum, linenum);
            scheduleRow["TermName"] = daysGrid;
            scheduleRow["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semtriPref, linenum);

            //Add record for next period if blocked course
            linenum = Convert.ToInt16(scheduleRow["BlockLength"].ToString());
            // A blocked course also fills the next BlockLength periods. For example, period 3 with
            // BlockLength 2 and 7 periods per day adds copies at periods 4 and 5. A copy that
            // would fall past the last period is dropped.
            if (linenum > 0)
            {
                for (int i = 1; i <= linenum; i++)
                {
                    int nextPeriod = (Convert.ToInt16(scheduleRow["Period"].ToString()) + i);
                    if (nextPeriod <= periodsPerDay)
                    {
                        DataRow myDataRow = addedTable.NewRow();
                        myDataRow["StuRefNum"] = scheduleRow["StuRefNum"].ToString();
                        myDataRow["CourseNum"] = scheduleRow["CourseNum"].ToString();
                        myDataRow["Sections"] = scheduleRow["Sections"].ToString();
                        myDataRow["Period"] = nextPeriod;
                        myDataRow["CourseName"] = scheduleRow["CourseName"].ToString();
                        // Copies carry BlockLength 0, so they never count as block starts
                        // themselves.
                        myDataRow["BlockLength"] = 0;
                        myDataRow["TermCode"] = scheduleRow["TermCode"].ToString();
                        myDataRow["SemTri"] = scheduleRow["SemTri"].ToString();
                        myDataRow["TermName"] = scheduleRow["TermName"].ToString();
                        myDataRow["DaysGrid"] = scheduleRow["DaysGrid"].ToString();
                        myDataRow["Teacher"] = scheduleRow["Teacher"].ToString();
                        myDataRow["Room"] = scheduleRow["Room"].ToString();
                        for (int j = 1; j <= daysCycle; j++)
                        {
                            myDataRow["Day" + j.ToString()] = scheduleRow["Day" + j.ToString()].ToString();
                        }
                        for (int j = 1; j <= 12; j++)
                        {
                            myDataRow["IsPart" + j.ToString()] = scheduleRow["IsPart" + j.ToString()].ToString();
                        }
                        myDataRow["StudyHallFlag"] = scheduleRow["StudyHallFlag"].ToString();

                        addedTable.Rows.Add(myDataRow);
                    }
                }
            }
        }

        //Add all of the block 2's to the selected data
        foreach (DataRow scheduleRow in addedTable.Rows)
        {
            // The block copies were kept in a separate table so that Output_StuRef is not modified
            // while the loop above enumerates it. They are merged in here, and from now on they
            // count as occupied slots like any other row.
            Output_StuRef.ImportRow(scheduleRow);
        }

        #endregion

        #region "Determine Study Hall Data"

        int[] tempGrade;
        int gradeCount;
        string refNum;
        int blockNumber;
        int period;
        bool[,,,] tempBlockArray;
        DataRow irr;


        // Holds each student reference once, in first-seen order. The array is sized to the
        // Students row count, so when duplicate student rows exist the unused tail stays null.
        string[] tempstrgrade = new string[Students.Rows.Count];
        tempGrade = new int[Students.Rows.Count];
        // Occupancy flags indexed by student position, term part 0..12, zero-based cycle day and
        // period 0..periodsPerDay. A true value means the slot is taken or lies outside the
        // displayed term range.
        tempBlockArray = new bool[Students.Rows.Count + 1, 13, daysCycle, periodsPerDay + 1];

        //Initialize Current Student Refs and Grades
        linenum = 0;
        foreach (DataRow stuRow in Students.Rows)
        {
            refNum = stuRow["StuRefNum"].ToString();
            // Skips references already recorded, so a student with several contact rows gets one
            // index. tempGrade keeps the same position, so tempGrade[i] is the grade of
            // tempstrgrade[i].
            if ((Array.IndexOf(tempstrgrade, refNum) < 0))
            {
                tempstrgrade[linenum] = stuRow["StuRefNum"].ToString();
                tempGrade[linenum] = Convert.ToInt16(stuRow["Grade"].ToString());
                linenum++;
            }
        }

        gradeCount = linenum;

        Array.Clear(tempBlockArray, 0, tempBlockArray.Length);

        //Sets the rows that don't match the declared parts to true, flagging them off.
        for (int i = 0; i <= Students.Rows.Count; i++)
        {
            // Marks every term part outside startTerm..endTerm as taken, so only the displayed
            // parts can show as free. For example, with display term 2 (parts 1..6), parts 0 and
            // 7..12 are pre-filled.
            for (int j = 0; j <= 12; j++)
            {
                for (int k = 0; k < daysCycle; k++)
                {
                    for (int l = 0; l <= periodsPerDay; l++)
                    {
                        if (j < startTerm || j > endTerm)
                        {
                            tempBlockArray[i, j, k, l] = true;
                        }
                    }
                }
            }

        }

        //Populates the occupied spots to true, flagging them on.
        foreach (DataRow scheduleRow in Output_StuRef.Rows)
        {
            // Finds the student's position from the list above; rows for a reference that is not
            // listed (-1) are skipped.
            blockNumber = Array.IndexOf(tempstrgrade, scheduleRow["StuRefNum"].ToString());

            if (blockNumber >= 0)
            {
                for (int i = startTerm; i <= endTerm; i++)
                {
                    if (Convert.ToBoolean(scheduleRow["IsPart" + i.ToString()].ToString()) == true)
                    {
                        period = Convert.ToInt16(scheduleRow["Period"].ToString());
                        // Only in-range periods are recorded, so a stray period number cannot
                        // index past the array.
                        if (period >= 0 && period <= periodsPerDay)
                        {
                            for (int j = 1; j <= daysCycle; j++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(scheduleRow["Day" + j.ToString()].ToString())) == true)
                                {
                                    // The Day columns count from 1 while the array's day index
                                    // counts from 0, hence j - 1.
                                    tempBlockArray[blockNumber, i, j - 1, period] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region "Study Hall Code"

        /*filter, student by student,
         * for all non-study hall records
         * and add Study Hall records
         * if source data require
         */
        if (patchStudyHall == true)
        {
            // Indexed by student, period, zero-based day and term group 0..3. A true value means
            // every term part in that group is already taken for the slot, so no study hall is
            // needed there.
            bool[,,,] tempStudyHall = new bool[Students.Rows.Count + 1, periodsPerDay + 1, daysCycle, 4];
            int room;

            for (int i = 0; i < gradeCount; i++)
            {
                for (int k = 0; k <= periodsPerDay; k++)
                {
                    for (int j = 0; j < daysCycle; j++)
                    {
                        // Tri schools group parts 1-3, 4-6, 7-9 and 10-12 into groups 0 to 3. The
                        // single & evaluates all three flags, with the same result as && here.
                        if (isTriSchool)
                        {
                            if (
                                tempBlockArray[i, 1, j, k] &
                                tempBlockArray[i, 2, j, k] &
                                tempBlockArray[i, 3, j, k])
                            {
                                tempStudyHall[i, k, j, 0] = true;
                            }

                            if (
                                tempBlockArray[i, 4, j, k] &
                                tempBlockArray[i, 5, j, k] &
                                tempBlockArray[i, 6, j, k])
                            {
                                tempStudyHall[i, k, j, 1] = true;
                            }

                            if (
                                tempBlockArray[i, 7, j, k] &
                                tempBlockArray[i, 8, j, k] &
                                tempBlockArray[i, 9, j, k])
                            {
                                tempStudyHall[i, k, j, 2] = true;
                            }

                            if (
                                tempBlockArray[i, 10, j, k] &
                                tempBlockArray[i, 11, j, k] &
                                tempBlockArray[i, 12, j, k])
                            {
                                tempStudyHall[i, k, j, 3] = true;
                            }
                        }
                        else
                        {
                            // Other schools group parts 1-4, 5-8 and 9-12 into groups 0 to 2.
                            // Group 3 is always marked full, so it never produces a study hall.
                            if (
                                tempBlockArray[i, 1, j, k] &
                                tempBlockArray[i, 2, j, k] &
                                tempBlockArray[i, 3, j, k] &
                                tempBlockArray[i, 4, j, k])
                            {
                                tempStudyHall[i, k, j, 0] = true;
                            }

                            if (
                                tempBlockArray[i, 5, j, k] &
                                tempBlockArray[i, 6, j, k] &
                                tempBlockArray[i, 7, j, k] &
                                tempBlockArray[i, 8, j, k])
                            {
                                tempStudyHall[i, k, j, 1] = true;
                            }

                            if (
                                tempBlockArray[i, 9, j, k] &
                                tempBlockArray[i, 10, j, k] &
                                tempBlockArray[i, 11, j, k] &
                                tempBlockArray[i, 12, j, k])
                            {
                                tempStudyHall[i, k, j, 2] = true;
                            }

                            tempStudyHall[i, k, j, 3] = true;
                        }
                    }
                }
            }

            // now read "tempStudyHall" array and put it into the
            // datatable for output

            for (int i = 0; i < gradeCount; i++)
            {
                // Periods are counted from 1 here. The study-data lookup below uses PeriodOfDay j
                // - 1, with Term and DayOfCycle both zero-based.
                for (int j = 1; j <= periodsPerDay; j++)
                {
                    hallFound = false;

                    for (int k = 0; k < 4; k++)
                    {
                        for (int l = 0; l < daysCycle; l++)
                        {
                            // A false value means at least one term part in group k is free on day
                            // l in period j. The student's grade, the group, the day and the
                            // period select a default room from the study data.
                            if (tempStudyHall[i, j, l, k] == false)
                            {
                                // find the default room for the grade level, term, day and period
                                myStudyHall.DefaultView.RowFilter = "Grade=" + tempGrade[i].ToString() + " AND Term=" + k.ToString() + " AND DayOfCycle=" + l.ToString() + " AND PeriodOfDay=" + (j - 1).ToString();

                                DataView v = myStudyHall.DefaultView;

                                // When no study-data row matches, room 0 is used, so the free slot
                                // is still recorded under room 0's name in tempDescr.
                                room = 0;
                                if (v.Count > 0)
                                {
                                    room = Convert.ToInt16(v[0]["Room"].ToString());
                                }

                                //mark room, day and term as occupied
                                roomDayOccupied[room, l, k] = true;
                                termOccupied[room, k] = true;
                                hallFound = true;
                            }
                        }
                    }

                    if (hallFound)
                    {
                        // from that info, create list of possible courses
                        for (int k = 0; k < 4; k++)
                        {
                            // For each group, the first room found sets the group's term code,
                            // clears the description and sets flag 1. Each room then appends its
                            // own day grid and name, so a group used in several rooms gets one
                            // combined description.
                            curHallFlag[k] = 0;
                            firstHall = true;

                            for (int r = 0; r < 200; r++)
                            {
                                if (termOccupied[r, k])
                                {
                                    if (firstHall)
                                    {
                                        // Fixed term codes for a study-hall row in each group: 4
                                        // to 7 for tri schools, and 8, 9, 10 and 10 for the
                                        // others.
                                        if (isTriSchool)
                                        {
                                            switch (k)
                                            {
                                                case 0:
                                                    curHallTerm[k] = 4;
                                                    break;
                                                case 1:
                                                    curHallTerm[k] = 5;
                                                    break;
                                                case 2:
                                                    curHallTerm[k] = 6;
                                                    break;
                                                case 3:
                                                    curHallTerm[k] = 7;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (k)
                                            {
                                                case 0:
                                                    curHallTerm[k] = 8;
                                                    break;
                                                case 1:
                                                    curHallTerm[k] = 9;
                                                    break;
                                                case 2:
                                                    curHallTerm[k] = 10;
                                                    break;
                                                case 3:
                                                    curHallTerm[k] = 10;
                                                    break;
                                            }
                                        }

                                        curHallDescr[k] = "";
                                        curHallFlag[k] = 1;
                                        firstHall = false;
                                    }

                                    // One character per cycle day, showing whether this room is
                                    // used for the group on that day; it works like the section
                                    // day grid.
                                    daysGrid = "";

                                    for (int d = 0; d < daysCycle; d++)
                                    {
                                        if (roomDayOccupied[r, d, k])
                                        {
                                            daysGrid = daysGrid + dayColumnLabels[d + 1];
                                        }
                                        else
                                        {
                                            daysGrid = daysGrid + "-";
                                        }
                                    }

                                    // Caret runs separate the grid from the room name and become
                                    // &nbsp; in StudyHallDescription. For example, room 12 named
                                    // "Room 12", used on the first two days of a five-day cycle,
                                    // adds "MT---^^^Room 12^^^^^".
                                    daysGrid = daysGrid + "^^^" + tempDescr[r] + "^^^^^";
                                    curHallDescr[k] = curHallDescr[k] + daysGrid;
                                }
                            }
                        }

                        #region "Switch to adjust days and sorts"
                        // When the two groups shown by the display term have identical
                        // descriptions, only one row is kept. Usually the first group gets flag 2
                        // and the second gets 0. In the tri-school whole-year case, the first
                        // keeps flag 1 and takes term code 2 or 3, so a term name is generated for
                        // the merged span.
                        if (isTriSchool)
                        {
                            switch (displayTerm)
                            {
                                case 2:
                                case 8:
                                    if (((curHallFlag[0] > 0) & (curHallFlag[1] > 0)))
                                    {
                                        if (curHallDescr[0].Equals(curHallDescr[1]))
                                        {
                                            //replace so only one row is printed
                                            curHallFlag[0] = 2;
                                            curHallFlag[1] = 0;
                                        }
                                    }
                                    break;
                                case 3:
                                case 10:
                                    if (((curHallFlag[2] > 0) & (curHallFlag[3] > 0)))
                                    {
                                        if (curHallDescr[2].Equals(curHallDescr[3]))
                                        {
                                            //replace so only one row is printed
                                            curHallFlag[2] = 2;
                                            curHallFlag[3] = 0;
                                        }
                                    }
                                    break;
                                case 1:
                                    if (semtriPref == 0 || semtriPref == 2)
                                    {
                                        if (((curHallFlag[0] > 0) & (curHallFlag[1] > 0)))
                                        {
                                            if (curHallDescr[0].Equals(curHallDescr[1]))
                                            {
                                                //replace so only one row is printed
                                                curHallFlag[0] = 1;
                                                curHallFlag[1] = 0;
                                                curHallTerm[0] = 2;
                                            }
                                        }

                                        if (((curHallFlag[2] > 0) & (curHallFlag[3] > 0)))
                                        {
                                            if (curHallDescr[2].Equals(curHallDescr[3]))
                                            {
                                                //replace so only one row is printed
                                                curHallFlag[2] = 1;
                                                curHallFlag[3] = 0;
                                                curHallTerm[2] = 3;
                                            }
                                        }
                                    }
                                    break;
                                case 9:
                                    if (((curHallFlag[1] > 0) & (curHallFlag[2] > 0)))
                                    {
                                        if (curHallDescr[1].Equals(curHallDescr[2]))
                                        {
                                            //replace so only one row is printed
                                            curHallFlag[1] = 2;
                                            curHallFlag[2] = 0;
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (displayTerm)
                            {
                                case 2:
                                case 5:
                                    if (((curHallFlag[0] > 0) & (curHallFlag[1] > 0)))
                                    {
                                        if (curHallDescr[0].Equals(curHallDescr[1]))
                                        {
                                            //replace so only one row is printed
                                            curHallFlag[0] = 2;
                                            curHallFlag[1] = 0;
                                        }
                                    }
                                    break;
                                case 3:
                                case 6:
                                    if (((curHallFlag[1] > 0) & (curHallFlag[2] > 0)))
                                    {
                                        if (curHallDescr[1].Equals(curHallDescr[2]))
                                        {
                                            //replace so only one row is printed
                                            curHallFlag[1] = 2;
                                            curHallFlag[2] = 0;
                                        }
                                    }
                                    break;
                            }
                        }

                        #endregion


                        // Adds one row per group still flagged. This loop runs over students and
                        // periods rather than over Output_StuRef's rows, so adding rows to it here
                        // is allowed. Columns not set, such as Teacher, Room and the Day values,
                        // stay null.
                        for (int k4 = 0; k4 < 4; k4++)
                        {
                            if (curHallFlag[k4] > 0)
                            {
                                irr = Output_StuRef.NewRow();

                                irr["StuRefNum"] = tempstrgrade[i];
                                irr["Period"] = j;
                                irr["CourseName"] = shsCourseName;
                                irr["TermCode"] = curHallTerm[k4];

                                // Only flag-1 rows get a generated term name; merged rows with
                                // flag 2 leave TermName empty.
                                if (curHallFlag[k4] == 1)
                                {
                                    irr["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(curHallTerm[k4], curHallTerm[k4]);
                                }

                                irr["StudyHallFlag"] = curHallFlag[k4];
                                irr["StudyHallDescr"] = curHallDescr[k4];

                                // we just need to know
                                // the semester or trimester as a 1 or 2 or 3

                                irr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(semtriPref, curHallTerm[k4]);
                                Output_StuRef.Rows.Add(irr);
                            }
                        }
                        // Reset after each student and period, so rooms found for one period do
                        // not appear in the next one's descriptions.
                        Array.Clear(roomDayOccupied, 0, roomDayOccupied.Length);
                        Array.Clear(termOccupied, 0, termOccupied.Length);
                    }
                }
            }
        }

        #endregion


        DataView myDataView;

        //This will sort the datatable by SemTri and Period
        Output_StuRef.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        // ToTable returns a new table in the sorted order. It replaces addedTable, whose block
        // rows were already imported. Rows are ordered by SemTri, then Period, then TermCode, with
        // fuller day grids ("M-W-F" before "-----") first within a slot, then by course name.
        addedTable = Output_StuRef.DefaultView.ToTable();

        string lastStuRef = "";

        // Sets each Students row's LineCount to the number of sorted schedule rows for that
        // student, including block copies and study halls; duplicate student rows each get the
        // same count.
        foreach (DataRow contactRow in Students.Rows)
        {
            lastStuRef = contactRow["StuRefNum"].ToString();

            addedTable.DefaultView.RowFilter = "StuRefNum=" + lastStuRef;
            myDataView = addedTable.DefaultView;
            contactRow["LineCount"] = myDataView.Count;
        }


        DataSet myDataSet = new DataSet();

        myDataSet.Tables.Add(Students);
        myDataSet.Tables[0].TableName = "Students";
        myDataSet.Tables.Add(addedTable);
        myDataSet.Tables[1].TableName = "Schedules";

        // Named "StuRefNum" for CreateChildView in rpt_student_ItemDataBound. With
        // createConstraints false, no unique or foreign-key constraint is added, so duplicate
        // StuRefNum values in Students and schedule rows without a parent are accepted.
        DataRelation myRelation = new DataRelation("StuRefNum", myDataSet.Tables[0].Columns["StuRefNum"], myDataSet.Tables[1].Columns["StuRefNum"], false);
        myDataSet.Relations.Add(myRelation);

        return myDataSet;
    }

    #region "Subroutines for report control fields"

    /// <summary>
    /// Copies the four grade columns that share a prefix from one row view to another. For example,
    /// pfx "Q1" copies Q1ExamGrade, Q1ExamGradeName, Q1Grade and Q1GradeName.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }
    #region "Display or print an item only if not blank in data file"

    /// <summary>
    /// Returns a labelled locker number, or a single space when the value is empty.
    /// </summary>
    protected string LockerDisplay(object lckn)
    {
        if (lckn.ToString().Length > 0)
        {
            return "Locker - " + lckn;
        }
        else
        {
            return " ";
        }
    }
    /// <summary>
    /// Formats a locker combination for display. A six-character value is split into pairs, so
    /// "123456" becomes "Comb - 12-34-56"; any other non-empty length is shown as it is.
    /// </summary>
    protected string LockerComboDisplay(object lockercombo)
    {
        string lockcomboVal = lockercombo.ToString();
        if (lockcomboVal.Length > 0)
        {
            if (lockcomboVal.Length == 6)
            {
                return "Comb - " + lockcomboVal.Substring(0, 2) + "-" + lockcomboVal.Substring(2, 2) + "-" + lockcomboVal.Substring(4, 2);
            }
            else
            {
                return "Comb - " + lockcomboVal;
            }
        }
        else
        {
            // A non-breaking space keeps an empty cell visible in the rendered HTML.
            return "&nbsp;";
        }
    }


    /// <summary>
    /// Puts the heading before the value only when the value is non-empty; otherwise it returns a
    /// non-breaking space so the cell keeps its place.
    /// </summary>
    protected string DisplayOnlyIfNotBlank(string hdg, object txt)
    {
        string txtVal = txt.ToString();
        if (txtVal.Length > 0)
        {
            return hdg + txtVal;
        }
        else
        {
            return "&nbsp;";
        }
    }
    #endregion

    #endregion

    /// <summary>
    /// Runs for each data row of the student repeater, skipping header, footer and separator items.
    /// It chooses which state-ID placeholder to show, fills in the school name and address for the
    /// row's building, hides the empty second address line, and binds the nested schedule repeater
    /// to this student's child rows.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptStudents = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            string dbbldgnum = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);

            PlaceHolder ph_non_marss = (PlaceHolder)e.Item.FindControl("ph_non_marss");
            PlaceHolder ph_marss = (PlaceHolder)e.Item.FindControl("ph_marss");

            // The reporting setting comes from CurrentBuildingSpecs, not from the row's
            // DbBuildingNumber, which the lines below use.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
            {
                ph_marss.Visible = true;
                ph_non_marss.Visible = false;
            }
            else
            {
                ph_marss.Visible = false;
                ph_non_marss.Visible = true;
            }

            ((Label)e.Item.FindControl("lbl_school_name")).Text = Lic_Specs.GetABuildingSpecsByBldgNum(dbbldgnum.PadLeft(3, '0')).lic_Name;
            ((Label)e.Item.FindControl("lbl_school_address")).Text = Lic_Specs.GetABuildingSpecsByBldgNum(dbbldgnum.PadLeft(3, '0')).lic_City + " " + Lic_Specs.GetABuildingSpecsByBldgNum(dbbldgnum.PadLeft(3, '0')).lic_State + "  " + Lic_Specs.GetABuildingSpecsByBldgNum(dbbldgnum.PadLeft(3, '0')).lic_Zip;

            // The second address placeholder is shown only when the label already holds text.
            Label lbl_addr2 = (Label)e.Item.FindControl("lbl_contact_address2");
            PlaceHolder ph_addr2 = (PlaceHolder)e.Item.FindControl("ph_contact_address2");

            if (lbl_addr2.Text != "")
            {
                ph_addr2.Visible = true;
            }
            else
            {
                ph_addr2.Visible = false;
            }

            // Uses the relation name set in LoadSchedule; renaming the relation there means
            // changing this name as well.
            DataView dv = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_schedule")).DataSource = dv;
            ((Repeater)e.Item.FindControl("rpt_schedule")).DataBind();
        }
    }
    /// <summary>
    /// Expects the selected value to be the student reference and building number joined by a
    /// hyphen, e.g. "1234-7", and returns the part before the first hyphen ("1234").
    /// </summary>
    protected string GetStuRefNum()
    {
        string[] passed = ddl_student_names.SelectedValue.ToString().Split('-');
        return passed[0];
    }

    /// <summary>
    /// Returns the part after the first hyphen, left-padded with zeros to three digits, so "1234-7"
    /// gives "007"; it requires at least one hyphen in the value.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        string[] passed = ddl_student_names.SelectedValue.ToString().Split('-');
        return passed[1].PadLeft(3, '0');
    }

    protected string StudentName()
    {
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Only Spanish has translations. Any other non-"en" code leaves the English text in place. The
    /// no-access label always gets the general "feature disabled" wording, whichever message
    /// CheckAccess set.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {

            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }

    #region Report specific methods

    /// <summary>
    /// Gives the label that LoadSchedule chose for the display term.
    /// </summary>
    protected string ReportPeriod()
    {
        return strReportPeriod;
    }

    /// <summary>
    /// The server's current date, in the short date format of the request's culture.
    /// </summary>
    protected string ReportDate()
    {
        return DateTime.Now.ToShortDateString();
    }

    /// <summary>
    /// Position 0 gets a span of 1 when the flag is "0" and 3 otherwise; every other position gets
    /// the reverse. So flag 0 gives "1" and "3", while study-hall flags 1 or 2 give "3" and "1".
    /// </summary>
    protected string StudyHallColspan(int position, object shflag)
    {
        /*
         What this function does: Takes a 0 or 1 (the shflag), and position reference and spits out the colspan that the StudyHallDescription function expects.
         */
        string flagString = shflag.ToString();

        if (position == 0)
        {
            if (flagString == "0")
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
            if (flagString == "0")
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
    /// An example: "MT---^^^Room 12^^^^^" becomes "MT---" followed by three &amp;nbsp; entities,
    /// the room name, and five more.
    /// </summary>
    protected string StudyHallDescription(object shflag, object shdesc, object daygrid)
    {
        //Figure out if the flag is something other than zero, then load up ony the descr, otherwise send the schedule.
        if (shflag.ToString() == "0")
        {
            return daygrid.ToString();
        }
        else
        {
            return (shdesc.ToString().Replace("^", "&nbsp;"));
        }
    }



    #endregion

    /// <summary>
    /// Reads SortScheduleByPreference for the building from the first admin-info row and returns 0
    /// when the table is empty. LoadSchedule treats 0 and 2 as a tri school and passes the value to
    /// DetermineSemTriFromTermCode.
    /// </summary>
    protected int GetSemTriSortPreference(int stuBuildingInt)
    {
        // READ BUILDING P. (ScheduleGradeSortPreference).

        int returnVal = 0;

        string admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", stuBuildingInt);

        DataTable myAdminInfo = null;
        string sqlString = "SELECT SortScheduleByPreference FROM " + admin_info;
        myAdminInfo = DataAccess.RunSqlQuerywithDataTable(sqlString);

        if (myAdminInfo.Rows.Count > 0)
        {
            returnVal = Convert.ToInt32(myAdminInfo.Rows[0]["SortScheduleByPreference"].ToString());
        }

        return returnVal;
    }
}
