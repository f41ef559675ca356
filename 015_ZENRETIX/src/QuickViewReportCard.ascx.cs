/*
 * Renders a one-student report card inside an ASP.NET user control, starting from the student
 * reference number held in session. Page_Load checks that the student exists and fills the
 * building-specific table-name fields. It then decides which of two placeholders (access or no
 * access) to show, calls GenerateDataset and binds the first table of the result to the
 * rpt_student repeater. GenerateDataset queries student, schedule-grade, attendance, class-rank
 * and honor-roll data and returns six tables linked by DataRelations on StuRefNum, with the
 * attendance table keyed on StuRefNum and FamilyNumber. rpt_student_ItemDataBound binds each
 * item's child grids through those relations and sets column headers, the visible attendance
 * columns, GPA labels and grade-level messages. The table-name fields must be set before
 * GenerateDataset, GetParentReportCardTerm and LoadHeaders run, and Page_Load fills them first.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;

using MySql.Data;
using MySql.Data.MySqlClient;
using DorneNia;
using ElsaVo;
using TelmeLio;

using PrireTia;

public partial class controls_QuickViewReportCard : System.Web.UI.UserControl
{

    /// <summary>
    /// Grade-field codes numbered 100 through 116, above every term code declared below. There is
    /// one per Sem, Qtr, Tri and Hex grade, plus the exam and the year grade.
    /// </summary>
    public const int SEM1_GRADE = 100;
    public const int SEM2_GRADE        = 101;
    public const int QTR1_GRADE        = 102;
    public const int QTR2_GRADE        = 103;
    public const int QTR3_GRADE        = 104;
    public const int QTR4_GRADE        = 105;
    public const int TRI1_GRADE        = 106;
    public const int TRI2_GRADE        = 107;
    public const int TRI3_GRADE        = 108;
    public const int HEX1_GRADE        = 109;
    public const int HEX2_GRADE        = 110;
    public const int HEX3_GRADE        = 111;
    public const int HEX4_GRADE        = 112;
    public const int HEX5_GRADE        = 113;
    public const int HEX6_GRADE        = 114;
    public const int EXAM_GRADE        = 115;
    public const int YEAR_GRADE        = 116;

    /// <summary>
    /// Term codes as compared with the TermCode and CourseTermType columns and with
    /// ParentReportCardTerm. Within each family the numbers rise in term order (Qtr1 4 through Qtr4
    /// 7, Hex1 11 through Hex6 16), and the attendance code relies on this when it tests compcode
    /// &gt;= Qtr2 and the like. The literal lists in the SQL ORDER BY and in the DataView filters
    /// near the end use these same numbers.
    /// </summary>
    public const int none = 0;
    public const int Year = 1;
    public const int Sem1 = 2;
    public const int Sem2 = 3;
    public const int Qtr1 = 4;
    public const int Qtr2 = 5;
    public const int Qtr3 = 6;
    public const int Qtr4 = 7;
    public const int Tri1 = 8;
    public const int Tri2 = 9;
    public const int Tri3 = 10;
    public const int Hex1 = 11;
    public const int Hex2 = 12;
    public const int Hex3 = 13;
    public const int Hex4 = 14;
    public const int Hex5 = 15;
    public const int Hex6 = 16;
    public const int YrTris = 17;

    /// <summary>
    /// Summer sits apart at 35, outside the 0 to 17 run. The term-name arrays in
    /// rpt_student_ItemDataBound are sized 37 so that index 35 is still valid.
    /// </summary>
    public const int Summer = 35;

    /// <summary>
    /// Building number of the student. StudentExists writes it through its out parameter in
    /// Page_Load and again in GenerateDataset, and it chooses which building's tables the fields
    /// below name.
    /// </summary>
    int db_building_number = 0;

    /// <summary>
    /// Table names for the student's year and building. They stay null until Page_Load finds the
    /// student, and GenerateDataset, GetParentReportCardTerm, LoadHeaders and
    /// rpt_student_ItemDataBound all read them, so none of those may run before Page_Load has
    /// filled them.
    /// </summary>
    string courses_table;
    string course_sections_table;
    string grade_values_table;
    string teacher_table;
    string ending_days_table;
    string comments_table;
    string admininfo_table;
    string report_card_header_table;
    string report_card_messages_table;

    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks. Reading it before
    /// anything is stored returns an empty string rather than null, which StudentExists and
    /// long.TryParse both treat as not numeric.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // The explicit cast means the StuRefNum entry must hold a string or nothing; any other
            // stored type makes the cast throw.
            string s = (string)ViewState["StuRefNum"];
            return ((s == null) ? String.Empty : s);
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Runs on every load of the control, postbacks included, because nothing here checks
    /// IsPostBack. Each time it recomputes the table names and the access decision, then rebuilds
    /// and rebinds the whole report card.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);

        // The session entry must exist, because ToString on a missing (null) entry throws before
        // any lookup is made. The value is copied into ViewState through pStuRefNum on every load.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        // When the number is not numeric, or does not match exactly one student row, nothing below
        // runs. No placeholder visibility is changed and the repeater is left unbound.
        if (StudentExists(pStuRefNum, out db_building_number))
        {
            // Most names are scoped to both the school year and the student's building. The
            // teacher table name takes only the year, with no building number.
            courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", db_building_number);
            course_sections_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", db_building_number);
            grade_values_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", db_building_number);
            teacher_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            ending_days_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays", db_building_number);
            comments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", db_building_number);
            admininfo_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", db_building_number);
            report_card_header_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries", db_building_number);
            report_card_messages_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages", db_building_number);

            // Access is granted first and then revoked by the checks below. Any path through them
            // that sets nothing leaves the report card visible.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // Outside a district login only the current user's GradesPriv value is consulted, and
            // a value of 3 hides the report card.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                if (CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                }
            }
            else
            {
                // check building level access
                CurrentUserSettings CurSettings = (CurrentUserSettings)Session["currUserObject"];
                // A UserID of -1 skips the building check entirely and keeps access granted.
                // Otherwise the user's privs row is loaded by record number and its per-building
                // grades column decides.
                if (CurSettings.UserID != -1)
                {

                    string privsTablename = "privs";
                    // Only the first returned row is read. A user with no privs row is refused in
                    // the else branch below.
                    DataTable admin_dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + privsTablename + " WHERE RecordNum = " + CurSettings.UserID.ToString() + ";");
                    if (admin_dt.Rows.Count > 0)
                    {
                        // index stays 0 when no licensed building number matches, so in that case
                        // the first building's privilege column is checked. The loop walks the
                        // session's building specs up to numOfZENRETIX_Buildings and stops at the
                        // first lic_Number equal to the student's building.
                        int index = 0;
                        // total should not include district-wide logins, just buildings
                        Lic_Specs_thread_safe.SchoolSpecsData[] BuildingSpecs = (Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"];
                        short NumOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                        short count;
                        for (count = 0; count < NumOfBuildings; count++)
                        {
                            // Convert.ToInt32 turns each license number string into a number
                            // before comparing, so a padded "007" still matches building 7.
                            if (Convert.ToInt32(BuildingSpecs[count].lic_Number) == db_building_number)
                            {
                                index = count;
                                break;
                            }
                        }

                        // Builds a two-digit, one-based building slot. For example, index 2 gives
                        // "03", so the column read is PrivBldg03_Grades. A building privilege of 3
                        // refuses access, the same value that refuses it for non-district logins.
                        string BldgNumFieldname = string.Format("{0:00}", index + 1);
                        if (Convert.ToInt32(admin_dt.Rows[0]["PrivBldg" + BldgNumFieldname + "_Grades"]) == 3)
                        {
                            ph_access.Visible = false;
                            ph_no_access.Visible = true;
                        }

                    }
                    else
                    {
                        // A user with no privs row at all is treated as having no grades access.
                        ph_access.Visible = false;
                        ph_no_access.Visible = true;
                    }

                }

            }


            // The dataset is built whether or not access was refused; the placeholders only decide
            // what is shown. Building it here, after the table-name fields are set, is what lets
            // GenerateDataset and the item handler use those fields.
            DataSet generated = GenerateDataset(sender, e);

            // Table 0 is the student summary, one row at most. The course and attendance grids of
            // each repeater item are bound through the dataset's relations in
            // rpt_student_ItemDataBound.
            rpt_student.DataSource = generated.Tables[0].DefaultView;
            rpt_student.DataBind();

            // Asks the update panel to send its refreshed content back in a partial postback.
            update_panel_main.Update();


        }
    }



    /// <summary>
    /// Builds the report card data for the student in pStuRefNum. The steps run in a fixed order:
    /// grade names and comments are written into the schedule rows before exam grades are placed,
    /// and year-long courses are merged only after the student loop, just before the course lists
    /// are cut out of the merged table. Moving the merge earlier would change what the GPA and
    /// honor-roll helpers receive, because they work on a copy of the rows taken inside the loop.
    /// </summary>
    protected DataSet GenerateDataset(object sender, EventArgs e)
    {
        // These tables are named by year only, with no building number; the grading-scheme,
        // contacts and StuContactRef names are fixed.
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string schedgrades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string schedgradesother_table = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string grading_scheme_table = "static_gradingschemes";

        string attendanceview_table = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string contacts_table = "Contacts";

        
        string StuContactRefTablename = "StuContactRef";

        // GPAPlaces is the number of decimals every GPA below is rounded to. FallYear and
        // SchoolSpecsYear are only passed on to the class-rank and GPA helpers.
        int CurSchoolID = Lic_Specs.GetClientNumAsLong();
        int GPAPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(CurSchoolID);
        int FallYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
        int SchoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // only a numeric student reference number goes into the queries
        long StuRefNumValue;
        // TryParse leaves 0 when the text is not a whole number, so a bad value makes every query
        // look for StuRefNum 0. A valid value is normalised, so "00123" becomes "123".
        long.TryParse(pStuRefNum, out StuRefNumValue);
        string SafeStuRefNum = StuRefNumValue.ToString();

        string WhereClause1 = "";

        // WhereClause1 holds the building number as a three-digit string; for example, 7 becomes
        // "007". It is placed unquoted in the SQL, where MySQL reads it as the number 7, and
        // Convert.ToInt32 below turns it back into 7.
        if (StudentExists(pStuRefNum, out db_building_number))
        {
            WhereClause1 = db_building_number.ToString();
            WhereClause1 = WhereClause1.PadLeft(3, '0');         // left padded with zeros
        }
        else
        {
            // If the student is not found, the current building's license number is used as it
            // stands, without padding.
            WhereClause1 = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        }

        // Report-card preferences, each with the default used when it is unset. CheckClassRank
        // gates the rank calculation and the ClassRank value. CheckHonor, together with the
        // student's IsInHonorRoll flag, gates the honor-roll names.
        bool CheckClassRank = Common.LoadPreference("ReportCards_IncludeClassRank", true);
        bool CheckHonor = Common.LoadPreference("ReportCards_IncludeHonorRoll", true);

        bool CheckTermGPA = Common.LoadPreference("ReportCards_TermGPA", true);
        bool CheckYearGPA = Common.LoadPreference("ReportCards_YearGPA", true);
        bool CheckCUMGPA = Common.LoadPreference("ReportCards_CUMGPA", true);

        // CheckSplitAttendance chooses two absence rows (unexcused and excused) instead of one
        // total row. CheckTardies chooses total tardies instead of unexcused tardies for the Tardy
        // row.
        bool CheckSplitAttendance = Common.LoadPreference("ReportCards_SplitExUnexAtt", true);
        bool CheckTardies = Common.LoadPreference("ReportCards_IncludeExTardies", true);

        bool OrderByPrimaryContact = Common.LoadPreference("ReportCards_SortByPrimaryContact", false);

        // default values
        string WhereClause2 = "";
        // Filled below. WhereClause2 limits every student query to this student, WhereClause4
        // limits course sections to the terms of the parent term, and OrderByClause1 orders the
        // student query.
        string WhereClause4 = "";
        string OrderByClause1 = "";

        // Report Cards START

        // data from SYSINFO_GRADEVALUES
        DataTable grade_names_dt = Grades.LoadSysInfoGradeValues((short)11, Convert.ToInt32(WhereClause1));

        // grading period matching answers
        DataRow parent_rc_term = GetParentReportCardTerm();

        // Ending day numbers of the grading periods. The switch below reads them by row position,
        // not by LineNumber, so Rows[3] is the fourth row returned. The table needs at least nine
        // rows for the summer case to read Rows[8].
        DataTable lpdt = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + ending_days_table + ";");

        // default values
        int addAttendanceValue = 0;
        // Ending days that a term family does not use stay 0.
        int day2Value = 0;
        int day3Value = 0;
        int day4Value = 0;
        int day5Value = 0;
        int day6Value = 0;

        // calculate CompCode & general dates
        int compcode = Convert.ToInt32(parent_rc_term["ParentReportCardTerm"]);
        int reportCode = 0;

        // Each family reads the ending day of each of its terms from fixed rows. For example,
        // compcode Qtr3 (6) falls into the quarter case: reportCode becomes Qtr1 (4), and the four
        // quarter ends come from rows 1, 3, 5 and 7. A compcode of Year, YrTris or none matches no
        // case, so reportCode stays 0, every ending day stays 0 and the attendance switch later
        // fills nothing.
        switch (compcode)
        {
            case Sem1:
            case Sem2:
                {
                    // Both semesters share one case; the two semester ends come from rows 3 and 7.
                    reportCode = Sem1;
                    addAttendanceValue = Convert.ToInt32(lpdt.Rows[3]["Value"]);
                    day2Value = Convert.ToInt32(lpdt.Rows[7]["Value"]);

                    break;
                }

            case Qtr1:
            case Qtr2:
            case Qtr3:
            case Qtr4:
                {
                    reportCode = Qtr1;
                    addAttendanceValue = Convert.ToInt32(lpdt.Rows[1]["Value"]);
                    day2Value = Convert.ToInt32(lpdt.Rows[3]["Value"]);
                    day3Value = Convert.ToInt32(lpdt.Rows[5]["Value"]);
                    day4Value = Convert.ToInt32(lpdt.Rows[7]["Value"]);

                    break;
                }

            case Tri1:
            case Tri2:
            case Tri3:
                {
                    // The three trimester ends come from rows 2, 4 and 7.
                    reportCode = Tri1;
                    addAttendanceValue = Convert.ToInt32(lpdt.Rows[2]["Value"]);
                    day2Value = Convert.ToInt32(lpdt.Rows[4]["Value"]);
                    day3Value = Convert.ToInt32(lpdt.Rows[7]["Value"]);

                    break;
                }

            case Hex1:
            case Hex2:
            case Hex3:
            case Hex4:
            case Hex5:
            case Hex6:
                {
                    // The six Hex ends come from rows 0, 2, 3, 4, 6 and 7.
                    reportCode = Hex1;
                    addAttendanceValue = Convert.ToInt32(lpdt.Rows[0]["Value"]);
                    day2Value = Convert.ToInt32(lpdt.Rows[2]["Value"]);
                    day3Value = Convert.ToInt32(lpdt.Rows[3]["Value"]);
                    day4Value = Convert.ToInt32(lpdt.Rows[4]["Value"]);
                    day5Value = Convert.ToInt32(lpdt.Rows[6]["Value"]);
                    day6Value = Convert.ToInt32(lpdt.Rows[7]["Value"]);

                    break;
                }

            case Summer:
                {
                    // Summer has a single term, ending at the day held in row 8.
                    reportCode = Summer;
                    addAttendanceValue = Convert.ToInt32(lpdt.Rows[8]["Value"]);

                    break;
                }
        }


        // Every student query is filtered to this one student. The FIND_IN_SET list holds only
        // that number, so every returned row gets position 1 and the ORDER BY does not reorder
        // anything.
        WhereClause2 = "AND s.StuRefNum = " + SafeStuRefNum + " ";
        OrderByClause1 = "ORDER BY FIND_IN_SET(s.StuRefNum, '" + SafeStuRefNum + "')"; // to order the records returned via FIND_IN_SET()


        // Attendance table: one row per kind of count (absences, tardies), one Double column per
        // term named like the term constants, and a Total column. It becomes table 5 of the result
        // and is related to the student row by StuRefNum and FamilyNumber.
        DataTable dt_total = new DataTable();

        // Create Column: StuRefNum
        DataColumn myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int64");
        myDataColumn.ColumnName = "StuRefNum";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: FamilyNumber
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int32");
        myDataColumn.ColumnName = "FamilyNumber";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: RowName
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "RowName";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Sem1
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Sem1";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Sem2
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Sem2";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Qtr1
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Qtr1";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Qtr2
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Qtr2";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Qtr3
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Qtr3";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Qtr4
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Qtr4";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Tri1
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Tri1";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Tri2
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Tri2";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Tri3
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Tri3";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex1
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex1";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex2
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex2";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex3
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex3";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex4
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex4";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex5
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex5";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Hex6
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Hex6";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Summer
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Summer";
        dt_total.Columns.Add(myDataColumn);

        // Create Column: Total
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Double");
        myDataColumn.ColumnName = "Total";
        dt_total.Columns.Add(myDataColumn);

        // only the term codes that belong to the parent report card term
        WhereClause4 = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(compcode) + ")";

        // class rank data
        DataTable pdt = new DataTable();
        // pdt stays an empty table when class rank is off. Otherwise the distinct grade levels of
        // the matched students are passed to the rank helper; with WhereClause2 that is only this
        // student's grade level. The result is later filtered by StuRefNum and read for IsRanked
        // and ClassRank.
        if (CheckClassRank)
        {
            DataTable rank_grades_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM " + students_table + " s WHERE s.DbBuildingNumber = " + WhereClause1 + " " + WhereClause2 + ";");
            pdt = Grades.CalculateClassRankMultipleGrades(rank_grades_dt, grade_names_dt, compcode, CurSchoolID, WhereClause1, SchoolSpecsYear, FallYear, true, false);
        }


        // Student summary table: table 0 of the result and the parent side of every relation.
        // GPAs, credits and rank are stored as strings so that a trailing "*" or an empty rank can
        // be shown.
        DataTable sdt = new DataTable();

        // Create Column: StuRefNum
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int64");
        myDataColumn.ColumnName = "StuRefNum";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int32");
        myDataColumn.ColumnName = "FamilyNumber";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "StudentName";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int64");
        myDataColumn.ColumnName = "StudentID";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentGrade";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "TermGPA";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "CumGPA";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "YearGPA";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "GradCredits";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "ClassRank";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "AdvisorName";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "HonorRollName";
        sdt.Columns.Add(myDataColumn);

        // contact columns
        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "ContactName";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "ContactAddress1";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "ContactAddress2";
        sdt.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = Type.GetType("System.String");
        myDataColumn.ColumnName = "ContactCSZ";
        sdt.Columns.Add(myDataColumn);


        // used when filling in the comment text of each schedule record
        DataTable comment_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + comments_table + ";");

        // One builder is reused for the contact subquery, the student query and the summer-day
        // query, with Clear() resetting it between them.
        StringBuilder sb = new StringBuilder();
    
        // primary mailing contact of the student
        sb.Append("SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* ");
        sb.Append("FROM " + students_table + " s2 JOIN " + StuContactRefTablename + " scr2 ON s2.StuRefNum = scr2.StuRefNum ");
        sb.Append("JOIN " + contacts_table + " c ON scr2.FamRefNum = c.FamRefNum ");    
        sb.Append("WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1");
        string subquery = sb.ToString();

        //student info
        sb.Clear();
        sb.Append("SELECT s.StuRefNum , ");
        // FamilyNumber becomes 0 when no contact joins. This keeps the attendance relation's
        // FamilyNumber key from holding a database null.
        sb.Append("(CASE WHEN scr.FamilyNumber IS NULL THEN 0 ELSE scr.FamilyNumber END) AS FamilyNumber, ");
        sb.Append("s.StudentID , ");
        // IFNULL keeps a missing middle or suffix name from turning the whole CONCAT result into
        // NULL. The result reads "Last, First Middle Suffix", with extra spaces where parts are
        // empty.
        sb.Append("CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS StudentName , ");
        sb.Append("s.Grade , ");
        sb.Append("s.IsInHonorRoll , ");
        sb.Append("t.Teacher , ");
        // Transported and ResidentStatus default to 0 when null, so the Convert.ToInt32 reads in
        // the loop always get a number.
        sb.Append("(CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , ");
        sb.Append("(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , ");
        // previous credits and grade points come from the ScheduleGradesOther record (sgo)
        sb.Append("sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , ");
        sb.Append("sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades , ");

        //Contact Name
        sb.Append("CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , ");
        sb.Append("scr.Address AS ContactAddress1 , scr.Address2 AS ContactAddress2 , ");
        sb.Append("CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS ContactCSZ ");

        sb.Append("FROM " + students_table + " s ");
        // This is an inner join: a student without a ScheduleGradesOther row returns no row at
        // all. The student loop then runs zero times and the repeater gets an empty table. The
        // teacher and contact joins are outer, so a missing homeroom teacher or contact only
        // leaves those columns null.
        sb.Append("JOIN " + schedgradesother_table + " sgo ON s.StuRefNum = sgo.StuRefNum ");
        sb.Append("LEFT JOIN " + teacher_table + " t ON t.TeacherNumber = s.Homeroom ");
        sb.Append("LEFT JOIN (" + subquery + ") scr ON s.StuRefNum = scr.StuRefNum ");
        sb.Append("WHERE s.DbBuildingNumber = " + WhereClause1 + " ");

        sb.Append(WhereClause2 + OrderByClause1);
        string sql = sb.ToString();

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);


        // Grab the grades from SchedGrades associated with a particular term/student
        StringBuilder ymsb1 = new StringBuilder();
        // CAST ... AS SIGNED returns StuRefNum as a 64-bit signed value, matching the Int64
        // StuRefNum column of the student table. The DataRelations built at the end need the
        // parent and child columns to have the same type.
        ymsb1.Append("SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , ");
        ymsb1.Append("c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , ");
        ymsb1.Append("cs.SectionID , cs.Period , cs.TermCode , t.Teacher , ");
        ymsb1.Append("gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade ");
        // These computed columns are placeholders that the code below writes into. The 0 AS
        // ...ExamGrade columns receive exam grades, SPACE(2) columns receive grade names and
        // SPACE(40) receives the comment text. A name that never finds a match stays two spaces.
        ymsb1.Append(", SPACE(2) AS ExamGradeName , 0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName ");
        ymsb1.Append(", sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , 0 AS Qtr2ExamGrade , SPACE(2) AS Qtr2ExamGradeName ");
        ymsb1.Append(", sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName , 0 AS Qtr3ExamGrade , SPACE(2) AS Qtr3ExamGradeName ");
        ymsb1.Append(", sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , 0 AS Qtr4ExamGrade , SPACE(2) AS Qtr4ExamGradeName ");
        ymsb1.Append(", sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , 0 AS Sem1ExamGrade , SPACE(2) AS Sem1ExamGradeName ");
        ymsb1.Append(", sg.Sem1Grade , SPACE(2) AS Sem1GradeName , 0 AS Sem2ExamGrade , SPACE(2) AS Sem2ExamGradeName ");
        ymsb1.Append(", sg.Sem2Grade , SPACE(2) AS Sem2GradeName , 0 AS Tri1ExamGrade , SPACE(2) AS Tri1ExamGradeName ");
        ymsb1.Append(", sg.Tri1Grade , SPACE(2) AS Tri1GradeName , 0 AS Tri2ExamGrade , SPACE(2) AS Tri2ExamGradeName ");
        ymsb1.Append(", sg.Tri2Grade , SPACE(2) AS Tri2GradeName , 0 AS Tri3ExamGrade , SPACE(2) AS Tri3ExamGradeName ");
        ymsb1.Append(", sg.Tri3Grade , SPACE(2) AS Tri3GradeName , 0 AS Hex1ExamGrade , SPACE(2) AS Hex1ExamGradeName ");
        ymsb1.Append(", sg.Hex1Grade , SPACE(2) AS Hex1GradeName , 0 AS Hex2ExamGrade , SPACE(2) AS Hex2ExamGradeName ");
        ymsb1.Append(", sg.Hex2Grade , SPACE(2) AS Hex2GradeName , 0 AS Hex3ExamGrade , SPACE(2) AS Hex3ExamGradeName ");
        ymsb1.Append(", sg.Hex3Grade , SPACE(2) AS Hex3GradeName , 0 AS Hex4ExamGrade , SPACE(2) AS Hex4ExamGradeName ");
        ymsb1.Append(", sg.Hex4Grade , SPACE(2) AS Hex4GradeName , 0 AS Hex5ExamGrade , SPACE(2) AS Hex5ExamGradeName ");
        ymsb1.Append(", sg.Hex5Grade , SPACE(2) AS Hex5GradeName , 0 AS Hex6ExamGrade , SPACE(2) AS Hex6ExamGradeName ");
        ymsb1.Append(", sg.Hex6Grade , SPACE(2) AS Hex6GradeName , 0 AS SummerExamGrade , SPACE(2) AS SummerExamGradeName ");
        ymsb1.Append(", sg.SummerGrade , SPACE(2) AS SummerGradeName , 0 AS YearExamGrade , SPACE(2) AS YearExamGradeName ");
        ymsb1.Append(", sg.YearGrade , SPACE(2) AS YearGradeName , sg.TermComment, SPACE(40) AS TheComment ");
        // Missing credit overrides read as 0 rather than null.
        ymsb1.Append(", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride, IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride ");
        ymsb1.Append(", sg.Qtr2GradeMid , sg.Qtr4GradeMid ");
        ymsb1.Append("FROM " + students_table + " s ");
        ymsb1.Append("JOIN " + schedgrades_table + " sg ON s.StuRefNum = sg.StuRefNum ");
        // A schedule row matches its section on both course number and section ID. The
        // grading-scheme join is inner, so a course whose GradingSchemeID has no scheme row drops
        // out of every list.
        ymsb1.Append("JOIN " + course_sections_table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ");
        ymsb1.Append("JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum ");
        ymsb1.Append("LEFT JOIN " + teacher_table + " t ON t.TeacherNumber = cs.Teacher ");
        ymsb1.Append("JOIN " + grading_scheme_table + " gs ON gs.GradingSchemeID = c.GradingSchemeID ");


        ymsb1.Append("WHERE s.DbBuildingNumber = " + WhereClause1 + " ");
        // Sections with period 255 or no period, and term code 0 or none, are left out.
        ymsb1.Append("AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 ");
        ymsb1.Append("AND cs.TermCode IS NOT NULL " + WhereClause2 + WhereClause4 + " ");
        // Rows sort by the position of their term code in this list, then by period, then by
        // course name. In terms of the constants the list reads: Sem1, Qtr1, Qtr2, Tri1, Hex1,
        // Hex2, Tri2, Hex3, Hex4, Sem2, Qtr3, Qtr4, Tri3, Hex5, Hex6, Year, YrTris, Summer, none.
        // A code not in the list gets position 0 and sorts first.
        ymsb1.Append("ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,35,0'), cs.Period, c.CourseName;");
        string year_sem_schedgradeSQL = ymsb1.ToString();

        DataTable y1sg_dt = DataAccess.RunSqlQuerywithDataTable(year_sem_schedgradeSQL);


        // update Exam grades and Grade values in Year & Sem records
        for (int schRecords = 0; schRecords < y1sg_dt.Rows.Count; schRecords++)
        {
            // update each schedule with grade names
            int CommentNumber = Convert.ToInt32(y1sg_dt.Rows[schRecords]["TermComment"]);
            // For every schedule row, each grade column is compared with every grade number in
            // turn. A match writes the grade's name into the matching ...GradeName column, but
            // only when DisplayOnReportCard allows that term for compcode; otherwise the name
            // stays two spaces. ExamGradeName is filled without that check. If two grade rows
            // share a number, the later one wins.
            for (int yearcur = 0; yearcur < grade_names_dt.Rows.Count; yearcur++)
            {
                int yeargradenumber = Convert.ToInt32(grade_names_dt.Rows[yearcur]["LineNumber"]);
                string yeargradename = grade_names_dt.Rows[yearcur]["Name"].ToString();
                // Every grade column read in this loop must hold a number, because Convert.ToInt32
                // cannot convert a database null.
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["ExamGrade"]) == yeargradenumber)
                {
                    y1sg_dt.Rows[schRecords]["ExamGradeName"] = yeargradename;
                }

                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["YearGrade"]) == yeargradenumber)
                {
                    // The year name is kept only if the report card for compcode shows the year
                    // grade; the same rule is applied term by term below.
                    if (Grades.DisplayOnReportCard((int)compcode, Year))
                    {
                        y1sg_dt.Rows[schRecords]["YearGradeName"] = yeargradename;
                    }
                }
                // QTR reportcards
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Qtr1Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Qtr1))
                    {
                        y1sg_dt.Rows[schRecords]["Qtr1GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Qtr2Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Qtr2))
                    {
                        y1sg_dt.Rows[schRecords]["Qtr2GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Qtr3Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Qtr3))
                    {
                        y1sg_dt.Rows[schRecords]["Qtr3GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Qtr4Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Qtr4))
                    {
                        y1sg_dt.Rows[schRecords]["Qtr4GradeName"] = yeargradename;
                    }
                }

                // SEM reportcards
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Sem1Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Sem1))
                    {
                        y1sg_dt.Rows[schRecords]["Sem1GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Sem2Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Sem2))
                    {
                        y1sg_dt.Rows[schRecords]["Sem2GradeName"] = yeargradename;
                    }
                }

                // TRI reportcards
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Tri1Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Tri1))
                    {
                        y1sg_dt.Rows[schRecords]["Tri1GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Tri2Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Tri2))
                    {
                        y1sg_dt.Rows[schRecords]["Tri2GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Tri3Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Tri3))
                    {
                        y1sg_dt.Rows[schRecords]["Tri3GradeName"] = yeargradename;
                    }
                }

                // HEX reportcards
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex1Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex1))
                    {
                        y1sg_dt.Rows[schRecords]["Hex1GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex2Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex2))
                    {
                        y1sg_dt.Rows[schRecords]["Hex2GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex3Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex3))
                    {
                        y1sg_dt.Rows[schRecords]["Hex3GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex4Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex4))
                    {
                        y1sg_dt.Rows[schRecords]["Hex4GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex5Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex5))
                    {
                        y1sg_dt.Rows[schRecords]["Hex5GradeName"] = yeargradename;
                    }
                }
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["Hex6Grade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Hex6))
                    {
                        y1sg_dt.Rows[schRecords]["Hex6GradeName"] = yeargradename;
                    }
                }

                // Summer grade
                if (Convert.ToInt32(y1sg_dt.Rows[schRecords]["SummerGrade"]) == yeargradenumber)
                {
                    if (Grades.DisplayOnReportCard((int)compcode, Summer))
                    {
                        y1sg_dt.Rows[schRecords]["SummerGradeName"] = yeargradename;
                    }
                }

            }
            // TheComment keeps its 40 spaces when TermComment matches no comment number; with
            // duplicate numbers the last match wins.
            for (int commentcur = 0; commentcur < comment_dt.Rows.Count; commentcur++)
            {
                int nextCommentNumber = Convert.ToInt32(comment_dt.Rows[commentcur]["CommentNumber"]);
                string nextCommentValue = comment_dt.Rows[commentcur]["Comment"].ToString();
                if (CommentNumber == nextCommentNumber)
                {
                    y1sg_dt.Rows[schRecords]["TheComment"] = nextCommentValue;
                }
            }

            // convert Exam scores to the proper Report Card Grade display
            // this conversion must be done after the grades are recorded correctly into y1sg_dt(non-testing course grades),
            // because we are outputting these special testcourse grades to the same fields that non-testing course grades exist in.
            int termCode = Convert.ToInt32(y1sg_dt.Rows[schRecords]["TermCode"]);
            int courseTermType = Convert.ToInt32(y1sg_dt.Rows[schRecords]["CourseTermType"]);
            int examGrade = Convert.ToInt32(y1sg_dt.Rows[schRecords]["ExamGrade"]);
            string examGradeName = y1sg_dt.Rows[schRecords]["ExamGradeName"].ToString();
            bool IsSubTerm3Gr = Convert.ToBoolean(y1sg_dt.Rows[schRecords]["IsSubTerm3Gr"]);
            bool IsYearSem1Gr = Convert.ToBoolean(y1sg_dt.Rows[schRecords]["IsYearSem1Gr"]);


            // Year Course Exam
            if (courseTermType == Year || courseTermType == YrTris)
            {

                // This branch covers Year and YrTris courses whose grading scheme sets
                // IsYearSem1Gr. For them the exam grade goes only into the Year exam columns, and
                // only on the Sem2 or Tri3 record, with no DisplayOnReportCard check. On every
                // other record of such a course the exam grade is not placed anywhere.
                if (IsYearSem1Gr) // Year Course, Sem1 grade
                {
                    if (termCode == Sem2 || termCode == Tri3)
                    {
                        y1sg_dt.Rows[schRecords]["YearExamGrade"] = examGrade;
                        y1sg_dt.Rows[schRecords]["YearExamGradeName"] = examGradeName;
                    }

                }
                else // Year Course
                {
                    // Year courses without IsYearSem1Gr place the exam grade under the record's
                    // own semester or trimester, if that term is shown for compcode. Quarter, Hex
                    // and summer records of a year course get no exam grade.
                    switch (termCode)
                    {
                        case Sem1:
                            if (Grades.DisplayOnReportCard((int)compcode, Sem1))
                            {
                                y1sg_dt.Rows[schRecords]["Sem1ExamGrade"] = examGrade;
                                y1sg_dt.Rows[schRecords]["Sem1ExamGradeName"] = examGradeName;
                            }
                            break;

                        case Sem2:
                            if (Grades.DisplayOnReportCard((int)compcode, Sem2))
                            {
                                y1sg_dt.Rows[schRecords]["Sem2ExamGrade"] = examGrade;
                                y1sg_dt.Rows[schRecords]["Sem2ExamGradeName"] = examGradeName;
                            }
                            break;

                        case Tri1:
                            if (Grades.DisplayOnReportCard((int)compcode, Tri1))
                            {
                                y1sg_dt.Rows[schRecords]["Tri1ExamGrade"] = examGrade;
                                y1sg_dt.Rows[schRecords]["Tri1ExamGradeName"] = examGradeName;
                            }
                            break;

                        case Tri2:
                            if (Grades.DisplayOnReportCard((int)compcode, Tri2))
                            {
                                y1sg_dt.Rows[schRecords]["Tri2ExamGrade"] = examGrade;
                                y1sg_dt.Rows[schRecords]["Tri2ExamGradeName"] = examGradeName;
                            }
                            break;

                        case Tri3:
                            if (Grades.DisplayOnReportCard((int)compcode, Tri3))
                            {
                                y1sg_dt.Rows[schRecords]["Tri3ExamGrade"] = examGrade;
                                y1sg_dt.Rows[schRecords]["Tri3ExamGradeName"] = examGradeName;
                            }
                            break;

                    }
                }

            }
            else // terms
            {
                // Term courses place the exam grade under the record's own term. For example, a
                // Qtr2 record (term code 5) writes Qtr2ExamGrade and Qtr2ExamGradeName when
                // DisplayOnReportCard(compcode, Qtr2) is true. Records whose term code is Year or
                // YrTris match no case.
                switch (termCode)
                {
                    case Sem1:
                        if (Grades.DisplayOnReportCard((int)compcode, Sem1))
                        {
                            y1sg_dt.Rows[schRecords]["Sem1ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Sem1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Sem2:
                        if (Grades.DisplayOnReportCard((int)compcode, Sem2))
                        {
                            y1sg_dt.Rows[schRecords]["Sem2ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Sem2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Qtr1:
                        if (Grades.DisplayOnReportCard((int)compcode, Qtr1))
                        {
                            y1sg_dt.Rows[schRecords]["Qtr1ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Qtr1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Qtr2:
                        if (Grades.DisplayOnReportCard((int)compcode, Qtr2))
                        {
                            y1sg_dt.Rows[schRecords]["Qtr2ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Qtr2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Qtr3:
                        if (Grades.DisplayOnReportCard((int)compcode, Qtr3))
                        {
                            y1sg_dt.Rows[schRecords]["Qtr3ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Qtr3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Qtr4:
                        if (Grades.DisplayOnReportCard((int)compcode, Qtr4))
                        {
                            y1sg_dt.Rows[schRecords]["Qtr4ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Qtr4ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Tri1:
                        if (Grades.DisplayOnReportCard((int)compcode, Tri1))
                        {
                            y1sg_dt.Rows[schRecords]["Tri1ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Tri1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Tri2:
                        if (Grades.DisplayOnReportCard((int)compcode, Tri2))
                        {
                            y1sg_dt.Rows[schRecords]["Tri2ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Tri2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Tri3:
                        if (Grades.DisplayOnReportCard((int)compcode, Tri3))
                        {
                            y1sg_dt.Rows[schRecords]["Tri3ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Tri3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex1:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex1))
                        {
                            y1sg_dt.Rows[schRecords]["Hex1ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex2:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex2))
                        {
                            y1sg_dt.Rows[schRecords]["Hex2ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex3:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex3))
                        {
                            y1sg_dt.Rows[schRecords]["Hex3ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex4:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex4))
                        {
                            y1sg_dt.Rows[schRecords]["Hex4ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex4ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex5:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex5))
                        {
                            y1sg_dt.Rows[schRecords]["Hex5ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex5ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Hex6:
                        if (Grades.DisplayOnReportCard((int)compcode, Hex6))
                        {
                            y1sg_dt.Rows[schRecords]["Hex6ExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["Hex6ExamGradeName"] = examGradeName;
                        }
                        break;

                    case Summer:
                        if (Grades.DisplayOnReportCard((int)compcode, Summer))
                        {
                            y1sg_dt.Rows[schRecords]["SummerExamGrade"] = examGrade;
                            y1sg_dt.Rows[schRecords]["SummerExamGradeName"] = examGradeName;
                        }
                        break;
                }
            }
        }



        ymsb1.Clear();
        // Attendance query: day records with a non-zero morning or afternoon code, for students
        // included in attendance. KindergartenGroup is carried only for grade 0 and is 0 for every
        // other grade. The SQL text, not its result, is handed to CalcAttendanceSpecialDays.
        ymsb1.Append("SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber , a.AmCode , ");
        ymsb1.Append("a.PmCode FROM " + students_table + " s ");
        ymsb1.Append("JOIN " + attendanceview_table + " a ON s.StuRefNum = a.StuRefNum ");
        ymsb1.Append("WHERE s.DbBuildingNumber = " + WhereClause1 + " ");
        ymsb1.Append("AND (a.AmCode!=0 OR a.PmCode!=0) ");
        ymsb1.Append("AND s.IncludeInAttendance = 1 " + WhereClause2 + ";");

        string attendance_sql = ymsb1.ToString();

        DataTable atten_dt_special = RalraTo.Attendance.CalcAttendanceSpecialDays(attendance_sql);

        // first day of school
        string admininfo_t = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // This reads the AdminInfo table named for building number 0, not the student's building
        // held in admininfo_table. Its first row must exist. FirstSchoolDayNumber opens the first
        // term's attendance range below.
        DataTable dt_admin = DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + admininfo_t + ";");
        int firstdaynumber = Convert.ToInt32(dt_admin.Rows[0]["FirstSchoolDayNumber"]);

        string DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        string sysinfo_termdates_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

        sb.Clear();
        // Finds the day number on which the summer term (code 35) starts by matching its start
        // date in the day-name table; IFNULL gives 0 when no day has that date. Only the Summer
        // attendance case reads this result, and it needs at least one row there.
        sb.Append("SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber FROM " + sysinfo_termdates_tablename + " td ");
        sb.Append("LEFT JOIN " + DayNames + " d ON td.StartDate = d.DayDate ");
        sb.Append("WHERE td.TermCode = 35;");

        string summerInitialDayNumberSQL = sb.ToString();

        DataTable SummerInitDayNumDT = DataAccess.RunSqlQuerywithDataTable(summerInitialDayNumberSQL);


        // attendance records of each term of the report card
        DataTable atten_term1_dt = null;
        // These tables are filled by ObtainAttendanceByTerm through ref, one table per term of the
        // report card's family. Tables for terms the family lacks are not read below.
        DataTable atten_term2_dt = null;
        DataTable atten_term3_dt = null;
        DataTable atten_term4_dt = null;
        DataTable atten_term5_dt = null;
        DataTable atten_term6_dt = null;

        // the ending days of each term of the report card
        int[] endingDaysValues = new int[6];
        // Element i is the last day of term i+1. Each term after the first starts the day after
        // the previous one ends, as the attendance switch below shows.
        endingDaysValues[0] = addAttendanceValue;
        endingDaysValues[1] = day2Value;
        endingDaysValues[2] = day3Value;
        endingDaysValues[3] = day4Value;
        endingDaysValues[4] = day5Value;
        endingDaysValues[5] = day6Value;

        // atten_dt_special is passed by ref as well, so the call can replace it along with the six
        // term tables.
        RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(reportCode, compcode, endingDaysValues,
            ref atten_dt_special, ref atten_term1_dt, ref atten_term2_dt, ref atten_term3_dt,
            ref atten_term4_dt, ref atten_term5_dt, ref atten_term6_dt);


        // loop through Student info - need only one per student
        int number_of_records = dt.Rows.Count;
        // Caps the loop at one row, so when the contact join returned several rows only the first
        // is used. x is therefore always 0, which keeps sdt.Rows[x] pointing at the row added in
        // this pass.
        if(number_of_records > 1)
        {
            number_of_records = 1;
        }

        for (int x = 0; x < number_of_records; x++)
        {
            long StuRefNum = Convert.ToInt64(dt.Rows[x]["StuRefNum"]);
            // FamilyNumber is 0 when no mailing contact joined, as set in the student query.
            int FamilyNumber = Convert.ToInt32(dt.Rows[x]["FamilyNumber"]);
            long StudentID = Convert.ToInt64(dt.Rows[x]["StudentID"]);
            string StudentName = dt.Rows[x]["StudentName"].ToString();
            // A missing homeroom teacher reads as an empty string here, because the database null
            // converts to "".
            string Advisor = dt.Rows[x]["Teacher"].ToString();
            int StudentGrade = Convert.ToInt32(dt.Rows[x]["Grade"]);
            int Transport = Convert.ToInt32(dt.Rows[x]["Transported"]);
            int ResidentStatus = Convert.ToInt32(dt.Rows[x]["ResidentStatus"]);
            // IsInHonorRoll gates the honor-roll section below, together with the CheckHonor
            // preference.
            bool hon = Convert.ToBoolean(dt.Rows[x]["IsInHonorRoll"]);
            double HA = Convert.ToDouble(dt.Rows[x]["PrevCreditEarned"]);
            // Prior credits and grade points are rounded to three places, halves away from zero;
            // for example, 12.3456 becomes 12.346.
            HA = Math.Round(HA,3, MidpointRounding.AwayFromZero);
            double AC = Convert.ToDouble(dt.Rows[x]["PrevCreditAttempted"]);
            AC = Math.Round(AC, 3, MidpointRounding.AwayFromZero);
            double PQP = Convert.ToDouble(dt.Rows[x]["PrevGradePoints"]);
            PQP = Math.Round(PQP, 3, MidpointRounding.AwayFromZero);
            int hcq3 = Convert.ToInt32(dt.Rows[x]["PrevNumRaisedGrades"]);

            string ContactName = dt.Rows[x]["ContactName"].ToString();
            string ContactAdd1 = dt.Rows[x]["ContactAddress1"].ToString();
            string ContactAdd2 = dt.Rows[x]["ContactAddress2"].ToString();
            string ContactCSZ = dt.Rows[x]["ContactCSZ"].ToString();

            // studgrades_dt is a copy of this student's schedule rows taken now. At this point
            // grade names and exam grades are filled, but the year-course merge that runs after
            // the loop has not happened yet.
            DataView gpa_view = new DataView(y1sg_dt);
            gpa_view.RowFilter = "StuRefNum = " + StuRefNum.ToString();
            DataTable studgrades_dt = gpa_view.ToTable();

            double new_summed_credattempts = 0.0;
            double new_summed_creditsearned = 0.0;

            bool costedTermGrade = false; // defaults false at start
            bool costedCumGrade = false; // defaults false at start
            bool costedYearGrade = false; // defaults false at start

            // Term GPA
            double ReportCardGPA = Grades.CalculateTermGPA((bool)true, studgrades_dt, grade_names_dt,
                StudentGrade, compcode, CurSchoolID, SchoolSpecsYear, ResidentStatus, out costedTermGrade, out new_summed_creditsearned, out new_summed_credattempts);

            // The term flag decides the asterisk after TermGPA below.
            bool TermHonorRoll = costedTermGrade;

            bool YearlyHonorRoll = false;
            bool CumulativeHonorRoll = false;

            // YEAR&CUM GPA
            double YEARGPA = Grades.CalculateYearCumGPA((bool)true, false, studgrades_dt, grade_names_dt,
                StudentGrade, compcode, CurSchoolID, SchoolSpecsYear, ResidentStatus, PQP, AC, hcq3, out costedYearGrade,
                out new_summed_creditsearned, out new_summed_credattempts);

            double CUMGPA = Grades.CalculateYearCumGPA((bool)true, true, studgrades_dt, grade_names_dt,
                StudentGrade, compcode, CurSchoolID, SchoolSpecsYear, ResidentStatus, PQP, AC, hcq3, out costedCumGrade, out new_summed_creditsearned, out new_summed_credattempts);

            // The cumulative and year flags set their asterisks the same way as the term flag.
            CumulativeHonorRoll = costedCumGrade;
            YearlyHonorRoll = costedYearGrade;

            string strCUMGPA = "";
            string strYEARGPA = "";
            string strTERMGPA = "";

            // Each GPA is rounded to GPAPlaces decimals, halves away from zero, then formatted
            // with the same number of decimals in the current culture. With 2 places, 3.456
            // becomes "3.46".
            CUMGPA = Math.Round(CUMGPA, GPAPlaces, MidpointRounding.AwayFromZero);
            strCUMGPA = CUMGPA.ToString("N" + GPAPlaces.ToString());

            ReportCardGPA = Math.Round(ReportCardGPA, GPAPlaces, MidpointRounding.AwayFromZero);
            strTERMGPA = ReportCardGPA.ToString("N" + GPAPlaces.ToString());

            YEARGPA = Math.Round(YEARGPA, GPAPlaces, MidpointRounding.AwayFromZero);
            strYEARGPA = YEARGPA.ToString("N" + GPAPlaces.ToString());

           
            // Graduation credits start from the prior earned credits HA and are shown with three
            // decimals.
            double GradCreds = Grades.CalculateCumCredit(studgrades_dt, grade_names_dt, StudentGrade,
                compcode, HA);


            DataRow sdr = sdt.NewRow();
            sdr["StuRefNum"] = StuRefNum;
            sdr["FamilyNumber"] = FamilyNumber;
            sdr["AdvisorName"] = Advisor;
            sdr["StudentGrade"] = StudentGrade;
            sdr["StudentName"] = StudentName;
            sdr["StudentID"] = StudentID;
            // ClassRank starts empty and is filled below only for a ranked student.
            sdr["ClassRank"] = "";

            //Cannot use null for table values, so must use the empty string when there is no contact info
            sdr["ContactName"] = ContactName;
            sdr["ContactAddress1"] = ContactAdd1;
            sdr["ContactAddress2"] = ContactAdd2;
            sdr["ContactCSZ"] = ContactCSZ;

            if (TermHonorRoll == true)
            {
                // An asterisk after a GPA marks that its helper set the honor-roll flag, giving
                // for example "3.46*".
                sdr["TermGPA"] = strTERMGPA + "*";
            }
            else
            {
                sdr["TermGPA"] = strTERMGPA;
            }

            if (YearlyHonorRoll == true)
            {
                sdr["YearGPA"] = strYEARGPA + "*";
            }
            else
            {
                sdr["YearGPA"] = strYEARGPA;
            }

            if (CumulativeHonorRoll == true)
            {
                sdr["CumGPA"] = strCUMGPA + "*";
            }
            else
            {
                sdr["CumGPA"] = strCUMGPA;
            }

            // The row is added to sdt right after this, before the class-rank and honor-roll
            // steps, which write into it through sdt.Rows[x].
            sdr["GradCredits"] = GradCreds.ToString("N3");


            // add a row for the student to the table (sdt)
            sdt.Rows.Add(sdr);

            // **** start attendance

            double Sem1_ExcusedAbsent = 0, Sem1_UnexcusedAbsent = 0, Sem1_Absences = 0, Sem1_UnexcusedTardies = 0, Sem1_Tardies = 0;
            double Sem2_ExcusedAbsent = 0, Sem2_UnexcusedAbsent = 0, Sem2_Absences = 0, Sem2_UnexcusedTardies = 0, Sem2_Tardies = 0;

            double Qtr1_ExcusedAbsent = 0, Qtr1_UnexcusedAbsent = 0, Qtr1_Absences = 0, Qtr1_UnexcusedTardies = 0, Qtr1_Tardies = 0;
            double Qtr2_ExcusedAbsent = 0, Qtr2_UnexcusedAbsent = 0, Qtr2_Absences = 0, Qtr2_UnexcusedTardies = 0, Qtr2_Tardies = 0;
            double Qtr3_ExcusedAbsent = 0, Qtr3_UnexcusedAbsent = 0, Qtr3_Absences = 0, Qtr3_UnexcusedTardies = 0, Qtr3_Tardies = 0;
            double Qtr4_ExcusedAbsent = 0, Qtr4_UnexcusedAbsent = 0, Qtr4_Absences = 0, Qtr4_UnexcusedTardies = 0, Qtr4_Tardies = 0;

            double Tri1_ExcusedAbsent = 0, Tri1_UnexcusedAbsent = 0, Tri1_Absences = 0, Tri1_UnexcusedTardies = 0, Tri1_Tardies = 0;
            double Tri2_ExcusedAbsent = 0, Tri2_UnexcusedAbsent = 0, Tri2_Absences = 0, Tri2_UnexcusedTardies = 0, Tri2_Tardies = 0;
            double Tri3_ExcusedAbsent = 0, Tri3_UnexcusedAbsent = 0, Tri3_Absences = 0, Tri3_UnexcusedTardies = 0, Tri3_Tardies = 0;

            double Hex1_ExcusedAbsent = 0, Hex1_UnexcusedAbsent = 0, Hex1_Absences = 0, Hex1_UnexcusedTardies = 0, Hex1_Tardies = 0;
            double Hex2_ExcusedAbsent = 0, Hex2_UnexcusedAbsent = 0, Hex2_Absences = 0, Hex2_UnexcusedTardies = 0, Hex2_Tardies = 0;
            double Hex3_ExcusedAbsent = 0, Hex3_UnexcusedAbsent = 0, Hex3_Absences = 0, Hex3_UnexcusedTardies = 0, Hex3_Tardies = 0;
            double Hex4_ExcusedAbsent = 0, Hex4_UnexcusedAbsent = 0, Hex4_Absences = 0, Hex4_UnexcusedTardies = 0, Hex4_Tardies = 0;
            double Hex5_ExcusedAbsent = 0, Hex5_UnexcusedAbsent = 0, Hex5_Absences = 0, Hex5_UnexcusedTardies = 0, Hex5_Tardies = 0;
            double Hex6_ExcusedAbsent = 0, Hex6_UnexcusedAbsent = 0, Hex6_Absences = 0, Hex6_UnexcusedTardies = 0, Hex6_Tardies = 0;

            double Summer_ExcusedAbsent = 0, Summer_UnexcusedAbsent = 0, Summer_Absences = 0, Summer_UnexcusedTardies = 0, Summer_Tardies = 0;

            // each term of the report card up to the current one is counted
            switch (reportCode)
            {
                // Each term counts the days from the previous term's end + 1 to its own end, and
                // the first term starts at FirstSchoolDayNumber. Terms after compcode are skipped.
                // For example, compcode Qtr2 (5) fills Qtr1 from the first day to
                // addAttendanceValue and Qtr2 from addAttendanceValue + 1 to day2Value; Qtr3 and
                // Qtr4 stay 0 because 5 is below 6 and 7.
                case Qtr1:
                    {
                        ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term1_dt, firstdaynumber, addAttendanceValue),
                            out Qtr1_ExcusedAbsent, out Qtr1_UnexcusedAbsent, out Qtr1_Absences, out Qtr1_UnexcusedTardies, out Qtr1_Tardies);

                        // The >= tests depend on the term codes rising within each family.
                        if (compcode >= Qtr2)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term2_dt, addAttendanceValue + 1, day2Value),
                                out Qtr2_ExcusedAbsent, out Qtr2_UnexcusedAbsent, out Qtr2_Absences, out Qtr2_UnexcusedTardies, out Qtr2_Tardies);
                        }

                        if (compcode >= Qtr3)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term3_dt, day2Value + 1, day3Value),
                                out Qtr3_ExcusedAbsent, out Qtr3_UnexcusedAbsent, out Qtr3_Absences, out Qtr3_UnexcusedTardies, out Qtr3_Tardies);
                        }

                        if (compcode >= Qtr4)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term4_dt, day3Value + 1, day4Value),
                                out Qtr4_ExcusedAbsent, out Qtr4_UnexcusedAbsent, out Qtr4_Absences, out Qtr4_UnexcusedTardies, out Qtr4_Tardies);
                        }
                    }
                    break;

                case Sem1:
                    {
                        // Sem1 is always counted; Sem2 is counted only when compcode is Sem2.
                        ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term1_dt, firstdaynumber, addAttendanceValue),
                            out Sem1_ExcusedAbsent, out Sem1_UnexcusedAbsent, out Sem1_Absences, out Sem1_UnexcusedTardies, out Sem1_Tardies);

                        if (compcode >= Sem2)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term2_dt, addAttendanceValue + 1, day2Value),
                                out Sem2_ExcusedAbsent, out Sem2_UnexcusedAbsent, out Sem2_Absences, out Sem2_UnexcusedTardies, out Sem2_Tardies);
                        }
                    }
                    break;

                case Tri1:
                    {
                        // Trimesters chain the first three ending days in the same way, up to the
                        // current trimester.
                        ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term1_dt, firstdaynumber, addAttendanceValue),
                            out Tri1_ExcusedAbsent, out Tri1_UnexcusedAbsent, out Tri1_Absences, out Tri1_UnexcusedTardies, out Tri1_Tardies);

                        if (compcode >= Tri2)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term2_dt, addAttendanceValue + 1, day2Value),
                                out Tri2_ExcusedAbsent, out Tri2_UnexcusedAbsent, out Tri2_Absences, out Tri2_UnexcusedTardies, out Tri2_Tardies);
                        }

                        if (compcode >= Tri3)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term3_dt, day2Value + 1, day3Value),
                                out Tri3_ExcusedAbsent, out Tri3_UnexcusedAbsent, out Tri3_Absences, out Tri3_UnexcusedTardies, out Tri3_Tardies);
                        }
                    }
                    break;

                case Hex1:
                    {
                        // Hex terms chain all six ending days; the n-th term reads the n-th
                        // attendance table.
                        ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term1_dt, firstdaynumber, addAttendanceValue),
                            out Hex1_ExcusedAbsent, out Hex1_UnexcusedAbsent, out Hex1_Absences, out Hex1_UnexcusedTardies, out Hex1_Tardies);

                        if (compcode >= Hex2)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term2_dt, addAttendanceValue + 1, day2Value),
                                out Hex2_ExcusedAbsent, out Hex2_UnexcusedAbsent, out Hex2_Absences, out Hex2_UnexcusedTardies, out Hex2_Tardies);
                        }

                        if (compcode >= Hex3)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term3_dt, day2Value + 1, day3Value),
                                out Hex3_ExcusedAbsent, out Hex3_UnexcusedAbsent, out Hex3_Absences, out Hex3_UnexcusedTardies, out Hex3_Tardies);
                        }

                        if (compcode >= Hex4)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term4_dt, day3Value + 1, day4Value),
                                out Hex4_ExcusedAbsent, out Hex4_UnexcusedAbsent, out Hex4_Absences, out Hex4_UnexcusedTardies, out Hex4_Tardies);
                        }

                        if (compcode >= Hex5)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term5_dt, day4Value + 1, day5Value),
                                out Hex5_ExcusedAbsent, out Hex5_UnexcusedAbsent, out Hex5_Absences, out Hex5_UnexcusedTardies, out Hex5_Tardies);
                        }

                        if (compcode >= Hex6)
                        {
                            ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term6_dt, day5Value + 1, day6Value),
                                out Hex6_ExcusedAbsent, out Hex6_UnexcusedAbsent, out Hex6_Absences, out Hex6_UnexcusedTardies, out Hex6_Tardies);
                        }
                    }
                    break;

                case Summer:
                    {
                        // Summer starts at the summer term's first day number, not at the first
                        // school day, and ends at row 8 of the ending days. A day number above
                        // 32767 would make Convert.ToInt16 throw.
                        int preAttValue = Convert.ToInt16(SummerInitDayNumDT.Rows[0]["DayNumber"]);
                        ReadAttendanceCounts(RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, atten_term1_dt, preAttValue, addAttendanceValue),
                            out Summer_ExcusedAbsent, out Summer_UnexcusedAbsent, out Summer_Absences, out Summer_UnexcusedTardies, out Summer_Tardies);
                    }
                    break;
            }


            // With the split preference two rows are added, "Abs Un" and "Abs Ex"; without it a
            // single "Absent" row holds total absences. Total adds all sixteen term columns, but
            // only one family is ever filled, so it equals that family's sum. For example, Qtr1 2
            // and Qtr2 3 give a Total of 5.
            if (CheckSplitAttendance)
            {
                DataRow dr_1 = dt_total.NewRow();
                dr_1["StuRefNum"] = StuRefNum;
                dr_1["FamilyNumber"] = FamilyNumber;
                dr_1["RowName"] = "Abs Un";
                dr_1["Sem1"] = Sem1_UnexcusedAbsent;
                dr_1["Sem2"] = Sem2_UnexcusedAbsent;
                dr_1["Qtr1"] = Qtr1_UnexcusedAbsent;
                dr_1["Qtr2"] = Qtr2_UnexcusedAbsent;
                dr_1["Qtr3"] = Qtr3_UnexcusedAbsent;
                dr_1["Qtr4"] = Qtr4_UnexcusedAbsent;
                dr_1["Tri1"] = Tri1_UnexcusedAbsent;
                dr_1["Tri2"] = Tri2_UnexcusedAbsent;
                dr_1["Tri3"] = Tri3_UnexcusedAbsent;
                dr_1["Hex1"] = Hex1_UnexcusedAbsent;
                dr_1["Hex2"] = Hex2_UnexcusedAbsent;
                dr_1["Hex3"] = Hex3_UnexcusedAbsent;
                dr_1["Hex4"] = Hex4_UnexcusedAbsent;
                dr_1["Hex5"] = Hex5_UnexcusedAbsent;
                dr_1["Hex6"] = Hex6_UnexcusedAbsent;
                dr_1["Summer"] = Summer_UnexcusedAbsent;

                dr_1["Total"] = Sem1_UnexcusedAbsent + Sem2_UnexcusedAbsent + Qtr1_UnexcusedAbsent + Qtr2_UnexcusedAbsent + Qtr3_UnexcusedAbsent + Qtr4_UnexcusedAbsent
                    + Tri1_UnexcusedAbsent + Tri2_UnexcusedAbsent + Tri3_UnexcusedAbsent
                    + Hex1_UnexcusedAbsent + Hex2_UnexcusedAbsent + Hex3_UnexcusedAbsent + Hex4_UnexcusedAbsent
                    + Hex5_UnexcusedAbsent + Hex6_UnexcusedAbsent + Summer_UnexcusedAbsent;
                dt_total.Rows.Add(dr_1);

                DataRow dr_2 = dt_total.NewRow();
                dr_2["StuRefNum"] = StuRefNum;
                dr_2["FamilyNumber"] = FamilyNumber;
                dr_2["RowName"] = "Abs Ex";
                dr_2["Sem1"] = Sem1_ExcusedAbsent;
                dr_2["Sem2"] = Sem2_ExcusedAbsent;
                dr_2["Qtr1"] = Qtr1_ExcusedAbsent;
                dr_2["Qtr2"] = Qtr2_ExcusedAbsent;
                dr_2["Qtr3"] = Qtr3_ExcusedAbsent;
                dr_2["Qtr4"] = Qtr4_ExcusedAbsent;
                dr_2["Tri1"] = Tri1_ExcusedAbsent;
                dr_2["Tri2"] = Tri2_ExcusedAbsent;
                dr_2["Tri3"] = Tri3_ExcusedAbsent;
                dr_2["Hex1"] = Hex1_ExcusedAbsent;
                dr_2["Hex2"] = Hex2_ExcusedAbsent;
                dr_2["Hex3"] = Hex3_ExcusedAbsent;
                dr_2["Hex4"] = Hex4_ExcusedAbsent;
                dr_2["Hex5"] = Hex5_ExcusedAbsent;
                dr_2["Hex6"] = Hex6_ExcusedAbsent;
                dr_2["Summer"] = Summer_ExcusedAbsent;

                dr_2["Total"] = Sem1_ExcusedAbsent + Sem2_ExcusedAbsent + Qtr1_ExcusedAbsent + Qtr2_ExcusedAbsent + Qtr3_ExcusedAbsent + Qtr4_ExcusedAbsent
                    + Tri1_ExcusedAbsent + Tri2_ExcusedAbsent + Tri3_ExcusedAbsent
                    + Hex1_ExcusedAbsent + Hex2_ExcusedAbsent + Hex3_ExcusedAbsent + Hex4_ExcusedAbsent
                    + Hex5_ExcusedAbsent + Hex6_ExcusedAbsent + Summer_ExcusedAbsent;
                dt_total.Rows.Add(dr_2);
            }
            else
            {
                DataRow dr_1 = dt_total.NewRow();
                dr_1["StuRefNum"] = StuRefNum;
                dr_1["FamilyNumber"] = FamilyNumber;
                dr_1["RowName"] = "Absent";
                dr_1["Sem1"] = Sem1_Absences;
                dr_1["Sem2"] = Sem2_Absences;
                dr_1["Qtr1"] = Qtr1_Absences;
                dr_1["Qtr2"] = Qtr2_Absences;
                dr_1["Qtr3"] = Qtr3_Absences;
                dr_1["Qtr4"] = Qtr4_Absences;
                dr_1["Tri1"] = Tri1_Absences;
                dr_1["Tri2"] = Tri2_Absences;
                dr_1["Tri3"] = Tri3_Absences;
                dr_1["Hex1"] = Hex1_Absences;
                dr_1["Hex2"] = Hex2_Absences;
                dr_1["Hex3"] = Hex3_Absences;
                dr_1["Hex4"] = Hex4_Absences;
                dr_1["Hex5"] = Hex5_Absences;
                dr_1["Hex6"] = Hex6_Absences;
                dr_1["Summer"] = Summer_Absences;

                dr_1["Total"] = Sem1_Absences + Sem2_Absences + Qtr1_Absences + Qtr2_Absences + Qtr3_Absences + Qtr4_Absences
                    + Tri1_Absences + Tri2_Absences + Tri3_Absences
                    + Hex1_Absences + Hex2_Absences + Hex3_Absences + Hex4_Absences
                    + Hex5_Absences + Hex6_Absences + Summer_Absences;
                dt_total.Rows.Add(dr_1);

            }

            // Both branches add a row labelled "Tardy"; CheckTardies decides whether it counts all
            // tardies or only unexcused ones.
            if (CheckTardies)
            {
                DataRow dr_3 = dt_total.NewRow();
                dr_3["StuRefNum"] = StuRefNum;
                dr_3["FamilyNumber"] = FamilyNumber;
                dr_3["RowName"] = "Tardy";
                dr_3["Sem1"] = Sem1_Tardies;
                dr_3["Sem2"] = Sem2_Tardies;
                dr_3["Qtr1"] = Qtr1_Tardies;
                dr_3["Qtr2"] = Qtr2_Tardies;
                dr_3["Qtr3"] = Qtr3_Tardies;
                dr_3["Qtr4"] = Qtr4_Tardies;
                dr_3["Tri1"] = Tri1_Tardies;
                dr_3["Tri2"] = Tri2_Tardies;
                dr_3["Tri3"] = Tri3_Tardies;
                dr_3["Hex1"] = Hex1_Tardies;
                dr_3["Hex2"] = Hex2_Tardies;
                dr_3["Hex3"] = Hex3_Tardies;
                dr_3["Hex4"] = Hex4_Tardies;
                dr_3["Hex5"] = Hex5_Tardies;
                dr_3["Hex6"] = Hex6_Tardies;
                dr_3["Summer"] = Summer_Tardies;

                dr_3["Total"] = Sem1_Tardies + Sem2_Tardies + Qtr1_Tardies + Qtr2_Tardies + Qtr3_Tardies + Qtr4_Tardies
                    + Tri1_Tardies + Tri2_Tardies + Tri3_Tardies
                    + Hex1_Tardies + Hex2_Tardies + Hex3_Tardies + Hex4_Tardies
                    + Hex5_Tardies + Hex6_Tardies + Summer_Tardies;
                dt_total.Rows.Add(dr_3);
            }
            else
            {
                DataRow dr_3 = dt_total.NewRow();
                dr_3["StuRefNum"] = StuRefNum;
                dr_3["FamilyNumber"] = FamilyNumber;
                dr_3["RowName"] = "Tardy";
                dr_3["Sem1"] = Sem1_UnexcusedTardies;
                dr_3["Sem2"] = Sem2_UnexcusedTardies;
                dr_3["Qtr1"] = Qtr1_UnexcusedTardies;
                dr_3["Qtr2"] = Qtr2_UnexcusedTardies;
                dr_3["Qtr3"] = Qtr3_UnexcusedTardies;
                dr_3["Qtr4"] = Qtr4_UnexcusedTardies;
                dr_3["Tri1"] = Tri1_UnexcusedTardies;
                dr_3["Tri2"] = Tri2_UnexcusedTardies;
                dr_3["Tri3"] = Tri3_UnexcusedTardies;
                dr_3["Hex1"] = Hex1_UnexcusedTardies;
                dr_3["Hex2"] = Hex2_UnexcusedTardies;
                dr_3["Hex3"] = Hex3_UnexcusedTardies;
                dr_3["Hex4"] = Hex4_UnexcusedTardies;
                dr_3["Hex5"] = Hex5_UnexcusedTardies;
                dr_3["Hex6"] = Hex6_UnexcusedTardies;
                dr_3["Summer"] = Summer_UnexcusedTardies;

                dr_3["Total"] = Sem1_UnexcusedTardies + Sem2_UnexcusedTardies + Qtr1_UnexcusedTardies + Qtr2_UnexcusedTardies + Qtr3_UnexcusedTardies + Qtr4_UnexcusedTardies
                    + Tri1_UnexcusedTardies + Tri2_UnexcusedTardies + Tri3_UnexcusedTardies
                    + Hex1_UnexcusedTardies + Hex2_UnexcusedTardies + Hex3_UnexcusedTardies + Hex4_UnexcusedTardies
                    + Hex5_UnexcusedTardies + Hex6_UnexcusedTardies + Summer_UnexcusedTardies;
                dt_total.Rows.Add(dr_3);

            }

            // **** start class rank
            if (CheckClassRank)
            {
                // Reads the first rank row for this student, so the rank table must hold one for
                // the student whenever class rank is on. The rank is shown only when IsRanked is
                // true; otherwise it stays empty.
                DataView crank_view = new DataView(pdt);
                crank_view.RowFilter = "StuRefNum = " + StuRefNum.ToString();
                DataTable crank_dt = crank_view.ToTable();

                if (Convert.ToBoolean(crank_dt.Rows[0]["IsRanked"]))
                {
                    sdt.Rows[x]["ClassRank"] = crank_dt.Rows[0]["ClassRank"].ToString();
                }
            }

            // **** start honor roll
            if (CheckHonor && hon)
            {
                // Builds a one-row table describing this student, with IsOnHonorRoll 0. It is
                // passed with the student's honor-roll courses to the honor-roll helper for each
                // level.
                DataTable hrdt = new DataTable();

                DataColumn myDataColumn_1 = new DataColumn();
                myDataColumn_1.DataType = Type.GetType("System.Int64");
                myDataColumn_1.ColumnName = "StuRefNum";
                hrdt.Columns.Add(myDataColumn_1);

                DataColumn myDataColumn_2 = new DataColumn();
                myDataColumn_2.DataType = Type.GetType("System.String");
                myDataColumn_2.ColumnName = "StudentName";
                hrdt.Columns.Add(myDataColumn_2);

                DataColumn myDataColumn_3 = new DataColumn();
                myDataColumn_3.DataType = Type.GetType("System.Int32");
                myDataColumn_3.ColumnName = "Grade";
                hrdt.Columns.Add(myDataColumn_3);

                DataColumn myDataColumn_4 = new DataColumn();
                myDataColumn_4.DataType = Type.GetType("System.Int32");
                myDataColumn_4.ColumnName = "IsOnHonorRoll";
                hrdt.Columns.Add(myDataColumn_4);

                DataRow sdr_1 = hrdt.NewRow();
                sdr_1["StuRefNum"] = StuRefNum;
                sdr_1["StudentName"] = StudentName;
                sdr_1["Grade"] = StudentGrade;
                sdr_1["IsOnHonorRoll"] = 0;
                hrdt.Rows.Add(sdr_1);

                DataView hrdv = new DataView(studgrades_dt);
                // Only courses flagged IsHonorRoll are given to the helper.
                hrdv.RowFilter = "IsHonorRoll = 1";
                DataTable hrcdt = hrdv.ToTable();


                string[] spec_honors = new string[5];
                // Level names come from the building license, each followed by " Honor Roll". The
                // fifth slot is empty unless the client case below fills it.
                spec_honors[0] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName1 + " Honor Roll";
                spec_honors[1] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName2 + " Honor Roll";
                spec_honors[2] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName3 + " Honor Roll";
                spec_honors[3] = Lic_Specs.CurrentBuildingSpecs().lic_HonorName4 + " Honor Roll";
                spec_honors[4] = "";

                short spec_number_of_honors = Lic_Specs.CurrentBuildingSpecs().lic_NumOfHonorRolls;
                int SchoolSpecsYear_honors = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

                // For this one client number, and school-specs years up to a fixed cutoff, the
                // fourth and fifth names are replaced and five levels are tested instead of the
                // licensed count.
                if (CurSchoolID == 1161 && SchoolSpecsYear_honors <= 2014)
                {
                    spec_honors[3] = "Exceeds Standard (E) Honor Roll";
                    spec_honors[4] = "Meets Standard (M) Honor Roll";
                    spec_number_of_honors = 5;
                }


                string HonorTemp = "";

                // Each level index from 0 is tested with the helper, and a non-empty result means
                // the student qualifies at that level. Qualifying names are joined with " and ",
                // so qualifying at levels 0 and 2 gives "name1 Honor Roll and name3 Honor Roll".
                // Passes at 5 or above match no case.
                for (int honor_pass = 0; honor_pass < spec_number_of_honors; honor_pass++)
                {
                    switch (honor_pass)
                    {
                        case 0:
                            if (Grades.CalculateHonorRollGPA(compcode, hrdt, hrcdt, grade_names_dt, honor_pass, CurSchoolID, WhereClause1, false).Rows.Count > 0)
                            {
                                if(HonorTemp == "")
                                {
                                    HonorTemp = spec_honors[honor_pass];
                                }
                                else
                                {
                                    HonorTemp = HonorTemp + " and " + spec_honors[honor_pass];
                                }
                                
                            }
                            break;

                        case 1:
                            if (Grades.CalculateHonorRollGPA(compcode, hrdt, hrcdt, grade_names_dt, honor_pass, CurSchoolID, WhereClause1, false).Rows.Count > 0)
                            {
                                if(HonorTemp == "")
                                {
                                    HonorTemp = spec_honors[honor_pass];
                                }
                                else
                                {
                                    HonorTemp = HonorTemp + " and " + spec_honors[honor_pass];
                                }
                            }

                            break;

                        case 2:
                            if (Grades.CalculateHonorRollGPA(compcode, hrdt, hrcdt, grade_names_dt, honor_pass, CurSchoolID, WhereClause1, false).Rows.Count > 0)
                            {
                                if(HonorTemp == "")
                                {
                                    HonorTemp = spec_honors[honor_pass];
                                }
                                else
                                {
                                    HonorTemp = HonorTemp + " and " + spec_honors[honor_pass];
                                }
                            }

                            break;

                        case 3:
                            if (Grades.CalculateHonorRollGPA(compcode, hrdt, hrcdt, grade_names_dt, honor_pass, CurSchoolID, WhereClause1, false).Rows.Count > 0)
                            {
                                if(HonorTemp == "")
                                {
                                    HonorTemp = spec_honors[honor_pass];
                                }
                                else
                                {
                                    HonorTemp = HonorTemp + " and " + spec_honors[honor_pass];
                                }
                            }

                            break;

                        case 4:
                            if (Grades.CalculateHonorRollGPA(compcode, hrdt, hrcdt, grade_names_dt, honor_pass, CurSchoolID, WhereClause1, false).Rows.Count > 0)
                            {
                                if(HonorTemp == "")
                                {
                                    HonorTemp = spec_honors[honor_pass];
                                }
                                else
                                {
                                    HonorTemp = HonorTemp + " and " + spec_honors[honor_pass];
                                }
                            }

                            break;
                    }


                }

                // When this block is skipped, HonorRollName stays a database null for this
                // student.
                sdt.Rows[x]["HonorRollName"] = HonorTemp;
            }

        // end student loop
        }

        // outside the student loop: carry the grades of the later term records of year-long courses
        // onto the first term record of the course
        DataView view = new DataView(y1sg_dt);
        // AllowEdit lets writes through the view change the rows of y1sg_dt. The filter picks the
        // first-term record of year-long courses: Year with Sem1 (1, 2) and YrTris with Tri1 (17,
        // 8). None of the columns written below is in this filter or sort, so row positions in the
        // view stay put while k advances.
        view.AllowEdit = true;
        view.RowFilter = "(CourseTermType=1 AND TermCode=2) OR (CourseTermType=17 AND TermCode=8)";

        // must sort in ascending order by StuRefNum and CourseNum, otherwise, the data is inaccurate
        view.Sort = "StuRefNum, CourseNum";

        // these variables hold the values of the record that is being completed
        string oldstudentnum = "";
        // Together with oldstudentnum, these hold the key of the first-term record being
        // completed. The key is used to find the same student, course and section in the later
        // terms.
        int oldcoursenum = 0;
        int oldsectionid = 0;

        for (int k = 0; k < view.Count; k++)
        {
            // obtain current row's values
            int CourseTermType = Convert.ToInt32(view[k]["CourseTermType"]);
            int TermCode = Convert.ToInt32(view[k]["TermCode"]);

            // Year-long course, Sem1 record
            if (CourseTermType == Year && TermCode == Sem1)
            {
                // For example, a year course with a Sem1 and a Sem2 record in the same section
                // ends as one row under TermCode 2. That row carries the Sem2 teacher, exam grade
                // and comment, plus the Qtr3, Qtr4, Sem2, Hex4, Hex5, Hex6 and Year grade data.
                oldstudentnum = view[k]["StuRefNum"].ToString();
                oldcoursenum = Convert.ToInt32(view[k]["CourseNum"]);
                oldsectionid = Convert.ToInt32(view[k]["SectionID"]);

                // view on the Sem2 record of the same course
                DataView testDataView = new DataView(y1sg_dt);
                // The Sem2 record must share student, course and section. A student whose second
                // semester is in another section keeps two separate rows.
                testDataView.RowFilter = "StuRefNum=" + oldstudentnum + " AND CourseNum=" + oldcoursenum.ToString() + " AND SectionID=" + oldsectionid.ToString() + " AND TermCode=" + Sem2.ToString();
                testDataView.Sort = "StuRefNum";

                // Nothing is copied when no matching Sem2 record exists.
                if (testDataView.Count > 0)
                {
                    // Teacher and exam grade of the later record replace those of the Sem1 record.
                    view[k]["Teacher"] = testDataView[0]["Teacher"];
                    view[k]["ExamGrade"] = testDataView[0]["ExamGrade"];
                    view[k]["ExamGradeName"] = testDataView[0]["ExamGradeName"];

                    // update special data in Semester 2 reportcards
                    MoveGradeData(testDataView[0], view[k], "Qtr3");
                    MoveGradeData(testDataView[0], view[k], "Qtr4");
                    MoveGradeData(testDataView[0], view[k], "Sem2");
                    MoveGradeData(testDataView[0], view[k], "Hex4");
                    MoveGradeData(testDataView[0], view[k], "Hex5");
                    MoveGradeData(testDataView[0], view[k], "Hex6");
                    MoveGradeData(testDataView[0], view[k], "Year");

                    view[k]["TheComment"] = testDataView[0]["TheComment"];

                    // make it an illegal value later on in other filters. just an indicator of "BEEN THERE DONE THAT"
                    testDataView[0]["TermCode"] = 999;
                }
            }


            // Tri Course for Year, Tri1 record
            if (CourseTermType == YrTris && TermCode == Tri1)
            {
                // YrTris courses fold both later trimesters into the Tri1 record, Tri2 first and
                // Tri3 second. Teacher, exam grade and comment are copied each time, so when both
                // exist the Tri3 values are the ones kept.
                oldstudentnum = view[k]["StuRefNum"].ToString();
                oldcoursenum = Convert.ToInt32(view[k]["CourseNum"].ToString());
                oldsectionid = Convert.ToInt32(view[k]["SectionID"]);

                // view on the Tri2 record of the same course
                DataView testDataView = new DataView(y1sg_dt);
                testDataView.RowFilter = "StuRefNum=" + oldstudentnum + " AND CourseNum=" + oldcoursenum.ToString() + 
                    " AND SectionID= " + oldsectionid.ToString() + " AND TermCode=" + Tri2.ToString();
                testDataView.Sort = "StuRefNum";

                if (testDataView.Count > 0)
                {
                    view[k]["Teacher"] = testDataView[0]["Teacher"];
                    view[k]["ExamGrade"] = testDataView[0]["ExamGrade"];
                    view[k]["ExamGradeName"] = testDataView[0]["ExamGradeName"];

                    // update special data in Tri2 reportcards
                    MoveGradeData(testDataView[0], view[k], "Tri2");
                    MoveGradeData(testDataView[0], view[k], "Hex3");
                    MoveGradeData(testDataView[0], view[k], "Hex4");
                    MoveGradeData(testDataView[0], view[k], "Year");

                    view[k]["TheComment"] = testDataView[0]["TheComment"];

                    // make it an illegal value later on in other filters. just an indicator of "BEEN THERE DONE THAT"
                    testDataView[0]["TermCode"] = 999;
                }

                // then the Tri3 record of the same course
                testDataView.RowFilter = "StuRefNum=" + oldstudentnum + " AND CourseNum=" + oldcoursenum.ToString() + " AND SectionID=" + oldsectionid.ToString() + " AND TermCode=" + Tri3.ToString();
                // The same DataView is reused with a new filter for the Tri3 record of the same
                // student, course and section.
                testDataView.Sort = "StuRefNum";

                if (testDataView.Count > 0)
                {
                    view[k]["Teacher"] = testDataView[0]["Teacher"];
                    view[k]["ExamGrade"] = testDataView[0]["ExamGrade"];
                    view[k]["ExamGradeName"] = testDataView[0]["ExamGradeName"];

                    // update special data in Tri3 reportcards
                    MoveGradeData(testDataView[0], view[k], "Tri3");
                    MoveGradeData(testDataView[0], view[k], "Hex5");
                    MoveGradeData(testDataView[0], view[k], "Hex6");
                    MoveGradeData(testDataView[0], view[k], "Year");

                    view[k]["TheComment"] = testDataView[0]["TheComment"];

                    // make it an illegal value later on in other filters. just an indicator of "BEEN THERE DONE THAT"
                    testDataView[0]["TermCode"] = 999;
                }
            }
        }

        // Splits the merged rows into the four course lists, keeping only courses with
        // IsReportCard = 1. Rows marked 999 match none of the lists, so each merged course appears
        // once. terms holds quarter, semester and year records whose scheme does not set
        // IsSubTerm3Gr; yrtris holds trimester, Hex and YrTris records; tri3 holds semester
        // records whose scheme sets IsSubTerm3Gr; sum holds summer records.
        DataTable terms = new DataView(y1sg_dt, "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'", null, DataViewRowState.CurrentRows).ToTable(); // basic lists
        DataTable yrtris = new DataView(y1sg_dt, "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)", null, DataViewRowState.CurrentRows).ToTable(); // YrTris lists
        DataTable tri3 = new DataView(y1sg_dt, "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'", null, DataViewRowState.CurrentRows).ToTable();
        DataTable sum = new DataView(y1sg_dt, "IsReportCard = 1 AND TermCode IN (35)", null, DataViewRowState.CurrentRows).ToTable(); // summer term

        DataSet resultat = new DataSet();
        // Table order is fixed. The relations below, Page_Load's use of Tables[0] and the child
        // views in rpt_student_ItemDataBound all depend on these positions and on the relation
        // names.
        resultat.Tables.Add(sdt);
        resultat.Tables.Add(terms);
        resultat.Tables.Add(yrtris);
        resultat.Tables.Add(tri3);
        resultat.Tables.Add(sum);

        resultat.Tables.Add(dt_total);

        // relation data
        DataRelation Relate1 = new DataRelation("StuRefNum1", resultat.Tables[0].Columns["StuRefNum"], resultat.Tables[1].Columns["StuRefNum"], false);
        DataRelation Relate2 = new DataRelation("StuRefNum2", resultat.Tables[0].Columns["StuRefNum"], resultat.Tables[2].Columns["StuRefNum"], false);
        DataRelation Relate3 = new DataRelation("StuRefNum3", resultat.Tables[0].Columns["StuRefNum"], resultat.Tables[3].Columns["StuRefNum"], false);
        DataRelation Relate4 = new DataRelation("StuRefNum4", resultat.Tables[0].Columns["StuRefNum"], resultat.Tables[4].Columns["StuRefNum"], false);
        // dt_total
        DataColumn[] MyParentColumns = new DataColumn[2]{resultat.Tables[0].Columns["StuRefNum"], resultat.Tables[0].Columns["FamilyNumber"]};
        DataColumn[] MyChildColumns = new DataColumn[2] { resultat.Tables[5].Columns["StuRefNum"], resultat.Tables[5].Columns["FamilyNumber"] };
        DataRelation Relate5 = new DataRelation("StuRefNum4FamilyNumber", MyParentColumns, MyChildColumns, false);

        resultat.Relations.Add(Relate1);
        resultat.Relations.Add(Relate2);
        resultat.Relations.Add(Relate3);
        resultat.Relations.Add(Relate4);
        resultat.Relations.Add(Relate5);

        return resultat;
        
    }

    /// <summary>
    /// This method handles moving the individual data from testDataView variable to the y1sg_dt object.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        // Copies the four columns named by the prefix from the later-term record onto the
        // first-term record; with "Qtr3" these are Qtr3ExamGrade, Qtr3ExamGradeName, Qtr3Grade and
        // Qtr3GradeName. Both rows come from y1sg_dt, whose query defines these four columns for
        // every term and for Year.
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }

    /// <summary>
    /// Reads the absence and tardy counts of one term from the result of CalculateStudentAttendanceCounts.
    /// </summary>
    private static void ReadAttendanceCounts(DataTable counts, out double excusedAbsent, out double unexcusedAbsent, out double absences,
        out double unexcusedTardies, out double tardies)
    {
        // Only the first row of the counts table is read, so it must hold at least one row with
        // these five columns.
        excusedAbsent = Convert.ToDouble(counts.Rows[0]["AbsentExcused"]);
        unexcusedAbsent = Convert.ToDouble(counts.Rows[0]["AbsentUnexcused"]);
        absences = Convert.ToDouble(counts.Rows[0]["AbsentTotal"]);
        unexcusedTardies = Convert.ToDouble(counts.Rows[0]["TardyUnexcused"]);
        tardies = Convert.ToDouble(counts.Rows[0]["TardyTotal"]);
    }

    /// <summary>
    /// Returns the first row of the building's AdminInfo table; an empty table makes Rows[0] throw.
    /// Both callers in this control read only ParentReportCardTerm from it, and admininfo_table
    /// must already be set by Page_Load.
    /// </summary>
    protected DataRow GetParentReportCardTerm() // This runs a SQL statement for the values needed that are associated with Parent-level ReportCards.
    {
        string cSQL = "SELECT "
            + "IsStudentAttendanceCheck , IsStudentLunchCheck , IsStudentReportCardCheck , "
            + "IsStudentHighStandardsCheck , IsStudentProgressReportsCheck , IsStudentLessonPlanCheck , "
            + "IsLunchCheck , IsFeeCheck , IsAttendanceCheck , IsReportCardCheck , "

            + "IsGPATermCheck , IsGPAYearCheck , IsGPACumulativeCheck , IsParentInfoCheck , IsAllowChangeSubmissionCheck , "


            + "IsHighStandCheck , IsProgressReportsCheck , IsLessonPlanCheck , LessonPlanLabel , "
            + "ParentReportCardTerm , LessonPlanLabel , "

            + "RegChoice , Date_Format(RegFromDate, '%m/%d/%Y') AS RegFromDate , Date_Format(RegToDate, '%m/%d/%Y') AS RegToDate , "

            + "IsDefaultAbsenceUnexcused , IsDefaultTardyUnexcused , "
            + "EnableCAEByAdvisor , IsAllowReasonsCAE , "
            + "Date_Format(AlertCheckDateGrade, '%m/%d/%Y') AS AlertCheckDateGrade , Date_Format(AlertCheckDateAttendance, '%m/%d/%Y') AS AlertCheckDateAttendance , "
            + "IsTeacherEmailAddress , AlertReplyToEmailAddress "

            + "FROM " + admininfo_table + ";";

        return DataAccess.RunSqlQuerywithDataTable(cSQL).Rows[0];
    }

    /// <summary>
    /// Returns the header series rows ordered by LineNumber. rpt_student_ItemDataBound reads them
    /// by position: rows 0 to 2 label the first three course grids, and HeaderSeries14 of row 2
    /// labels the fourth.
    /// </summary>
    protected DataTable LoadHeaders()
    {
        string sql = "SELECT LineNumber , HeaderSeries01 , HeaderSeries02 , HeaderSeries03 , HeaderSeries04 , "
        + "HeaderSeries05 , HeaderSeries06 , HeaderSeries07 , HeaderSeries08 , HeaderSeries09 , HeaderSeries10 , "
        + "HeaderSeries11 , HeaderSeries12 , HeaderSeries13 , HeaderSeries14  "
        + "FROM " + report_card_header_table + " "
        + "ORDER BY LineNumber;";

        DataTable ldr_dt = DataAccess.RunSqlQuerywithDataTable(sql);
        return ldr_dt;
    }

    /// <summary>
    /// Fills one repeater item of the report card from its bound student row, using the relations
    /// of the dataset built by GenerateDataset.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater r = (Repeater)sender;
        // This query and the message query run for every repeater item, header and footer
        // included, because they come before the item-type check.
        DataRow parent_rc_term = GetParentReportCardTerm();

        int ParentReportCardTerm = Convert.ToInt32(parent_rc_term["ParentReportCardTerm"]);

        int currentTerm = 0;

        // All five switches are fixed to true, so the hide branches for the GPA, rank and
        // honor-roll labels below are not taken.
        bool CheckCumGPA = true;
        bool CheckTermGPA = true;
        bool CheckYearGPA = true;
        bool CheckClassRank = true;
        bool CheckHonorRoll = true;

        // Rows 0 to 12 are read as grade levels 0 to 12 and row 13 as the all-grades message, all
        // by position. The table therefore needs at least 14 rows.
        DataTable special_messages_dt = DataAccess.RunSqlQuerywithDataTable("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + report_card_messages_table + ";");

        bool CheckGrade00 = Convert.ToBoolean(special_messages_dt.Rows[0]["IsPrintMessage"]);
        bool CheckGrade01 = Convert.ToBoolean(special_messages_dt.Rows[1]["IsPrintMessage"]);
        bool CheckGrade02 = Convert.ToBoolean(special_messages_dt.Rows[2]["IsPrintMessage"]);
        bool CheckGrade03 = Convert.ToBoolean(special_messages_dt.Rows[3]["IsPrintMessage"]);
        bool CheckGrade04 = Convert.ToBoolean(special_messages_dt.Rows[4]["IsPrintMessage"]);
        bool CheckGrade05 = Convert.ToBoolean(special_messages_dt.Rows[5]["IsPrintMessage"]);
        bool CheckGrade06 = Convert.ToBoolean(special_messages_dt.Rows[6]["IsPrintMessage"]);
        bool CheckGrade07 = Convert.ToBoolean(special_messages_dt.Rows[7]["IsPrintMessage"]);
        bool CheckGrade08 = Convert.ToBoolean(special_messages_dt.Rows[8]["IsPrintMessage"]);
        bool CheckGrade09 = Convert.ToBoolean(special_messages_dt.Rows[9]["IsPrintMessage"]);
        bool CheckGrade10 = Convert.ToBoolean(special_messages_dt.Rows[10]["IsPrintMessage"]);
        bool CheckGrade11 = Convert.ToBoolean(special_messages_dt.Rows[11]["IsPrintMessage"]);
        bool CheckGrade12 = Convert.ToBoolean(special_messages_dt.Rows[12]["IsPrintMessage"]);
        bool CheckGradeAll = Convert.ToBoolean(special_messages_dt.Rows[13]["IsPrintMessage"]);

        string GradeMessage00_Text = special_messages_dt.Rows[0]["TheMessage"].ToString();
        string GradeMessage01_Text = special_messages_dt.Rows[1]["TheMessage"].ToString();
        string GradeMessage02_Text = special_messages_dt.Rows[2]["TheMessage"].ToString();
        string GradeMessage03_Text = special_messages_dt.Rows[3]["TheMessage"].ToString();
        string GradeMessage04_Text = special_messages_dt.Rows[4]["TheMessage"].ToString();
        string GradeMessage05_Text = special_messages_dt.Rows[5]["TheMessage"].ToString();
        string GradeMessage06_Text = special_messages_dt.Rows[6]["TheMessage"].ToString();
        string GradeMessage07_Text = special_messages_dt.Rows[7]["TheMessage"].ToString();
        string GradeMessage08_Text = special_messages_dt.Rows[8]["TheMessage"].ToString();
        string GradeMessage09_Text = special_messages_dt.Rows[9]["TheMessage"].ToString();
        string GradeMessage10_Text = special_messages_dt.Rows[10]["TheMessage"].ToString();
        string GradeMessage11_Text = special_messages_dt.Rows[11]["TheMessage"].ToString();
        string GradeMessage12_Text = special_messages_dt.Rows[12]["TheMessage"].ToString();
        string GradeMessageAll_Text = special_messages_dt.Rows[13]["TheMessage"].ToString();

        // Only data items get the report card fields; header, footer and separator items skip the
        // rest.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The contact address block is hidden for every data item.
            PlaceHolder ph_contactAddress = (PlaceHolder)e.Item.FindControl("ph_contact_address");
            ph_contactAddress.Visible = false;

            // The grade level is parsed back from the item's lbl_student_grade text, so that label
            // must hold a whole number.
            int StuGrade = Convert.ToInt32(((Label)e.Item.FindControl("lbl_student_grade")).Text);

            ((Label)e.Item.FindControl("lbl_school_name")).Text = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
            ((Label)e.Item.FindControl("lbl_school_year")).Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + ((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]))+1).ToString();
            ((Label)e.Item.FindControl("lbl_todays_date")).Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year.ToString();

            // 1st (0) segment
            GridView gv_item_1 = (GridView)e.Item.FindControl("gv_course_scheme1");
            // prepare headers first, place in Columns, not Rows

            DataTable hdr_dt = LoadHeaders();

            // Header text comes from row 0 of LoadHeaders and starts at grid column 2, so columns
            // 0 and 1 keep their declared headers. The first grid gets ten headers, the second
            // thirteen and the third twelve.
            gv_item_1.Columns[2].HeaderText = hdr_dt.Rows[0]["HeaderSeries01"].ToString();
            gv_item_1.Columns[3].HeaderText = hdr_dt.Rows[0]["HeaderSeries02"].ToString();
            gv_item_1.Columns[4].HeaderText = hdr_dt.Rows[0]["HeaderSeries03"].ToString();
            gv_item_1.Columns[5].HeaderText = hdr_dt.Rows[0]["HeaderSeries04"].ToString();
            gv_item_1.Columns[6].HeaderText = hdr_dt.Rows[0]["HeaderSeries05"].ToString();
            gv_item_1.Columns[7].HeaderText = hdr_dt.Rows[0]["HeaderSeries06"].ToString();
            gv_item_1.Columns[8].HeaderText = hdr_dt.Rows[0]["HeaderSeries07"].ToString();
            gv_item_1.Columns[9].HeaderText = hdr_dt.Rows[0]["HeaderSeries08"].ToString();
            gv_item_1.Columns[10].HeaderText = hdr_dt.Rows[0]["HeaderSeries09"].ToString();
            gv_item_1.Columns[11].HeaderText = hdr_dt.Rows[0]["HeaderSeries10"].ToString();



            // CreateChildView on StuRefNum1 yields this student's rows of table 1, the quarter,
            // semester and year course list.
            gv_item_1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            gv_item_1.DataBind();

            // 2nd (1) segment
            GridView gv_item_2 = (GridView)e.Item.FindControl("gv_course_scheme2");
            // prepare headers first, place in Columns, not Rows
            gv_item_2.Columns[2].HeaderText = hdr_dt.Rows[1]["HeaderSeries01"].ToString();
            gv_item_2.Columns[3].HeaderText = hdr_dt.Rows[1]["HeaderSeries02"].ToString();
            gv_item_2.Columns[4].HeaderText = hdr_dt.Rows[1]["HeaderSeries03"].ToString();
            gv_item_2.Columns[5].HeaderText = hdr_dt.Rows[1]["HeaderSeries04"].ToString();
            gv_item_2.Columns[6].HeaderText = hdr_dt.Rows[1]["HeaderSeries05"].ToString();
            gv_item_2.Columns[7].HeaderText = hdr_dt.Rows[1]["HeaderSeries06"].ToString();
            gv_item_2.Columns[8].HeaderText = hdr_dt.Rows[1]["HeaderSeries07"].ToString();
            gv_item_2.Columns[9].HeaderText = hdr_dt.Rows[1]["HeaderSeries08"].ToString();
            gv_item_2.Columns[10].HeaderText = hdr_dt.Rows[1]["HeaderSeries09"].ToString();
            gv_item_2.Columns[11].HeaderText = hdr_dt.Rows[1]["HeaderSeries10"].ToString();
            gv_item_2.Columns[12].HeaderText = hdr_dt.Rows[1]["HeaderSeries11"].ToString();
            gv_item_2.Columns[13].HeaderText = hdr_dt.Rows[1]["HeaderSeries12"].ToString();
            gv_item_2.Columns[14].HeaderText = hdr_dt.Rows[1]["HeaderSeries13"].ToString();

            // Yields table 2 rows: trimester, Hex and YrTris courses.
            gv_item_2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            gv_item_2.DataBind();

            // 3rd (2) segment
            GridView gv_item_3 = (GridView)e.Item.FindControl("gv_course_scheme3");
            // prepare headers first, place in Columns, not Rows
            gv_item_3.Columns[2].HeaderText = hdr_dt.Rows[2]["HeaderSeries01"].ToString();
            gv_item_3.Columns[3].HeaderText = hdr_dt.Rows[2]["HeaderSeries02"].ToString();
            gv_item_3.Columns[4].HeaderText = hdr_dt.Rows[2]["HeaderSeries03"].ToString();
            gv_item_3.Columns[5].HeaderText = hdr_dt.Rows[2]["HeaderSeries04"].ToString();
            gv_item_3.Columns[6].HeaderText = hdr_dt.Rows[2]["HeaderSeries05"].ToString();
            gv_item_3.Columns[7].HeaderText = hdr_dt.Rows[2]["HeaderSeries06"].ToString();
            gv_item_3.Columns[8].HeaderText = hdr_dt.Rows[2]["HeaderSeries07"].ToString();
            gv_item_3.Columns[9].HeaderText = hdr_dt.Rows[2]["HeaderSeries08"].ToString();
            gv_item_3.Columns[10].HeaderText = hdr_dt.Rows[2]["HeaderSeries09"].ToString();
            gv_item_3.Columns[11].HeaderText = hdr_dt.Rows[2]["HeaderSeries10"].ToString();
            gv_item_3.Columns[12].HeaderText = hdr_dt.Rows[2]["HeaderSeries11"].ToString();
            gv_item_3.Columns[13].HeaderText = hdr_dt.Rows[2]["HeaderSeries12"].ToString();

            // Yields table 3 rows: semester records whose scheme sets IsSubTerm3Gr.
            gv_item_3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            gv_item_3.DataBind();

            // 4th (3) segment
            GridView gv_item_4 = (GridView)e.Item.FindControl("gv_course_scheme4");
            // prepare headers first, place in Columns, not Rows
            gv_item_4.Columns[2].HeaderText = hdr_dt.Rows[2]["HeaderSeries14"].ToString();

            // Yields table 4 rows: summer courses, under the single header set just above.
            gv_item_4.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");
            gv_item_4.DataBind();

            GridView gv_item_5 = (GridView)e.Item.FindControl("gv_attendance");

            // Yields this student's attendance rows of table 5, matched on both StuRefNum and
            // FamilyNumber.
            gv_item_5.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4FamilyNumber");
            gv_item_5.DataBind();

            // Sized 37 so that every term code, including Summer at 35, is a valid index.
            string[] term_variables = new string[37];
            string[] term_spec = new string[37];
            string[] term_names = new string[37];
            // this subroutine will return results based on a district's customized labels that may be different from a standardized label set
            Courses.BuildConstTermNames(ref term_variables, ref term_spec, ref term_names);

            // decide which attendance columns to display
            switch (ParentReportCardTerm)
            {
                // As this switch uses them, the attendance grid columns are: 0 the row label, 1–2
                // semesters, 3–6 quarters, 7–9 trimesters, 10–15 Hex terms, 16 summer and 17 the
                // total. Only the current family's columns up to the current term are shown, so
                // Qtr3 leaves columns 0, 3, 4, 5 and 17 visible. A Year, YrTris or none term
                // matches no case, leaving currentTerm 0 and the columns as declared.
                case Qtr1:
                case Qtr2:
                case Qtr3:
                case Qtr4:
                    {
                        currentTerm = ParentReportCardTerm;

                        gv_item_5.Columns[0].Visible = true;

                        gv_item_5.Columns[1].Visible = false;
                        gv_item_5.Columns[2].Visible = false;

                        gv_item_5.Columns[3].Visible = false;
                        gv_item_5.Columns[4].Visible = false;
                        gv_item_5.Columns[5].Visible = false;
                        gv_item_5.Columns[6].Visible = false;

                        if (currentTerm == Qtr1) { gv_item_5.Columns[3].Visible = true; }
                        if (currentTerm == Qtr2) { gv_item_5.Columns[3].Visible = true; gv_item_5.Columns[4].Visible = true; }
                        if (currentTerm == Qtr3) { gv_item_5.Columns[3].Visible = true; gv_item_5.Columns[4].Visible = true;
                            gv_item_5.Columns[5].Visible = true; }
                        if (currentTerm == Qtr4) { gv_item_5.Columns[3].Visible = true; gv_item_5.Columns[4].Visible = true;
                            gv_item_5.Columns[5].Visible = true; gv_item_5.Columns[6].Visible = true; }

                        gv_item_5.Columns[7].Visible = false;
                        gv_item_5.Columns[8].Visible = false;
                        gv_item_5.Columns[9].Visible = false;
                        gv_item_5.Columns[10].Visible = false;

                        gv_item_5.Columns[11].Visible = false;
                        gv_item_5.Columns[12].Visible = false;
                        gv_item_5.Columns[13].Visible = false;
                        gv_item_5.Columns[14].Visible = false;
                        gv_item_5.Columns[15].Visible = false;
                        gv_item_5.Columns[16].Visible = false;

                        gv_item_5.Columns[17].Visible = true;
                    }
                    break;

                case Sem1:
                case Sem2:
                    {
                        // Semesters show column 1, and column 2 as well once the term is Sem2.
                        currentTerm = ParentReportCardTerm; 
                        gv_item_5.Columns[0].Visible = true;

                        gv_item_5.Columns[1].Visible = false;
                        gv_item_5.Columns[2].Visible = false;

                        if (currentTerm == Sem1) { gv_item_5.Columns[1].Visible = true; }
                        if (currentTerm == Sem2) { gv_item_5.Columns[1].Visible = true; gv_item_5.Columns[2].Visible = true; }

                        gv_item_5.Columns[3].Visible = false;
                        gv_item_5.Columns[4].Visible = false;
                        gv_item_5.Columns[5].Visible = false;
                        gv_item_5.Columns[6].Visible = false;

                        gv_item_5.Columns[7].Visible = false;
                        gv_item_5.Columns[8].Visible = false;
                        gv_item_5.Columns[9].Visible = false;
                        gv_item_5.Columns[10].Visible = false;

                        gv_item_5.Columns[11].Visible = false;
                        gv_item_5.Columns[12].Visible = false;
                        gv_item_5.Columns[13].Visible = false;
                        gv_item_5.Columns[14].Visible = false;
                        gv_item_5.Columns[15].Visible = false;
                        gv_item_5.Columns[16].Visible = false;

                        gv_item_5.Columns[17].Visible = true;
                    }
                    break;

                case Tri1:
                case Tri2:
                case Tri3:
                    {
                        // Trimesters show columns 7 to 9 up to the current trimester.
                        currentTerm = ParentReportCardTerm;
                        gv_item_5.Columns[0].Visible = true;

                        gv_item_5.Columns[1].Visible = false;
                        gv_item_5.Columns[2].Visible = false;
                        gv_item_5.Columns[3].Visible = false;
                        gv_item_5.Columns[4].Visible = false;
                        gv_item_5.Columns[5].Visible = false;
                        gv_item_5.Columns[6].Visible = false;

                        gv_item_5.Columns[7].Visible = false;
                        gv_item_5.Columns[8].Visible = false;
                        gv_item_5.Columns[9].Visible = false;

                        if (currentTerm == Tri1) { gv_item_5.Columns[7].Visible = true; }
                        if (currentTerm == Tri2) { gv_item_5.Columns[7].Visible = true; gv_item_5.Columns[8].Visible = true; }
                        if (currentTerm == Tri3) { gv_item_5.Columns[7].Visible = true; gv_item_5.Columns[8].Visible = true; gv_item_5.Columns[9].Visible = true; }

                        gv_item_5.Columns[10].Visible = false;

                        gv_item_5.Columns[11].Visible = false;
                        gv_item_5.Columns[12].Visible = false;
                        gv_item_5.Columns[13].Visible = false;
                        gv_item_5.Columns[14].Visible = false;
                        gv_item_5.Columns[15].Visible = false;
                        gv_item_5.Columns[16].Visible = false;

                        gv_item_5.Columns[17].Visible = true;
                    }
                    break;

                case Hex1:
                case Hex2:
                case Hex3:
                case Hex4:
                case Hex5:
                case Hex6:
                    {
                        // Hex terms show columns 10 to 15 up to the current one.
                        currentTerm = ParentReportCardTerm;
                        gv_item_5.Columns[0].Visible = true;

                        gv_item_5.Columns[1].Visible = false;
                        gv_item_5.Columns[2].Visible = false;
                        gv_item_5.Columns[3].Visible = false;
                        gv_item_5.Columns[4].Visible = false;
                        gv_item_5.Columns[5].Visible = false;
                        gv_item_5.Columns[6].Visible = false;

                        gv_item_5.Columns[7].Visible = false;
                        gv_item_5.Columns[8].Visible = false;
                        gv_item_5.Columns[9].Visible = false;

                        gv_item_5.Columns[10].Visible = false;
                        gv_item_5.Columns[11].Visible = false;
                        gv_item_5.Columns[12].Visible = false;
                        gv_item_5.Columns[13].Visible = false;
                        gv_item_5.Columns[14].Visible = false;
                        gv_item_5.Columns[15].Visible = false;

                        if (currentTerm == Hex1) { gv_item_5.Columns[10].Visible = true; }
                        if (currentTerm == Hex2) { gv_item_5.Columns[10].Visible = true; gv_item_5.Columns[11].Visible = true; }
                        if (currentTerm == Hex3) { gv_item_5.Columns[10].Visible = true; gv_item_5.Columns[11].Visible = true;
                            gv_item_5.Columns[12].Visible = true; }
                        if (currentTerm == Hex4) { gv_item_5.Columns[10].Visible = true; gv_item_5.Columns[11].Visible = true;
                            gv_item_5.Columns[12].Visible = true; gv_item_5.Columns[13].Visible = true; }
                        if (currentTerm == Hex5) { gv_item_5.Columns[10].Visible = true; gv_item_5.Columns[11].Visible = true;
                            gv_item_5.Columns[12].Visible = true; gv_item_5.Columns[13].Visible = true; gv_item_5.Columns[14].Visible = true;
                        }
                        if (currentTerm == Hex6) { gv_item_5.Columns[10].Visible = true; gv_item_5.Columns[11].Visible = true;
                            gv_item_5.Columns[12].Visible = true; gv_item_5.Columns[13].Visible = true;
                            gv_item_5.Columns[14].Visible = true; gv_item_5.Columns[15].Visible = true;
                        }

                        gv_item_5.Columns[16].Visible = false;

                        gv_item_5.Columns[17].Visible = true;
                    }
                    break;

                case Summer:
                    {
                        // Summer shows only its own column 16 beside the label and the total.
                        currentTerm = ParentReportCardTerm;
                        gv_item_5.Columns[0].Visible = true;

                        gv_item_5.Columns[1].Visible = false;
                        gv_item_5.Columns[2].Visible = false;
                        gv_item_5.Columns[3].Visible = false;
                        gv_item_5.Columns[4].Visible = false;
                        gv_item_5.Columns[5].Visible = false;
                        gv_item_5.Columns[6].Visible = false;

                        gv_item_5.Columns[7].Visible = false;
                        gv_item_5.Columns[8].Visible = false;
                        gv_item_5.Columns[9].Visible = false;
                        gv_item_5.Columns[10].Visible = false;

                        gv_item_5.Columns[11].Visible = false;
                        gv_item_5.Columns[12].Visible = false;
                        gv_item_5.Columns[13].Visible = false;
                        gv_item_5.Columns[14].Visible = false;
                        gv_item_5.Columns[15].Visible = false;

                        gv_item_5.Columns[16].Visible = true;

                        gv_item_5.Columns[17].Visible = true;
                    }
                    break;
            } // end switch block, determining which columns to hide and show

            // When no case matched, currentTerm is 0 and the name at index 0 is used.
            string term_name = term_spec[currentTerm];


            // form the label_term_gpa text display
            Label lbl_term_gpa_label = (Label)e.Item.FindControl("lbl_term_gpa_label");
            Label lbl_term_gpa = (Label)e.Item.FindControl("lbl_term_gpa");

            // Term GPA
            if (CheckTermGPA)
            {
                // The label becomes the term name's first and last letters plus " GPA". The name
                // must not be empty, and a one-letter name such as "X" yields "XX GPA".
                lbl_term_gpa_label.Visible = true;
                lbl_term_gpa.Visible = true;

                // calculate term code
                int idx_len = term_name.Length;
                // erase anything in the middle of the term name and concatenate the first and last letters together
                // ex: "Fall" becomes "FL", "Spring" becomes "SG"
                term_name = term_name.Substring(0, 1) + term_name.Substring((idx_len - 1), 1);

                lbl_term_gpa_label.Text = term_name + " GPA";
            }
            else
            {
                lbl_term_gpa_label.Visible = false;
                lbl_term_gpa.Visible = false;
            }

            // form the label_cum_gpa text display
            Label lbl_cum_gpa_label = (Label)e.Item.FindControl("lbl_cum_gpa_label");
            Label lbl_cum_gpa = (Label)e.Item.FindControl("lbl_cum_gpa");

            // Cumulative GPA - don't need to change the text
            if (CheckCumGPA)
            {
                // The cumulative, year and rank labels keep their declared text; only their
                // visibility is set.
                lbl_cum_gpa_label.Visible = true;
                lbl_cum_gpa.Visible = true;
            }
            else
            {
                lbl_cum_gpa_label.Visible = false;
                lbl_cum_gpa.Visible = false;
            }

            // form the label_year_gpa text display
            Label lbl_year_gpa_label = (Label)e.Item.FindControl("lbl_year_gpa_label");
            Label lbl_year_gpa = (Label)e.Item.FindControl("lbl_year_gpa");

            // Year GPA - don't need to change the text
            if (CheckYearGPA)
            {
                lbl_year_gpa_label.Visible = true;
                lbl_year_gpa.Visible = true;
            }
            else
            {
                lbl_year_gpa_label.Visible = false;
                lbl_year_gpa.Visible = false;
            }

            // Form the label_rank text display
            Label lbl_rank_label = (Label)e.Item.FindControl("lbl_rank_label");
            Label lbl_rank = (Label)e.Item.FindControl("lbl_rank");

            // ClassRank - don't need to change the text
            if (CheckClassRank)
            {
                lbl_rank_label.Visible = true;
                lbl_rank.Visible = true;
            }
            else
            {
                lbl_rank_label.Visible = false;
                lbl_rank.Visible = false;
            }

            // Check honor roll text
            string holder = ((Label)e.Item.FindControl("lbl_honor_roll_name")).Text;
            // The congratulation message is built only when the honor-roll name bound into the
            // item is not blank and the client prints it for this grade level.
            if (CheckHonorRoll && holder.Trim().Length > 0 && Lic_Specs.IsPrintHonorRollMessageForThisGradeLevelClient(StuGrade))
            {
                ((Label)e.Item.FindControl("lbl_honor_roll_message")).Text = "Congratulations! You have been named to the " + holder + ".";
            }

            Label lbl_grade_message = (Label)e.Item.FindControl("lbl_grade_message");
            // The all-grades message goes to its own label and can appear together with a
            // grade-level message.
            if (CheckGradeAll == true)
            {
                ((Label)e.Item.FindControl("lbl_grade_all_message")).Text = GradeMessageAll_Text;
            }

            // There is one message per grade level 0 to 12, each shown only if its row's
            // IsPrintMessage is set. Other grade levels get no grade message.
            if (StuGrade == 0 && CheckGrade00 == true)
            {
                lbl_grade_message.Text = GradeMessage00_Text;
            }

            if (StuGrade == 1 && CheckGrade01 == true)
            {
                lbl_grade_message.Text = GradeMessage01_Text;
            }

            if (StuGrade == 2 & CheckGrade02 == true)
            {
                lbl_grade_message.Text = GradeMessage02_Text;
            }

            if (StuGrade == 3 & CheckGrade03 == true)
            {
                lbl_grade_message.Text = GradeMessage03_Text;
            }

            if (StuGrade == 4 & CheckGrade04 == true)
            {
                lbl_grade_message.Text = GradeMessage04_Text;
            }

            if (StuGrade == 5 & CheckGrade05 == true)
            {
                lbl_grade_message.Text = GradeMessage05_Text;
            }

            if (StuGrade == 6 & CheckGrade06 == true)
            {
                lbl_grade_message.Text = GradeMessage06_Text;
            }

            if (StuGrade == 7 & CheckGrade07 == true)
            {
                lbl_grade_message.Text = GradeMessage07_Text;
            }

            if (StuGrade == 8 & CheckGrade08 == true)
            {
                lbl_grade_message.Text = GradeMessage08_Text;
            }

            if (StuGrade == 9 & CheckGrade09 == true)
            {
                lbl_grade_message.Text = GradeMessage09_Text;
            }

            if (StuGrade == 10 & CheckGrade10 == true)
            {
                lbl_grade_message.Text = GradeMessage10_Text;
            }

            if (StuGrade == 11 & CheckGrade11 == true)
            {
                lbl_grade_message.Text = GradeMessage11_Text;
            }

            if (StuGrade == 12 & CheckGrade12 == true)
            {
                lbl_grade_message.Text = GradeMessage12_Text;
            }
        }
    }

    protected string CompressAddressLines(object linenum, object addr1, object addr2)
    {
        int linnum = Convert.ToInt32(linenum.ToString());
        string addressline1 = addr1.ToString();
        string addressline2 = addr2.ToString();
        string theanswer = "";
        if (linnum == 1)
        {
            if (addressline1.Length > 0)
            {
                theanswer = addressline1;
            }
            else
            {
                theanswer = addressline2;
            }
        }

        if (linnum == 2)
        {
            if (addressline1.Length > 0)
            {
                theanswer = addressline2;
            }
            else
            {
                theanswer = "&nbsp;";
            }
        }
        return theanswer;
    }

    /// <summary>
    /// Returns the building name unchanged, except for the nine listed client numbers, which all
    /// get one fixed shared name.
    /// </summary>
    protected string OverrideSchoolNameOption(string origSchoolName)
    {
        string ReportCard_SchoolName = origSchoolName;
        switch (Lic_Specs.GetClientNumAsLong())
        {
            case 240:
            case 2834:
            case 2835:
            case 2836:
            case 2839:
            case 2840:
            case 2841:
            case 2842:
            case 2870:
                ReportCard_SchoolName = "Lakeview Regional Schools Consortium";
                break;
        }

        return ReportCard_SchoolName;
    }

    /// <summary>
    /// Returns true and the student's building number only when the text is a whole number and
    /// exactly one student row has it. Zero or several rows, or non-numeric text, return false. The
    /// out parameter has the same name as the field, and both callers pass the field itself, so a
    /// call overwrites it.
    /// </summary>
    private bool StudentExists(string stuRefNum, out int db_building_number)
    {
        // The out value must be set on every path; 0 is what callers see when the student is not
        // found.
        db_building_number = 0;
        long stuRefNumValue;
        if (!long.TryParse(stuRefNum, out stuRefNumValue))
        {
            return false;
        }
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable checkRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT DbBuildingNumber FROM " + students_table + " WHERE StuRefNum = " + stuRefNumValue.ToString() + ";");
        if (checkRefNum.Rows.Count == 1)
        {
            db_building_number = Convert.ToInt32(checkRefNum.Rows[0]["DbBuildingNumber"]);
            return true;
        }
        return false;
    }
}
