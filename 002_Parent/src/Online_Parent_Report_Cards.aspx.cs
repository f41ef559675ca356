/*
 * Renders a parent-facing report card for one student at a time. The page lists the parent's
 * students in a drop-down. On first load, or when another student is picked, it checks the
 * building's report-card and schedule switches, builds a DataSet with LoadReportCard and binds the
 * first table to the rpt_student repeater. LoadReportCard gathers grades, teacher comments,
 * attendance, GPAs, credits, class rank and honor rolls for the selected student and the parent's
 * family, and returns six tables linked by relations named StuRefNum1 to StuRefNum5.
 * rpt_student_ItemDataBound binds each item's nested grids to those child views and sets headers,
 * visible columns, GPA labels and grade-level messages from per-building tables. The language, the
 * family reference number and the student list persist across postbacks in ViewState, and the
 * family number must be set before LoadReportCard runs because its student query filters on it.
 */
using AjaxControlToolkit;
using RalraTo;
using PrireTia;
using TelmeLio;
using DorneNia;
using LantaVo;
using BririVio;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using static PrireTia.Common;
using static LantaVo.Parent;
using static LantaVo.Language;
using static RalraTo.Attendance;
using Telerik.Web.UI;

public partial class Online_Parent_Report_Cards : System.Web.UI.Page
{
    /// <summary>
    /// Language code of the logged-in parent, kept in ViewState so the SelectedIndexChanged
    /// postback can still decide whether to translate; it reads as an empty string until Page_Load
    /// assigns it.
    /// </summary>
    public string parent_language
    {
        get
        {
            object obj = ViewState["parent_language"];
            // A missing entry comes back as an empty string rather than null, so callers can
            // compare it or read Length without a null test.
            return (obj is null) ? string.Empty : (string)obj;
        }
        set { ViewState["parent_language"] = value; }
    }
    /// <summary>
    /// Family reference number of the logged-in parent, stored under the ViewState key FamRefNum.
    /// LoadReportCard parses it to a long for its contact filter, so a missing or non-numeric value
    /// becomes 0 there.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            object obj = ViewState["FamRefNum"];
            return (obj is null) ? string.Empty : (string)obj;
        }
        set { ViewState["FamRefNum"] = value; }
    }
    /// <summary>
    /// Student list bound to the drop-down, kept in ViewState; unlike the two string properties it
    /// returns null, not an empty value, when nothing has been stored yet.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            object obj = ViewState["studentsOfParent"];
            return (obj is null) ? null : (DataTable)obj;
        }
        set { this.ViewState["studentsOfParent"] = value; }
    }

    // Checks device and assigns master page
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The master page can only be chosen during PreInit; assigning MasterPageFile later in the
        // page life cycle throws, so this choice cannot move into Page_Load.
        if (Common.DetermineMobile() == true)
        {         
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }
    /// <summary>
    /// The full setup runs only on the first request; drop-down postbacks go through
    /// ddl_student_names_SelectedIndexChanged instead, while the bound list, repeater and ViewState
    /// values carry over.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The list must be bound first: GetStuRefNum and GetStuBuildingNum read SelectedValue,
            // which after DataBind is the first student's value, so the report opens on that
            // student.
            LoadStudents();
            // Stored before LoadReportCard runs, because its student query keeps only contact rows
            // whose family reference equals this value.
            pFamRefNum = GetOnlineParentRefNum();
            String stu_ref = GetStuRefNum();
            // The report area is shown by default; CheckAccess may flip these two placeholders
            // when the building has switched a feature off.
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            // With no students bound, SelectedValue is empty, splitting it yields one empty part,
            // and no report is loaded, so the repeater stays unbound.
            if (stu_ref.Length > 0)
            {
                // CheckAccess returns only the report-card flag, so the report is built and bound
                // even when a disabled schedule flag has hidden the placeholder that holds it.
                if (CheckAccess())
                {
                    DataSet rds = LoadReportCard(GetStuRefNum(), GetStuBuildingNum());

                    // Only table 0, the student info sorted by name, feeds the repeater; the other
                    // five tables reach the nested grids through the DataSet relations in
                    // rpt_student_ItemDataBound.
                    rpt_student.DataSource = rds.Tables[0].DefaultView;
                    rpt_student.DataBind();
                }
            }
            // The language is looked up after the report is bound, and TranslateLanguage only
            // touches the print button and the no-access label, not any repeater content.
            parent_language = GetDefaultLanguage();
            if (parent_language != "en")
            {
                TranslateLanguage();
            }
            // Pushes the refreshed list, report and labels through the update panel; the selection
            // handler ends with the same call.
            update_panel_main.Update();
        }
    }
    /// <summary>
    /// Reads the first admin-info row of the selected student's building and decides which
    /// placeholder is visible, which no-access message shows and whether printing is enabled. The
    /// report shows only when both the report-card and schedule flags are true. The return value is
    /// the report-card flag alone, so a building with report cards on and schedule off returns true
    /// while showing the schedule message.
    /// </summary>
    protected bool CheckAccess()
    {
        // LoadAdminInfo receives the three-digit padded building number from the drop-down value,
        // for example 003 for a value ending in -3.
        DataTable dt = LoadAdminInfo(GetStuBuildingNum());

        // Convert.ToBoolean accepts the database's boolean or numeric form, so 1 reads as true and
        // 0 as false; a null column value would throw here.
        bool showReportCard = Convert.ToBoolean(dt.Rows[0]["IsReportCardCheck"]);
        bool showSchedule = Convert.ToBoolean(dt.Rows[0]["IsScheduleCheck"]);


        if (showReportCard && showSchedule)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;

            // When both flags are off, the schedule message wins because the schedule flag is
            // tested first.
            if (!showSchedule)
            {
                lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";

            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";

            }

            // Printing is disabled whenever either flag is off, even in the case where the method
            // then returns true.
            btn_print.Enabled = false;
        }

        return showReportCard;
    }
    /// <summary>
    /// Fetches the parent's students from a single building only and binds them to the drop-down.
    /// Each item's value is the StuRefBuilding field, which GetStuRefNum and GetStuBuildingNum
    /// split at the hyphen, so a value such as 5012-3 means student 5012 in building 3.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = GetOnlineParentStudents(LoadRecordsFromMultipleBldgs: false);

        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }
    /// <summary>
    /// Runs on postback when the parent picks another student and repeats the report steps of
    /// Page_Load without rebinding the list or looking up the language again; parent_language comes
    /// back from ViewState. When CheckAccess returns false the repeater is not rebound, and the
    /// hidden placeholder keeps its earlier items out of view.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        string stu_ref = GetStuRefNum();
        if (stu_ref.Length > 0)
        {
            if (CheckAccess())
            {
                DataSet rds = LoadReportCard(GetStuRefNum(), GetStuBuildingNum());
                rpt_student.DataSource = rds.Tables[0].DefaultView;
                rpt_student.DataBind();
            }
        }

        if (parent_language != "en")
        {
            // TranslateLanguage runs after CheckAccess, so for Spanish it replaces whichever
            // no-access message CheckAccess chose with the Spanish text of the building-disabled
            // message.
            TranslateLanguage();
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the report-card DataSet for one student in one building. It reads the building's
    /// report term and switches, turns that term into period day boundaries, and queries the
    /// student and contact rows, course grades and attendance. It then names the numeric grades,
    /// computes GPAs, credits, rank and honor rolls per student row, folds the later-half rows of
    /// split courses into their first-half rows, and splits the grades into four tables by term
    /// family. The tables come back in this order: student info, yearly-term grades, trimester and
    /// hex grades, sub-term-3 semester grades, attendance rows and summer grades, each child linked
    /// to the first by StuRefNum.
    /// </summary>
    protected DataSet LoadReportCard(String stu_ref, String stuBuilding)
    {
        // Year-scoped table names; the ones below that also take iStuBuild are year-and-building
        // tables, so those queries read only the selected building's copy.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sgTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sgoTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string gsTable = "static_gradingschemes";
        string attView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string cTable = "Contacts";
        string sContTable = "StuContactRef";
        // Parsing to a short ignores leading zeros, so 007 and 7 both give building 7.
        Int16 iStuBuild = Convert.ToInt16(stuBuilding);
        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", iStuBuild);
        string sectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", iStuBuild);
        string gvaTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", iStuBuild);
        string aiTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", iStuBuild);
        string teachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string edTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays", iStuBuild);
        string commentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", iStuBuild);

        // Padding happens after iStuBuild is parsed, so it only changes the string handed to the
        // class-rank and honor-roll calculations, for example 7 becomes 007.
        stuBuilding = stuBuilding.PadLeft(3, '0');

        // The client number and the GPA decimal places come from the building's licence specs;
        // gpaNum is used both to round and to format every GPA below.
        int lic_clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_ClientNum;
        int gpaNum = Lic_Specs.RoundGPAToXPlacesClientSetting(lic_clientNum);
        int YearAsOfFall = Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_yearAsOfFall;
        // The school year comes from the session and feeds the GPA, rank and honor-roll calls;
        // Convert.ToInt32 of a missing session value gives 0.
        int yearOfSchool = Convert.ToInt32(LantaVo.Parent.GetSessionObj("schoolSpecsYear"));
        DataRow aidr;
        Int16 nTerm;
        bool bShowRank;
        bool bShowHonor;
        string aFilterFields;
        // These six hold the end day numbers of the periods of whichever term family is reported.
        // Despite the names, semester reports use the first two, trimester reports the first three
        // and hex reports all six.
        int nQuarterOne = 0;
        int nQuarterTwo = 0;
        int nQuarterThree = 0;
        int nQuarterFour = 0;
        int nQuarterFive = 0;
        int nQuarterSix = 0;
        double termGPA;
        // Both start true and are not changed in this method; below they choose between split and
        // combined absence rows and between total and unexcused tardy rows.
        bool bShowAbsenceDetail = true;
        bool bShowTardyTotal = true;
        string sortField = "";

        // Only the first row of the admin-info table is read. ParentReportCardTerm selects the
        // term the report is for and drives the day boundaries, the grade filter and the
        // attendance counts.
        aidr = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + aiTable + " ;").Rows[0];
        // The term code must fit in a short; the codes handled below are 2 to 16 and 35.
        nTerm = Convert.ToInt16(aidr["ParentReportCardTerm"]);
        bShowRank = Convert.ToBoolean(aidr["IsReportCardRankCheck"]);
        bShowHonor = Convert.ToBoolean(aidr["IsReportCardHonorRollCheck"]);

        // Grade-value lookup: each numeric grade stored on a schedule row matches a LineNumber
        // here, and that line's Name is the label shown on the card.
        DataTable gvaDT = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gvaTable + ";");
        int lastTerm;

        long stuRefValue;
        // TryParse leaves 0 when the text is not a whole number, so a bad value filters on student
        // 0 instead of putting the text into the SQL.
        long.TryParse(stu_ref, out stuRefValue);
        string sWhere = "AND s.StuRefNum = '" + stuRefValue.ToString() + "' "; //typecasting to make sure something weird is not inserted
        long famRefValue;
        // The family number goes through the same parse; a failed parse puts 0 into the contact
        // filter.
        long.TryParse(pFamRefNum, out famRefValue);
        int reportTerm;

        // sortField starts empty, so this always selects StudentName, the sort used for the
        // student-info table at the end.
        if (sortField == "")
        {
            sortField = "StudentName";
        }

        // Attendance table returned as table 4: one row per student per attendance line, with a
        // column for every period of every term family plus Summer and Total. Only the reported
        // family's columns get non-zero values, and the nested attendance grid shows just those.
        DataTable repGrid = new DataTable();

        DataColumn repCol;
        DataRow repRow;
        repCol = new DataColumn();
        // StuRefNum is Int64 so it can be related to the student-info table; RowName holds the
        // line label and every period column is a double count.
        repCol.DataType = System.Type.GetType("System.Int64");
        repCol.ColumnName = "StuRefNum";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.String");
        repCol.ColumnName = "RowName";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Sem1";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Sem2";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Qtr1";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Qtr2";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Qtr3";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Qtr4";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Tri1";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Tri2";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Tri3";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex1";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex2";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex3";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex4";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex5";
        repGrid.Columns.Add(repCol);        
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Hex6";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Summer";
        repGrid.Columns.Add(repCol);
        repCol = new DataColumn();
        repCol.DataType = System.Type.GetType("System.Double");
        repCol.ColumnName = "Total";
        repGrid.Columns.Add(repCol);
        // Ending days are read by row position, not by LineNumber, so the quarter, semester,
        // trimester and hex cases below need at least eight rows in the expected order.
        DataTable edDT = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + edTable + ";");

        // Maps the report term to its term family and loads that family's period end days; the
        // boundary variables it does not set stay 0. An empty ending-days table leaves the
        // family's boundaries at 0 too, and a term code without a case sets lastTerm to 0.
        reportTerm = Convert.ToInt32(nTerm);
        switch (reportTerm) {
            case 4:
            case 5:
            case 6:
            case 7:
                // In each handled case lastTerm equals the report term, so every attendance block
                // up to and including the reported period runs later.
                lastTerm = Convert.ToInt32(nTerm);
                if (edDT.Rows.Count > 0)
                {
                    // Quarter reports (codes 4 to 7) take rows 1, 3, 5 and 7 as the ends of Q1 to
                    // Q4, whichever quarter is being reported.
                    nQuarterOne = Convert.ToInt32(edDT.Rows[1]["Value"]);
                    nQuarterTwo = Convert.ToInt32(edDT.Rows[3]["Value"]);
                    nQuarterThree = Convert.ToInt32(edDT.Rows[5]["Value"]);
                    nQuarterFour = Convert.ToInt32(edDT.Rows[7]["Value"]);
                }
                else
                {
                    nQuarterOne = 0;
                    nQuarterTwo = 0;
                    nQuarterThree = 0;
                    nQuarterFour = 0;
                }
                break;
            case 2:
            case 3:
                lastTerm = Convert.ToInt32(nTerm);
                if (edDT.Rows.Count > 0)
                {
                    // Semester reports take rows 3 and 7 as the ends of S1 and S2.
                    nQuarterOne = Convert.ToInt32(edDT.Rows[3]["Value"]);
                    nQuarterTwo = Convert.ToInt32(edDT.Rows[7]["Value"]);
                }
                else
                {
                    nQuarterOne = 0;
                    nQuarterTwo = 0;
                }
            
                break;
            case 8:
            case 9:
            case 10:
                lastTerm = Convert.ToInt32(nTerm);
                if (edDT.Rows.Count > 0)
                {
                    // Trimester reports take rows 2, 4 and 7 as the three trimester ends.
                    nQuarterOne = Convert.ToInt32(edDT.Rows[2]["Value"]);
                    nQuarterTwo = Convert.ToInt32(edDT.Rows[4]["Value"]);
                    nQuarterThree = Convert.ToInt32(edDT.Rows[7]["Value"]);
                }
                else
                {
                    nQuarterOne = 0;
                    nQuarterTwo = 0;
                    nQuarterThree = 0;
                }
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                lastTerm = Convert.ToInt32(nTerm);
                if (edDT.Rows.Count > 0)
                {
                    // Hex reports take rows 0, 2, 3, 4, 6 and 7 as six consecutive period ends.
                    nQuarterOne = Convert.ToInt32(edDT.Rows[0]["Value"]);
                    nQuarterTwo = Convert.ToInt32(edDT.Rows[2]["Value"]);
                    nQuarterThree = Convert.ToInt32(edDT.Rows[3]["Value"]);
                    nQuarterFour = Convert.ToInt32(edDT.Rows[4]["Value"]);
                    nQuarterFive = Convert.ToInt32(edDT.Rows[6]["Value"]);
                    nQuarterSix = Convert.ToInt32(edDT.Rows[7]["Value"]);
                }
                else
                {
                    nQuarterOne = 0;
                    nQuarterTwo = 0;
                    nQuarterThree = 0;
                    nQuarterFour = 0;
                    nQuarterFive = 0;
                    nQuarterSix = 0;
                }
            
                break;
            case 35:
                lastTerm = Convert.ToInt32(nTerm);
                if (edDT.Rows.Count > 0)
                {
                    // Summer sets only the first boundary; its attendance below reads term-35
                    // start and end dates instead.
                    nQuarterOne = Convert.ToInt32(edDT.Rows[0]["Value"]);
                }
                else
                {
                    nQuarterOne = 0;
                }
                break;
            // Any other code, including 1, leaves lastTerm at 0; the attendance switch below then
            // fills no counters and every period value stays 0.
            default:
                lastTerm = 0;
                break;
        }
        
        //Calculate the Term GPA for each kids
        int repGpa = Lic_Specs.GetCumInfoGPATerm(lastTerm, lic_clientNum);
        // Limits the grade query to the term codes GetTermListNumsFromTermType lists for lastTerm;
        // the list is pasted into an IN clause, so it must be comma-separated numbers.
        string termlistString = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(lastTerm) + ")";

        //Calculate Class Rank
        DataTable rankDT = new DataTable();
        // Rank is computed only when the building shows it. The query carries sWhere, so it
        // returns just the selected student's grade level, and rank is calculated for that level
        // with the repGpa term; the per-student loop then filters the result by StuRefNum.
        if (bShowRank)
        {
            rankDT = Grades.CalculateClassRankMultipleGrades(DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM " + studentsTable + " s WHERE s.DbBuildingNumber = " + iStuBuild + " " + sWhere + ";"), gvaDT, repGpa, lic_clientNum, stuBuilding, yearOfSchool, YearAsOfFall, true, false);
        }

        // Build the table with the report data
        DataTable repStuInfo = new DataTable();
        // Student-info table, table 0 of the result and the parent of every relation. The GPA
        // columns are strings so an asterisk can be appended, and ClassRank and HonorRollName are
        // filled in after the row has been added.
        DataColumn repInfoCol;
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.Int64");
        repInfoCol.ColumnName = "StuRefNum";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.Int32");
        repInfoCol.ColumnName = "FamilyNumber";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "StudentName";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.Int64");
        repInfoCol.ColumnName = "StudentID";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "DbBuildingNumber";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.Int32");
        repInfoCol.ColumnName = "StudentGrade";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "TermGPA";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "CumGPA";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "YearGPA";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "GradCredits";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "ClassRank";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "AdvisorName";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "HonorRollName";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "ContactName";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "ContactAddress1";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "ContactAddress2";
        repStuInfo.Columns.Add(repInfoCol);
        repInfoCol = new DataColumn();
        repInfoCol.DataType = System.Type.GetType("System.String");
        repInfoCol.ColumnName = "ContactCSZ";
        repStuInfo.Columns.Add(repInfoCol);        

        DataRow repInfoRow;

        // Comment lookup by number; each grade row's TermComment is matched against CommentNumber
        // in the loop below.
        DataTable cmtsDT = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + commentsTable + ";");

        // One row per qualifying contact of the selected student. The student must have a
        // ScheduleGradesOther row (inner join), and the contact link must be in use, of record
        // type 1, included in mailings and belong to the parent's family. The homeroom teacher is
        // a left join, so a missing teacher turns into an empty advisor name. The earlier credit
        // and grade-point columns feed the cumulative GPA and credit calculations.
        DataTable studDT = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT scr.StuRefNum
            , scr.FamilyNumber
            , s.StudentID
            , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName
            , s.Grade
            , s.IsInHonorRoll
            , t.Teacher
            , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported
            , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus
            , sgo.Earned                AS PrevCreditEarned
            , sgo.Attempted             AS PrevCreditAttempted
            , sgo.GradePoints           AS PrevGradePoints
            , sgo.PrevNumRaisedGrades
            , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName
            , c.Address                 AS ContactAddress1
            , c.Address2                AS ContactAddress2
            , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactCSZ
            FROM " + studentsTable + @" s
            JOIN " + sgoTable + @" sgo ON s.StuRefNum = sgo.StuRefNum
            LEFT JOIN " + teachersTable + @" t ON t.TeacherNumber = s.Homeroom
            JOIN " + sContTable + @" scr ON s.StuRefNum = scr.StuRefNum
            JOIN " + cTable + " c ON scr.FamRefNum = c.FamRefNum " +
            "WHERE s.DbBuildingNumber = " + iStuBuild +
            @" AND scr.IsIncludeInMailings = 1
            AND scr.RecordType = 1
            AND scr.IsUsed = 1 " +
            sWhere +
            "AND scr.FamRefNum=" + famRefValue.ToString() + ";");

        // One row per scheduled section of the student in the terms of lastTerm, skipping sections
        // with no period, period 255 or no term code. Each ...Name column and each period exam
        // column starts as a placeholder, spaces or 0, that the loops below fill. StuRefNum is
        // cast to SIGNED so the column can be related to the Int64 StuRefNum of the student table.
        // Rows sort by the position of TermCode in the fixed list and then by period; for example
        // term 2 sorts before term 4, and term 3 comes after term 14.
        DataTable gradeDT = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum
            , c.CourseNum
            , c.CourseName
            , c.Weight
            , c.GradCreditVal
            , c.GpaVal
            , c.CourseTermType
            , c.GradingSchemeID
            , c.IsReportCard
            , c.IsTermExam
            , c.IsHonorRoll
            , c.GradingScale
            , cs.SectionID
            , cs.Period
            , cs.TermCode
            , t.Teacher
            , gs.IsYearSem1Gr
            , gs.IsTermGrade
            , gs.IsSubTerm1Gr
            , gs.IsSubTerm2Gr
            , gs.IsSubTerm3Gr
            , gs.Divisor
            , sg.ExamGrade
            , '  ' AS ExamGradeName
            , 0    AS Qtr1ExamGrade
            , '  ' AS Qtr1ExamGradeName
            , sg.Qtr1Grade
            , '  ' AS Qtr1GradeName
            , 0    AS Qtr2ExamGrade
            , '  ' AS Qtr2ExamGradeName
            , sg.Qtr2Grade
            , '  ' AS Qtr2GradeName
            , 0    AS Qtr3ExamGrade
            , '  ' AS Qtr3ExamGradeName
            , sg.Qtr3Grade
            , '  ' AS Qtr3GradeName
            , 0    AS Qtr4ExamGrade
            , '  ' AS Qtr4ExamGradeName
            , sg.Qtr4Grade
            , '  ' AS Qtr4GradeName
            , 0    AS Sem1ExamGrade
            , '  ' AS Sem1ExamGradeName
            , sg.Sem1Grade
            , '  ' AS Sem1GradeName
            , 0    AS Sem2ExamGrade
            , '  ' AS Sem2ExamGradeName
            , sg.Sem2Grade
            , '  ' AS Sem2GradeName
            , 0    AS Tri1ExamGrade
            , '  ' AS Tri1ExamGradeName
            , sg.Tri1Grade
            , '  ' AS Tri1GradeName
            , 0    AS Tri2ExamGrade
            , '  ' AS Tri2ExamGradeName
            , sg.Tri2Grade
            , '  ' AS Tri2GradeName
            , 0    AS Tri3ExamGrade
            , '  ' AS Tri3ExamGradeName
            , sg.Tri3Grade
            , '  ' AS Tri3GradeName
            , 0    AS Hex1ExamGrade
            , '  ' AS Hex1ExamGradeName
            , sg.Hex1Grade
            , '  ' AS Hex1GradeName
            , 0    AS Hex2ExamGrade
            , '  ' AS Hex2ExamGradeName
            , sg.Hex2Grade
            , '  ' AS Hex2GradeName
            , 0    AS Hex3ExamGrade
            , '  ' AS Hex3ExamGradeName
            , sg.Hex3Grade
            , '  ' AS Hex3GradeName
            , 0    AS Hex4ExamGrade
            , '  ' AS Hex4ExamGradeName
            , sg.Hex4Grade
            , '  ' AS Hex4GradeName
            , 0    AS Hex5ExamGrade
            , '  ' AS Hex5ExamGradeName
            , sg.Hex5Grade
            , '  ' AS Hex5GradeName
            , 0    AS Hex6ExamGrade
            , '  ' AS Hex6ExamGradeName
            , sg.Hex6Grade
            , '  ' AS Hex6GradeName
            , 0    AS SummerExamGrade
            , '  ' AS SummerExamGradeName
            , sg.SummerGrade
            , '  ' AS SummerGradeName
            , 0    AS YearExamGrade
            , '  ' AS YearExamGradeName
            , sg.YearGrade
            , '  ' AS YearGradeName
            , sg.TermComment
            , '                                       ' AS TheComment
            , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride
            , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride
            , sg.Qtr2GradeMid
            , sg.Qtr4GradeMid
            FROM " + studentsTable + @" s
            JOIN " + sgTable + @" sg ON s.StuRefNum = sg.StuRefNum
            JOIN " + sectionTable + @" cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections
            JOIN " + courseTable + @" c ON c.CourseNum = cs.CourseNum
            LEFT JOIN " + teachersTable + @" t ON t.TeacherNumber = cs.Teacher
            JOIN " + gsTable + @" gs ON gs.GradingSchemeID = c.GradingSchemeID
            WHERE s.DbBuildingNumber = " + iStuBuild +
            " AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " +
            sWhere + termlistString +
            " ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), cs.Period;");

        // For each grade row, names the numeric grades, attaches the comment text and copies the
        // exam grade into the exam column of the row's own period.
        for (Int16 gCount = 0; gCount < gradeDT.Rows.Count; gCount++)
        {
            // TermComment is read once per row and matched below; with no match TheComment keeps
            // its blank placeholder.
            int thisTeacherComment = Convert.ToInt32(gradeDT.Rows[gCount]["TermComment"]);
            // Scans every grade value for each grade row. The exam name is set whatever the term;
            // a period grade name is set only when the number matches a line and
            // DisplayOnReportCard(lastTerm, code) allows that period, where the code is the
            // period's term code and 1 stands for the year grade. For example, a Qtr3Grade of 2
            // keeps its blank name if DisplayOnReportCard(lastTerm, 6) returns false.
            for (int lineCount = 0; lineCount < gvaDT.Rows.Count; lineCount++)
            {
                int thisLineNumber = Convert.ToInt32(gvaDT.Rows[lineCount]["LineNumber"]);
                string theName = gvaDT.Rows[lineCount]["Name"].ToString();
                if (Convert.ToInt32(gradeDT.Rows[gCount]["ExamGrade"]) == thisLineNumber)
                {
                    gradeDT.Rows[gCount]["ExamGradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["YearGrade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 1))
                {
                    gradeDT.Rows[gCount]["YearGradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Qtr1Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 4))
                {
                    gradeDT.Rows[gCount]["Qtr1GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Qtr2Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 5))
                {
                    gradeDT.Rows[gCount]["Qtr2GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Qtr3Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 6))
                {
                    gradeDT.Rows[gCount]["Qtr3GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Qtr4Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 7))
                {
                    gradeDT.Rows[gCount]["Qtr4GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Sem1Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 2))
                {
                    gradeDT.Rows[gCount]["Sem1GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Sem2Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 3))
                {
                    gradeDT.Rows[gCount]["Sem2GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Tri1Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 8))
                {
                    gradeDT.Rows[gCount]["Tri1GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Tri2Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 9))
                {
                    gradeDT.Rows[gCount]["Tri2GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Tri3Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 10))
                {
                    gradeDT.Rows[gCount]["Tri3GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex1Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 11))
                {
                    gradeDT.Rows[gCount]["Hex1GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex2Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 12))
                {
                    gradeDT.Rows[gCount]["Hex2GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex3Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 13))
                {
                    gradeDT.Rows[gCount]["Hex3GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex4Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 14))
                {
                    gradeDT.Rows[gCount]["Hex4GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex5Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 15))
                {
                    gradeDT.Rows[gCount]["Hex5GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["Hex6Grade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 16))
                {
                    gradeDT.Rows[gCount]["Hex6GradeName"] = theName;
                }
                if (Convert.ToInt32(gradeDT.Rows[gCount]["SummerGrade"]) == thisLineNumber && Grades.DisplayOnReportCard(lastTerm, 35))
                {
                    gradeDT.Rows[gCount]["SummerGradeName"] = theName;
                }
            }
            // If two comments shared a number, the later one in the table would be the one
            // written.
            for (int lineCount = 0; lineCount < cmtsDT.Rows.Count; lineCount++)
            {
                int thisCommentNum = Convert.ToInt32(cmtsDT.Rows[lineCount]["CommentNumber"]);
                string theComment = cmtsDT.Rows[lineCount]["Comment"].ToString();
                if (thisTeacherComment == thisCommentNum)
                {
                    gradeDT.Rows[gCount]["TheComment"] = theComment;
                }
            }

            // Handle Exam Grades for specific terms
            int gradeTermCode = Convert.ToInt32(gradeDT.Rows[gCount]["TermCode"]); // 4 Qtr1, 5 Qtr2, 6 Qtr3, 7 Qtr4, 2 Sem1, 3 Sem2, 1 BothSem, 8 Tri1, 9 Tri2, 10 Tri3, 11 Hex1, 12 Hex2, 13 Hex3, 14 Hex4, 15 Hex5, 16 Hex6, 35 Summer
            
            int gradeCourseTermType = Convert.ToInt32(gradeDT.Rows[gCount]["CourseTermType"]); //1 Semester Course, 17 Trimester Course

            // The exam number and the name resolved above are copied into period-specific exam
            // columns below, depending on course type and term code.
            int examGradeVal = Convert.ToInt32(gradeDT.Rows[gCount]["ExamGrade"]);
            string examGradeName = gradeDT.Rows[gCount]["ExamGradeName"].ToString();

            bool isYearSem1Gr = Convert.ToBoolean(gradeDT.Rows[gCount]["IsYearSem1Gr"]); //0 Qtr2, Qtr4 on Sem Course || 1 Sem1, Sem2 on Year Course

            // For course types 1 and 17, IsYearSem1Gr decides the target: when set, only rows with
            // term code 3 or 10 copy their exam to the year exam columns, with no
            // DisplayOnReportCard check; otherwise the exam goes to the Sem, Tri or Summer column
            // of the row's term. For any other course type, a row with term code 2 to 16 or 35
            // copies it to that period's column.
            if (gradeCourseTermType == 1 || gradeCourseTermType == 17) //Semester and Trimester Courses
            {

                if (isYearSem1Gr) //Year course term type (1) graded to ignore the value of the Hex3, Hex6 grade (New year course options)
                {
                    if ((gradeTermCode == 3) || (gradeTermCode == 10)) //Sem2, Tri3 
                    {                        
                        gradeDT.Rows[gCount]["YearExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["YearExamGradeName"] = examGradeName;

                    }
                    
                }
                else //Semester course term type (2)
                {
                    if (gradeTermCode == 2)  //Sem1                                            
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 2)) //lastTerm = 3 (Sem2)
                        {
                            gradeDT.Rows[gCount]["Sem1ExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["Sem1ExamGradeName"] = examGradeName;
                        }
                    }

                    if (gradeTermCode == 3)  //Sem2 (Some semester courses can have grade only on Sem2, examples: Service, Work Exp, etc.)
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 3)) //lastTerm = 3 (Sem2)
                        {
                            gradeDT.Rows[gCount]["Sem2ExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["Sem2ExamGradeName"] = examGradeName;
                        }
                    }

                    //Trimester course term type (17)

                    if (gradeTermCode == 8)  //Tri1
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 8)) //lastTerm = 16 (Hex6)
                        {
                            gradeDT.Rows[gCount]["Tri1ExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["Tri1ExamGradeName"] = examGradeName;
                        }
                    }

                    if (gradeTermCode == 9)  //Tri2
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 9)) //lastTerm = 16 (Hex6)
                        {
                            gradeDT.Rows[gCount]["Tri2ExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["Tri2ExamGradeName"] = examGradeName;
                        }
                    }

                    if (gradeTermCode == 10)  //Tri3
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 10)) //lastTerm = 16 (Hex6)
                        {
                            gradeDT.Rows[gCount]["Tri3ExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["Tri3ExamGradeName"] = examGradeName;

                        }
                    }

                    if (gradeTermCode == 35)  //Summer
                    {
                        if (Grades.DisplayOnReportCard(lastTerm, 35)) //lastTerm = 35 (Summer)
                        {
                            gradeDT.Rows[gCount]["SummerExamGrade"] = examGradeVal;
                            gradeDT.Rows[gCount]["SummerExamGradeName"] = examGradeName;
                        }
                    }
                }
            }
            else // Normal (yearlong) course term type (0 and 35)
            {
                // Term codes 1 and 17, and any code not tested here, get no period exam column;
                // their exam grade stays only in ExamGrade.
                if (gradeTermCode == 2) //Sem1   
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 2)) //lastTerm = 3 (Sem2)
                    {
                        gradeDT.Rows[gCount]["Sem1ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Sem1ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 3) //Sem2
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 3)) //lastTerm = 3 (Sem2)
                    {
                        gradeDT.Rows[gCount]["Sem2ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Sem2ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 4) //Qtr1
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 4)) //lastTerm = 7 (Qtr4)
                    {
                        gradeDT.Rows[gCount]["Qtr1ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Qtr1ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 5) //Qtr2
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 5)) //lastTerm = 7 (Qtr4)
                    {
                        gradeDT.Rows[gCount]["Qtr2ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Qtr2ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 6) //Qtr3
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 6)) //lastTerm = 7 (Qtr4)
                    {
                        gradeDT.Rows[gCount]["Qtr3ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Qtr3ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 7) //Qtr4
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 7)) //lastTerm = 7 (Qtr4)
                    {
                        gradeDT.Rows[gCount]["Qtr4ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Qtr4ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 8) //Tri1
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 8)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Tri1ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Tri1ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 9) //Tri2
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 9)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Tri2ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Tri2ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 10) //Tri3
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 10)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Tri3ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Tri3ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 11) //Hex1
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 11)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex1ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex1ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 12) //Hex2
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 12)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex2ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex2ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 13) //Hex3
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 13)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex3ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex3ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 14) //Hex4
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 14)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex4ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex4ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 15) //Hex5
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 15)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex5ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex5ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 16) //Hex6
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 16)) //lastTerm = 16 (Hex6)
                    {
                        gradeDT.Rows[gCount]["Hex6ExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["Hex6ExamGradeName"] = examGradeName;
                    }
                }

                if (gradeTermCode == 35) //Summer
                {
                    if (Grades.DisplayOnReportCard(lastTerm, 35)) //lastTerm = 35 (Summer)
                    {
                        gradeDT.Rows[gCount]["SummerExamGrade"] = examGradeVal;
                        gradeDT.Rows[gCount]["SummerExamGradeName"] = examGradeName;
                    }
                }
            }
        }

        // Total up the absences and tardies to be used in the next table
        
        DataTable attCountSp = Attendance.CalcAttendanceSpecialDays_MultipleBuildings(
            "SELECT s.StuRefNum , s.Grade " +
            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
            " , s.DbBuildingNumber , a.DayNumber , a.AmCode , a.PmCode FROM " + studentsTable + " s JOIN " + attView + " a ON s.StuRefNum = a.StuRefNum WHERE s.DbBuildingNumber = " + iStuBuild + " " +
            " AND (a.AmCode!=0 OR a.PmCode!=0) AND s.IncludeInAttendance = 1 " +
            sWhere + ";");

        // attCountSp above holds only the days on which the selected student had a non-zero AM or
        // PM code and is counted in attendance; the period counts below slice it by day number.
        // The first school day is read from the building-0 admin-info table, not from aiTable, and
        // opens the first period of every term family.
        string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        int stuFirstSchoolDay = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + adminTable + ";").Rows[0]["FirstSchoolDayNumber"]);
            
        // Build out the table with student info and totals
        for (int sCount = 0; sCount < studDT.Rows.Count; sCount++)
        {
            // studDT can hold more than one row for the student when several family contacts
            // qualify; each row gets its own info row, attendance rows, rank and honor roll.
            Int64 rStuRefNum = Convert.ToInt64(studDT.Rows[sCount]["StuRefNum"]);
            Int64 rStudID = Convert.ToInt64(studDT.Rows[sCount]["StudentID"]);
            string rStudentName = studDT.Rows[sCount]["StudentName"].ToString();
            string rTeacher = studDT.Rows[sCount]["Teacher"].ToString();
            int rGrade = Convert.ToInt32(studDT.Rows[sCount]["Grade"]);
            int rResidentStatus = Convert.ToInt32(studDT.Rows[sCount]["ResidentStatus"]);
            bool rHonorRoll = Convert.ToBoolean(studDT.Rows[sCount]["IsInHonorRoll"]);
            Double prevEarned = Convert.ToDouble(studDT.Rows[sCount]["PrevCreditEarned"]);
            // Earlier credits and points are rounded to three places, away from zero, before the
            // GPA and credit calls; for example 2.5625 becomes 2.563.
            prevEarned = Math.Round(prevEarned, 3, MidpointRounding.AwayFromZero);
            Double prevAttempted = Convert.ToDouble(studDT.Rows[sCount]["PrevCreditAttempted"]);
            prevAttempted = Math.Round(prevAttempted, 3, MidpointRounding.AwayFromZero);
            Double prevPoints = Convert.ToDouble(studDT.Rows[sCount]["PrevGradePoints"]);
            prevPoints = Math.Round(prevPoints, 3, MidpointRounding.AwayFromZero);
            int rPrevRaisedGrades = Convert.ToInt32(studDT.Rows[sCount]["PrevNumRaisedGrades"]);
            string rContactName = studDT.Rows[sCount]["ContactName"].ToString();
            string rContactAddress1 = studDT.Rows[sCount]["ContactAddress1"].ToString();
            string rContactAddress2 = studDT.Rows[sCount]["ContactAddress2"].ToString();
            string rContactCSZ = studDT.Rows[sCount]["ContactCSZ"].ToString();

            // Filter for single student    
            aFilterFields = "StuRefNum = " + rStuRefNum.ToString();
            // Copies this student's grade rows into dt2, which every GPA, credit and honor-roll
            // call below works on.
            DataView dv = new DataView(gradeDT);
            dv.RowFilter = aFilterFields;

            DataTable dt2 = dv.ToTable();
            Double rPrevEarned = 0;
            Double rPrevAttempted = 0;
            // isCalculated and the two earlier-credit totals are passed by reference to all three
            // GPA calls in turn, so each call starts from whatever the previous call left in them;
            // each flag is captured right after its own call.
            Boolean isCalculated = false;
            Boolean isRI = false;
            Boolean isRA = false;
            Boolean isRC = false;

            // Term GPA is computed for lastTerm, the reported term.
            termGPA = Grades.CalculateTermGPA(true, dt2, gvaDT, rGrade, lastTerm, lic_clientNum, yearOfSchool, rResidentStatus, ref isCalculated, ref rPrevAttempted, ref rPrevEarned);
            isRI = isCalculated;

            // This first cumulative call, with its second flag false, produces the value shown as
            // YearGPA.
            double cumGPA = Grades.CalculateYearCumGPA(true, false, dt2, gvaDT, rGrade, lastTerm, lic_clientNum, yearOfSchool, rResidentStatus, prevPoints, prevAttempted, rPrevRaisedGrades, ref isCalculated, ref rPrevAttempted, ref rPrevEarned);
            isRA = isCalculated;

            // The second call, with the flag true and repGpa in place of lastTerm, produces the
            // value shown as CumGPA.
            double cumGPA1 = Grades.CalculateYearCumGPA(true, true, dt2, gvaDT, rGrade, repGpa, lic_clientNum, yearOfSchool, rResidentStatus, prevPoints, prevAttempted, rPrevRaisedGrades, ref isCalculated, ref rPrevAttempted, ref rPrevEarned);
            isRC = isCalculated;

            string sGpa1 = "";
            string sGpa2 = "";
            string sGpa3 = "";
 
            // Each GPA is rounded to gpaNum places away from zero and then formatted with N and
            // the same count; with gpaNum 2, 3.125 becomes 3.13.
            cumGPA1 = Math.Round(cumGPA1, gpaNum, MidpointRounding.AwayFromZero);
            sGpa1 = cumGPA1.ToString("N" + gpaNum.ToString());

            termGPA = Math.Round(termGPA, gpaNum, MidpointRounding.AwayFromZero);
            sGpa2 = termGPA.ToString("N" + gpaNum.ToString());

            cumGPA = Math.Round(cumGPA, gpaNum, MidpointRounding.AwayFromZero);
            sGpa3 = cumGPA.ToString("N" + gpaNum.ToString());

            // Credits use the same repGpa term as the cumulative GPA and start from the rounded
            // earlier credits; they print with three decimals, so 12.5 shows as 12.500.
            Double tCredit = Grades.CalculateCumCredit(dt2, gvaDT, rGrade, repGpa, prevEarned);

            // One row is added per iteration in studDT order, so repStuInfo.Rows[sCount], used
            // later in this iteration, is this row.
            repInfoRow = repStuInfo.NewRow();
            repInfoRow["StuRefNum"] = rStuRefNum;
            repInfoRow["AdvisorName"] = rTeacher;
            repInfoRow["DbBuildingNumber"] = iStuBuild.ToString();
            repInfoRow["StudentGrade"] = rGrade;
            repInfoRow["StudentName"] = rStudentName;
            repInfoRow["StudentID"] = rStudID;
            // Starts blank; the rank step below overwrites it only when rank is shown and the
            // student is ranked.
            repInfoRow["ClassRank"] = "";
            repInfoRow["ContactName"] = rContactName;
            repInfoRow["ContactAddress1"] = rContactAddress1;
            repInfoRow["ContactAddress2"] = rContactAddress2;
            repInfoRow["ContactCSZ"] = rContactCSZ;
            // An asterisk marks a GPA whose call set isCalculated, so 3.20 would show as 3.20*.
            if (isRI == true)
            {
                repInfoRow["TermGPA"] = sGpa2 + "*";
            }
            else
            {
                repInfoRow["TermGPA"] = sGpa2;
            }
            if (isRA == true)
            {
                repInfoRow["YearGPA"] = sGpa3 + "*";
            }
            else
            {
                repInfoRow["YearGPA"] = sGpa3;
            }
            if (isRC == true)
            {
                repInfoRow["CumGPA"] = sGpa1 + "*";
            }
            else
            {
                repInfoRow["CumGPA"] = sGpa1;
            }
            repInfoRow["GradCredits"] = tCredit.ToString("N3");

            repStuInfo.Rows.Add(repInfoRow);

            // Now total up the attendance and tardies for this student
            Double t3_sem1_abs_un = 0;
            // The counters for every period of every family start at 0 for each student; only the
            // reported family's counters are filled below, and the rest stay 0 so they add nothing
            // to Total.
            Double t3_sem2_abs_un = 0;

            Double t3_qtr1_abs_un = 0;
            Double t3_qtr2_abs_un = 0;
            Double t3_qtr3_abs_un = 0;
            Double t3_qtr4_abs_un = 0;

            Double t3_sem1_abs_ex = 0;
            Double t3_sem2_abs_ex = 0;

            Double t3_qtr1_abs_ex = 0;
            Double t3_qtr2_abs_ex = 0;
            Double t3_qtr3_abs_ex = 0;
            Double t3_qtr4_abs_ex = 0;

            Double t3_sem1_abs_tot = 0;
            Double t3_sem2_abs_tot = 0;

            Double t3_qtr1_abs_tot = 0;
            Double t3_qtr2_abs_tot = 0;
            Double t3_qtr3_abs_tot = 0;
            Double t3_qtr4_abs_tot = 0;

            Double t3_sem1_tar_un = 0;
            Double t3_sem2_tar_un = 0;

            Double t3_qtr1_tar_un = 0;
            Double t3_qtr2_tar_un = 0;
            Double t3_qtr3_tar_un = 0;
            Double t3_qtr4_tar_un = 0;

            Double t3_sem1_tar_ex = 0;
            Double t3_sem2_tar_ex = 0;

            Double t3_qtr1_tar_ex = 0;
            Double t3_qtr2_tar_ex = 0;
            Double t3_qtr3_tar_ex = 0;
            Double t3_qtr4_tar_ex = 0;

            Double t3_sem1_tar_tot = 0;
            Double t3_sem2_tar_tot = 0;

            Double t3_qtr1_tar_tot = 0;
            Double t3_qtr2_tar_tot = 0;
            Double t3_qtr3_tar_tot = 0;
            Double t3_qtr4_tar_tot = 0;

            Double t3_tri1_tar_un = 0;
            Double t3_tri2_tar_un = 0;
            Double t3_tri3_tar_un = 0;

            Double t3_tri1_abs_un = 0;
            Double t3_tri2_abs_un = 0;
            Double t3_tri3_abs_un = 0;

            Double t3_tri1_tar_ex = 0;
            Double t3_tri2_tar_ex = 0;
            Double t3_tri3_tar_ex = 0;

            Double t3_tri1_abs_ex = 0;
            Double t3_tri2_abs_ex = 0;
            Double t3_tri3_abs_ex = 0;

            Double t3_tri1_tar_tot = 0;
            Double t3_tri2_tar_tot = 0;
            Double t3_tri3_tar_tot = 0;

            Double t3_tri1_abs_tot = 0;
            Double t3_tri2_abs_tot = 0;
            Double t3_tri3_abs_tot = 0;

            Double t3_hex1_abs_un = 0;
            Double t3_hex2_abs_un = 0;
            Double t3_hex3_abs_un = 0;
            Double t3_hex4_abs_un = 0;
            Double t3_hex5_abs_un = 0;
            Double t3_hex6_abs_un = 0;

            Double t3_hex1_abs_ex = 0;
            Double t3_hex2_abs_ex = 0;
            Double t3_hex3_abs_ex = 0;
            Double t3_hex4_abs_ex = 0;
            Double t3_hex5_abs_ex = 0;
            Double t3_hex6_abs_ex = 0;

            Double t3_hex1_tar_un = 0;
            Double t3_hex2_tar_un = 0;
            Double t3_hex3_tar_un = 0;
            Double t3_hex4_tar_un = 0;
            Double t3_hex5_tar_un = 0;
            Double t3_hex6_tar_un = 0;

            Double t3_hex1_tar_ex = 0;
            Double t3_hex2_tar_ex = 0;
            Double t3_hex3_tar_ex = 0;
            Double t3_hex4_tar_ex = 0;
            Double t3_hex5_tar_ex = 0;
            Double t3_hex6_tar_ex = 0;

            Double t3_hex1_abs_tot = 0;
            Double t3_hex2_abs_tot = 0;
            Double t3_hex3_abs_tot = 0;
            Double t3_hex4_abs_tot = 0;
            Double t3_hex5_abs_tot = 0;
            Double t3_hex6_abs_tot = 0;

            Double t3_hex1_tar_tot = 0;
            Double t3_hex2_tar_tot = 0;
            Double t3_hex3_tar_tot = 0;
            Double t3_hex4_tar_tot = 0;
            Double t3_hex5_tar_tot = 0;
            Double t3_hex6_tar_tot = 0;

            Double t3_smr_abs_un = 0;
            Double t3_smr_abs_ex = 0;
            Double t3_smr_abs_tot = 0;

            Double t3_smr_tar_un = 0;
            Double t3_smr_tar_ex = 0;
            Double t3_smr_tar_tot = 0;

            // Fills the counters of the reported family. The first period runs from the first
            // school day to its end, and each later period runs from the day after the previous
            // end to its own end. For a Qtr2 report with quarter ends 45 and 90, Q1 covers the
            // first school day to day 45 and Q2 days 46 to 90, while Q3 and Q4 stay 0 because
            // lastTerm is below 6.
            switch (reportTerm)
            {
                case 4:
                case 5:
                case 6:
                case 7:
                    
                    // Quarter 1
                    if (lastTerm >= 4)
                    {
                        // Only the first row of the returned counts is read; its six columns fill
                        // the excused, unexcused and total counters for absences and tardies.
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, stuFirstSchoolDay, nQuarterOne);

                        t3_qtr1_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_qtr1_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_qtr1_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_qtr1_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_qtr1_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_qtr1_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Quarter 2
                    if (lastTerm >= 5)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterOne + 1), nQuarterTwo);

                        t3_qtr2_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_qtr2_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_qtr2_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_qtr2_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_qtr2_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_qtr2_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }

                    // Quarter 3
                    if (lastTerm >= 6)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterTwo + 1), nQuarterThree);

                        t3_qtr3_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_qtr3_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_qtr3_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_qtr3_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_qtr3_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_qtr3_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Quarter 4
                    if (lastTerm >= 7)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterThree + 1), nQuarterFour);

                        t3_qtr4_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_qtr4_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_qtr4_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_qtr4_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_qtr4_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_qtr4_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }

                    break;

                case 2:
                case 3:

                    // Semester 1
                    if (lastTerm >= 2)
                    {
                        // For semester reports, nQuarterOne and nQuarterTwo hold the two semester
                        // ends, so S1 starts on the first school day and S2 the day after S1 ends.
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, stuFirstSchoolDay, nQuarterOne);

                        t3_sem1_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_sem1_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_sem1_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_sem1_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_sem1_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_sem1_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Semester 2
                    if (lastTerm >= 3)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterOne + 1), nQuarterTwo);

                        t3_sem2_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_sem2_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);                        
                        t3_sem2_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_sem2_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_sem2_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_sem2_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);

                    }

                    break;

                case 8:
                case 9:
                case 10:
         
                    // Tri 1
                    if (lastTerm >= 8)
                    {
                        // Trimester ranges chain through the first three boundaries the same way:
                        // T1 from the first school day, T2 and T3 each from the day after the
                        // previous end.
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, stuFirstSchoolDay, nQuarterOne);

                        t3_tri1_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_tri1_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_tri1_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_tri1_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_tri1_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_tri1_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }

                    // Tri 2
                    if (lastTerm >= 9)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterOne + 1), nQuarterTwo);

                        t3_tri2_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_tri2_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_tri2_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_tri2_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_tri2_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_tri2_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }

                    // Tri 3
                    if (lastTerm >= 10)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterTwo + 1), nQuarterThree);

                        t3_tri3_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_tri3_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_tri3_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_tri3_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_tri3_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_tri3_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }

                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    // Hex 1
                    if (lastTerm >= 11)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, stuFirstSchoolDay, nQuarterOne);

                        t3_hex1_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex1_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex1_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex1_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex1_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex1_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Hex 2
                    if (lastTerm >= 12)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterOne + 1), nQuarterTwo);

                        t3_hex2_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex2_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex2_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex2_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex2_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex2_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Hex 3
                    if (lastTerm >= 13)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterTwo + 1), nQuarterThree);

                        t3_hex3_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex3_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex3_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex3_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex3_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex3_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Hex 4
                    if (lastTerm >= 14)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterThree + 1), nQuarterFour);

                        t3_hex4_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex4_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex4_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex4_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex4_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex4_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Hex 5
                    if (lastTerm >= 15)
                    {
                        // Hex periods chain through all six boundaries; Hex 5, for example, runs
                        // from nQuarterFour + 1 to nQuarterFive.
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterFour + 1), nQuarterFive);

                        t3_hex5_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex5_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex5_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex5_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex5_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex5_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    // Hex 6
                    if (lastTerm >= 16)
                    {
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, (nQuarterFive + 1), nQuarterSix);

                        t3_hex6_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_hex6_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_hex6_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_hex6_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_hex6_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_hex6_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 35:
                    // Summer does not use the ending-days table; the start and end dates of term
                    // code 35 are turned into day numbers through the DayNames table.
                    if (lastTerm >= 35)
                    {
                        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
                        string termDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
                        // The left joins with IFNULL give day 0 when a start or end date has no
                        // DayNames entry, and only the first term-35 row is used.
                        DataTable termDT = DataAccess.RunSqlQuerywithDataTable("SELECT td.TermCode " +
                                                    ", IFNULL(sd.DayNumber, 0) AS StartDayNumber" +
                                                    ", IFNULL(ed.DayNumber, 0) AS EndDayNumber" +
                                                    " FROM " + termDatesTable + " td" +
                                                    " LEFT JOIN " + dayNamesTable + " sd ON td.StartDate = sd.DayDate " +
                                                    "LEFT JOIN " + dayNamesTable + " ed ON td.EndDate = ed.DayDate " +
                                                    "WHERE td.TermCode = 35;");
                        // Day numbers pass through Convert.ToInt16, so they must fit in a short,
                        // and are then held as int.
                        int termSD = Convert.ToInt16(termDT.Rows[0]["StartDayNumber"]);
                        int termED = Convert.ToInt16(termDT.Rows[0]["EndDayNumber"]);
                        DataTable attSp = Attendance_thread_safe.CalculateStudentAttendanceCounts(rStuRefNum, attCountSp, termSD, termED);

                        t3_smr_abs_ex = Convert.ToDouble(attSp.Rows[0]["AbsentExcused"]);
                        t3_smr_abs_un = Convert.ToDouble(attSp.Rows[0]["AbsentUnexcused"]);
                        t3_smr_abs_tot = Convert.ToDouble(attSp.Rows[0]["AbsentTotal"]);

                        t3_smr_tar_ex = Convert.ToDouble(attSp.Rows[0]["TardyExcused"]);
                        t3_smr_tar_un = Convert.ToDouble(attSp.Rows[0]["TardyUnexcused"]);
                        t3_smr_tar_tot = Convert.ToDouble(attSp.Rows[0]["TardyTotal"]);
                    }
                    break;
            }

            // Fill in the table
            if (bShowAbsenceDetail)
            {
                // With absence detail on, each student gets two absence rows, Abs Un and Abs Ex.
                // Total adds every period column, so 2 unexcused absences in Q1 and 1 in Q2 give
                // 3, since the other families are all 0.
                repRow = repGrid.NewRow();
                repRow["StuRefNum"] = rStuRefNum;
                repRow["RowName"] = "Abs Un";
                repRow["Sem1"] = t3_sem1_abs_un;
                repRow["Sem2"] = t3_sem2_abs_un;
                repRow["Qtr1"] = t3_qtr1_abs_un;
                repRow["Qtr2"] = t3_qtr2_abs_un;
                repRow["Qtr3"] = t3_qtr3_abs_un;
                repRow["Qtr4"] = t3_qtr4_abs_un;
                repRow["Tri1"] = t3_tri1_abs_un;
                repRow["Tri2"] = t3_tri2_abs_un;
                repRow["Tri3"] = t3_tri3_abs_un;
                repRow["Hex1"] = t3_hex1_abs_un;
                repRow["Hex2"] = t3_hex2_abs_un;
                repRow["Hex3"] = t3_hex3_abs_un;
                repRow["Hex4"] = t3_hex4_abs_un;
                repRow["Hex5"] = t3_hex5_abs_un;
                repRow["Hex6"] = t3_hex6_abs_un;
                repRow["Summer"] = t3_smr_abs_un;
                repRow["Total"] = t3_sem1_abs_un + t3_sem2_abs_un +
                    t3_qtr1_abs_un + t3_qtr2_abs_un + t3_qtr3_abs_un + t3_qtr4_abs_un +
                    t3_tri1_abs_un + t3_tri2_abs_un + t3_tri3_abs_un +
                    t3_hex1_abs_un + t3_hex2_abs_un + t3_hex3_abs_un + t3_hex4_abs_un + t3_hex5_abs_un + t3_hex6_abs_un +
                    t3_smr_abs_un;
                repGrid.Rows.Add(repRow);
                repRow = repGrid.NewRow();
                repRow["StuRefNum"] = rStuRefNum;
                repRow["RowName"] = "Abs Ex";
                repRow["Sem1"] = t3_sem1_abs_ex;
                repRow["Sem2"] = t3_sem2_abs_ex;
                repRow["Qtr1"] = t3_qtr1_abs_ex;
                repRow["Qtr2"] = t3_qtr2_abs_ex;
                repRow["Qtr3"] = t3_qtr3_abs_ex;
                repRow["Qtr4"] = t3_qtr4_abs_ex;
                repRow["Tri1"] = t3_tri1_abs_ex;
                repRow["Tri2"] = t3_tri2_abs_ex;
                repRow["Tri3"] = t3_tri3_abs_ex;
                repRow["Hex1"] = t3_hex1_abs_ex;
                repRow["Hex2"] = t3_hex2_abs_ex;
                repRow["Hex3"] = t3_hex3_abs_ex;
                repRow["Hex4"] = t3_hex4_abs_ex;
                repRow["Hex5"] = t3_hex5_abs_ex;
                repRow["Hex6"] = t3_hex6_abs_ex;
                repRow["Summer"] = t3_smr_abs_ex;
                repRow["Total"] = t3_sem1_abs_ex + t3_sem2_abs_ex +
                    t3_qtr1_abs_ex + t3_qtr2_abs_ex + t3_qtr3_abs_ex + t3_qtr4_abs_ex +
                    t3_tri1_abs_ex + t3_tri2_abs_ex + t3_tri3_abs_ex +
                    t3_hex1_abs_ex + t3_hex2_abs_ex + t3_hex3_abs_ex + t3_hex4_abs_ex + t3_hex5_abs_ex + t3_hex6_abs_ex +
                    t3_smr_abs_ex;
                repGrid.Rows.Add(repRow);
            }
            else
            {
                // Without absence detail, a single Absent row carries the combined AbsentTotal
                // counts.
                repRow = repGrid.NewRow();
                repRow["StuRefNum"] = rStuRefNum;
                repRow["RowName"] = "Absent";
                repRow["Sem1"] = t3_sem1_abs_tot;
                repRow["Sem2"] = t3_sem2_abs_tot;
                repRow["Qtr1"] = t3_qtr1_abs_tot;
                repRow["Qtr2"] = t3_qtr2_abs_tot;
                repRow["Qtr3"] = t3_qtr3_abs_tot;
                repRow["Qtr4"] = t3_qtr4_abs_tot;
                repRow["Tri1"] = t3_tri1_abs_tot;
                repRow["Tri2"] = t3_tri2_abs_tot;
                repRow["Tri3"] = t3_tri3_abs_tot;
                repRow["Hex1"] = t3_hex1_abs_tot;
                repRow["Hex2"] = t3_hex2_abs_tot;
                repRow["Hex3"] = t3_hex3_abs_tot;
                repRow["Hex4"] = t3_hex4_abs_tot;
                repRow["Hex5"] = t3_hex5_abs_tot;
                repRow["Hex6"] = t3_hex6_abs_tot;
                repRow["Summer"] = t3_smr_abs_tot;
                repRow["Total"] = t3_sem1_abs_tot + t3_sem2_abs_tot +
                    t3_qtr1_abs_tot + t3_qtr2_abs_tot + t3_qtr3_abs_tot + t3_qtr4_abs_tot +
                    t3_tri1_abs_tot + t3_tri2_abs_tot + t3_tri3_abs_tot +
                    t3_hex1_abs_tot + t3_hex2_abs_tot + t3_hex3_abs_tot + t3_hex4_abs_tot + t3_hex5_abs_tot + t3_hex6_abs_tot +
                    t3_smr_abs_tot;
                repGrid.Rows.Add(repRow);
            }

            // With the tardy switch on, the Tardy row holds total tardies; otherwise the same row
            // name holds only unexcused tardies. Each student therefore ends with three attendance
            // rows when absences are split, or two when they are combined.
            if (bShowTardyTotal)
            {
                repRow = repGrid.NewRow();
                repRow["StuRefNum"] = rStuRefNum;
                repRow["RowName"] = "Tardy";
                repRow["Sem1"] = t3_sem1_tar_tot;
                repRow["Sem2"] = t3_sem2_tar_tot;
                repRow["Qtr1"] = t3_qtr1_tar_tot;
                repRow["Qtr2"] = t3_qtr2_tar_tot;
                repRow["Qtr3"] = t3_qtr3_tar_tot;
                repRow["Qtr4"] = t3_qtr4_tar_tot;
                repRow["Tri1"] = t3_tri1_tar_tot;
                repRow["Tri2"] = t3_tri2_tar_tot;
                repRow["Tri3"] = t3_tri3_tar_tot;
                repRow["Hex1"] = t3_hex1_tar_tot;
                repRow["Hex2"] = t3_hex2_tar_tot;
                repRow["Hex3"] = t3_hex3_tar_tot;
                repRow["Hex4"] = t3_hex4_tar_tot;
                repRow["Hex5"] = t3_hex5_tar_tot;
                repRow["Hex6"] = t3_hex6_tar_tot;
                repRow["Summer"] = t3_smr_tar_tot;
                repRow["Total"] = t3_sem1_tar_tot + t3_sem2_tar_tot +
                    t3_qtr1_tar_tot + t3_qtr2_tar_tot + t3_qtr3_tar_tot + t3_qtr4_tar_tot +
                    t3_tri1_tar_tot + t3_tri2_tar_tot + t3_tri3_tar_tot +
                    t3_hex1_tar_tot + t3_hex2_tar_tot + t3_hex3_tar_tot + t3_hex4_tar_tot + t3_hex5_tar_tot + t3_hex6_tar_tot +
                    t3_smr_tar_tot;
                repGrid.Rows.Add(repRow);
            }
            else
            {
                repRow = repGrid.NewRow();
                repRow["StuRefNum"] = rStuRefNum;
                repRow["RowName"] = "Tardy";
                repRow["Sem1"] = t3_sem1_tar_un;
                repRow["Sem2"] = t3_sem2_tar_un;
                repRow["Qtr1"] = t3_qtr1_tar_un;
                repRow["Qtr2"] = t3_qtr2_tar_un;
                repRow["Qtr3"] = t3_qtr3_tar_un;
                repRow["Qtr4"] = t3_qtr4_tar_un;
                repRow["Tri1"] = t3_tri1_tar_un;
                repRow["Tri2"] = t3_tri2_tar_un;
                repRow["Tri3"] = t3_tri3_tar_un;
                repRow["Hex1"] = t3_hex1_tar_un;
                repRow["Hex2"] = t3_hex2_tar_un;
                repRow["Hex3"] = t3_hex3_tar_un;
                repRow["Hex4"] = t3_hex4_tar_un;
                repRow["Hex5"] = t3_hex5_tar_un;
                repRow["Hex6"] = t3_hex6_tar_un;
                repRow["Summer"] = t3_smr_tar_un;
                repRow["Total"] = t3_sem1_tar_un + t3_sem2_tar_un +
                    t3_qtr1_tar_un + t3_qtr2_tar_un + t3_qtr3_tar_un + t3_qtr4_tar_un +
                    t3_tri1_tar_un + t3_tri2_tar_un + t3_tri3_tar_un +
                    t3_hex1_tar_un + t3_hex2_tar_un + t3_hex3_tar_un + t3_hex4_tar_un + t3_hex5_tar_un + t3_hex6_tar_un +
                    t3_smr_tar_un;
                repGrid.Rows.Add(repRow);
            }

            // Now do the rank
            if (bShowRank)
            {
                // Filters the class-rank table to this student and reads its first row; the rank
                // goes into this iteration's info row only when IsRanked is true, otherwise
                // ClassRank stays blank.
                DataTable rankDT2 = new DataView(rankDT)
                {
                    RowFilter = "StuRefNum = " + rStuRefNum.ToString()
                }.ToTable();
                if (Convert.ToBoolean(rankDT2.Rows[0]["IsRanked"]))
                {
                    repStuInfo.Rows[sCount]["ClassRank"] = rankDT2.Rows[0]["ClassRank"].ToString();
                }
            }

            // Now do the honor list
            if (bShowHonor)
            {
                // Honor rolls are evaluated only for students flagged IsInHonorRoll; for the
                // others HonorRollName stays unset.
                if (rHonorRoll)
                {
                    // One-row table describing this student in the shape CalculateHonorRollGPA
                    // takes, with IsOnHonorRoll starting at 0.
                    DataTable stuHonorDT = new DataTable();
                    DataColumn stuHonorCol;
                    stuHonorCol = new DataColumn();
                    stuHonorCol.DataType = System.Type.GetType("System.Int64");
                    stuHonorCol.ColumnName = "StuRefNum";
                    stuHonorDT.Columns.Add(stuHonorCol);
                    stuHonorCol = new DataColumn();
                    stuHonorCol.DataType = System.Type.GetType("System.String");
                    stuHonorCol.ColumnName = "StudentName";
                    stuHonorDT.Columns.Add(stuHonorCol);
                    stuHonorCol = new DataColumn();
                    stuHonorCol.DataType = System.Type.GetType("System.Int32");
                    stuHonorCol.ColumnName = "Grade";
                    stuHonorDT.Columns.Add(stuHonorCol);
                    stuHonorCol = new DataColumn();
                    stuHonorCol.DataType = System.Type.GetType("System.Int32");
                    stuHonorCol.ColumnName = "IsOnHonorRoll";
                    stuHonorDT.Columns.Add(stuHonorCol);
                    DataRow stuHonorRow = stuHonorDT.NewRow();
                    stuHonorRow["StuRefNum"] = rStuRefNum;
                    stuHonorRow["StudentName"] = rStudentName;
                    stuHonorRow["Grade"] = rGrade;
                    stuHonorRow["IsOnHonorRoll"] = 0;

                    stuHonorDT.Rows.Add(stuHonorRow);

                    // Display names for up to five honor-roll levels: the building's four
                    // configured names each followed by Honor Roll, plus an empty fifth entry.
                    string[] honors = new string[5] {
                        Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_HonorName1 + " Honor Roll",
                        Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_HonorName2 + " Honor Roll",
                        Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_HonorName3 + " Honor Roll",
                        Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_HonorName4 + " Honor Roll",
                        ""
                    };

                    // The number of levels to test comes from the building specs; for the client
                    // and school years matched below, the last two names are replaced by fixed
                    // texts and the count becomes 5.
                    int honorRollsNum = Lic_Specs.GetABuildingSpecsByBldgNum(iStuBuild).lic_NumOfHonorRolls;
                    if (lic_clientNum == 1161 && yearOfSchool <= 2014)
                    {
                        honors[3] = "Exceeds Standard (E) Honor Roll";
                        honors[4] = "Meets Standard (M) Honor Roll";
                        honorRollsNum = 5;
                    }

                    string honorString = "";
                    // Tests each level from 0 upward and joins the names of all levels the student
                    // meets with and, so meeting levels 0 and 2 gives the first name, then and,
                    // then the third name. A level counts as met when CalculateHonorRollGPA
                    // returns any row. The five cases differ only in the level index passed, and a
                    // count above 5 adds nothing because no case matches.
                    for (var i = 0; i < honorRollsNum; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                // Each call passes lastTerm, the one-row student table, this
                                // student's grade rows, the grade-value lookup, the level index
                                // and the padded building number.
                                if (Grades.CalculateHonorRollGPA(lastTerm, stuHonorDT, dt2, gvaDT, 0, lic_clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorString == "")
                                    {
                                        honorString = honors[i];
                                    }
                                    else
                                    {
                                        honorString += " and " + honors[i];
                                    }
                                }
                                break;
                            case 1:
                                if (Grades.CalculateHonorRollGPA(lastTerm, stuHonorDT, dt2, gvaDT, 1, lic_clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorString == "")
                                    {
                                        honorString = honors[i];
                                    }
                                    else
                                    {
                                        honorString += " and " + honors[i];
                                    }
                                }
                                break;
                            case 2:
                                if (Grades.CalculateHonorRollGPA(lastTerm, stuHonorDT, dt2, gvaDT, 2, lic_clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorString == "")
                                    {
                                        honorString = honors[i];
                                    }
                                    else
                                    {
                                        honorString += " and " + honors[i];
                                    }
                                }
                                break;
                            case 3:
                                if (Grades.CalculateHonorRollGPA(lastTerm, stuHonorDT, dt2, gvaDT, 3, lic_clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorString == "")
                                    {
                                        honorString = honors[i];
                                    }
                                    else
                                    {
                                        honorString += " and " + honors[i];
                                    }
                                }
                                break;
                            case 4:
                                if (Grades.CalculateHonorRollGPA(lastTerm, stuHonorDT, dt2, gvaDT, 4, lic_clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorString == "")
                                    {
                                        honorString = honors[i];
                                    }
                                    else
                                    {
                                        honorString += " and " + honors[i];
                                    }
                                }
                                break;
                        } // end switch
                    }// end for
                    // Written by index, relying on this iteration's row being Rows[sCount]; the
                    // repeater later reads it through lbl_honor_roll_name.
                    repStuInfo.Rows[sCount]["HonorRollName"] = honorString;
                }
            } // END of Honor Roll
        } // END building student level data

        // Second pass over all grade rows: first-half rows of split courses, semester-type Sem1
        // rows and trimester-type Tri1 rows, take in their later-half rows so each course prints
        // on one line. AllowEdit lets the loop write through the view into gradeDT. The columns
        // written on view rows are neither filter nor sort keys, so the view keeps its membership
        // and order while the loop runs.
        DataView sortView = new DataView(gradeDT, "(CourseTermType=1 AND TermCode=2) OR (CourseTermType=17 AND TermCode=8)", "StuRefNum, CourseNum", DataViewRowState.CurrentRows);
        sortView.AllowEdit = true;
        string studentRefNum = "";
        int courseNum = 0;

        for (var i = 0; i < sortView.Count; i++)
        {
            int tempCourseTermType = Convert.ToInt32(sortView[i]["CourseTermType"]);
            int tempTermCode = Convert.ToInt32(sortView[i]["TermCode"]);

            //Semester Course
            if ((tempCourseTermType == 1) && (tempTermCode == 2))
            {
                // The first-half row's StuRefNum and CourseNum build the lookup filter for its
                // later half, for example StuRefNum=5012 AND CourseNum=310 AND TermCode=3.
                studentRefNum = sortView[i]["StuRefNum"].ToString();
                courseNum = Convert.ToInt32(sortView[i]["CourseNum"]);

                DataView sortView2 = new DataView(gradeDT, "StuRefNum=" + studentRefNum + " AND CourseNum=" + courseNum.ToString() + " AND TermCode=" + 3, "StuRefNum", DataViewRowState.CurrentRows);

                if (sortView2.Count > 0) //empty if course has only semester 1, but report is for sem 2
                {
                    // Teacher, exam and comment come from the Sem2 row and replace the Sem1
                    // values; the listed period columns are copied from the Sem2 row, and all
                    // other period columns keep the Sem1 row's values.
                    sortView[i]["Teacher"] = sortView2[0]["Teacher"];
                    sortView[i]["ExamGrade"] = sortView2[0]["ExamGrade"];
                    sortView[i]["ExamGradeName"] = sortView2[0]["ExamGradeName"];

                    MoveGradeData(sortView2[0], sortView[i], "Qtr3");
                    MoveGradeData(sortView2[0], sortView[i], "Qtr4");
                    MoveGradeData(sortView2[0], sortView[i], "Sem2");
                    MoveGradeData(sortView2[0], sortView[i], "Hex4");
                    MoveGradeData(sortView2[0], sortView[i], "Hex5");
                    MoveGradeData(sortView2[0], sortView[i], "Hex6");
                    MoveGradeData(sortView2[0], sortView[i], "Year");
                    sortView[i]["TheComment"] = sortView2[0]["TheComment"];
                    // Term code 999 is in none of the term lists of the four filters below, so the
                    // absorbed Sem2 row drops out of every returned grade table.
                    sortView2[0]["TermCode"] = 999;
                }
            }

            //Trimester Course
            if ((tempCourseTermType == 17) && (tempTermCode == 8))
            {
                studentRefNum = sortView[i]["StuRefNum"].ToString();
                courseNum = Convert.ToInt32(sortView[i]["CourseNum"]);

                DataView sortView2 = new DataView(gradeDT, "StuRefNum=" + studentRefNum + " AND CourseNum=" + courseNum.ToString() + " AND TermCode=" + 9, "StuRefNum", DataViewRowState.CurrentRows);

                // Tri2 is folded in first and Tri3 after it, so when both exist the teacher, exam,
                // comment and year grade that remain are the Tri3 ones.
                if (sortView2.Count > 0) //has Tri2
                {
                    sortView[i]["Teacher"] = sortView2[0]["Teacher"];
                    sortView[i]["ExamGrade"] = sortView2[0]["ExamGrade"];
                    sortView[i]["ExamGradeName"] = sortView2[0]["ExamGradeName"];                 

                    MoveGradeData(sortView2[0], sortView[i], "Tri2");
                    MoveGradeData(sortView2[0], sortView[i], "Hex3");
                    MoveGradeData(sortView2[0], sortView[i], "Hex4");
                    MoveGradeData(sortView2[0], sortView[i], "Year");
                    sortView[i]["TheComment"] = sortView2[0]["TheComment"];
                    sortView2[0]["TermCode"] = 999;
                }

                // The Tri3 lookup runs whether or not a Tri2 row was found, so a course with only
                // Tri1 and Tri3 rows still merges onto one line.
                DataView sortView3 = new DataView(gradeDT, "StuRefNum=" + studentRefNum + " AND CourseNum=" + courseNum.ToString() + " AND TermCode=" + 10, "StuRefNum", DataViewRowState.CurrentRows);

                if (sortView3.Count > 0) //has Tri3
                {
                    sortView[i]["Teacher"] = sortView3[0]["Teacher"];
                    sortView[i]["ExamGrade"] = sortView3[0]["ExamGrade"];
                    sortView[i]["ExamGradeName"] = sortView3[0]["ExamGradeName"];

                    MoveGradeData(sortView3[0], sortView[i], "Tri3");
                    MoveGradeData(sortView3[0], sortView[i], "Hex5");
                    MoveGradeData(sortView3[0], sortView[i], "Hex6");
                    MoveGradeData(sortView3[0], sortView[i], "Year");
                    sortView[i]["TheComment"] = sortView3[0]["TheComment"];
                    // Marked the same way as the other absorbed rows so it leaves the final grade
                    // tables.
                    sortView3[0]["TermCode"] = 999;
                }
            }
        } // for i

        // Splits the grade rows by term family into the tables the nested grids show, keeping only
        // report-card courses. grade1DT takes quarter, semester and term-1 rows whose scheme is
        // not a sub-term-3 scheme, and grade3DT the semester rows whose scheme is. grade2DT takes
        // trimester and hex codes 8 to 17, and grade4DT summer.
        var grade1DT = new DataView(gradeDT)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'"
        }.ToTable();
        var grade2DT = new DataView(gradeDT)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)"
        }.ToTable();
        var grade3DT = new DataView(gradeDT)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'"
        }.ToTable();
        var grade4DT = new DataView(gradeDT)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (35)"
        }.ToTable();

        // The relations below pick tables by index, so the add order is fixed: 0 student info, 1
        // grade1DT, 2 grade2DT, 3 grade3DT, 4 attendance, 5 summer grades.
        DataSet rs = new DataSet();
        // Student info is copied in StudentName order, which sets the order of the items in the
        // repeater.
        DataTable stuInfoDT = new DataView(repStuInfo)
        {
            Sort = sortField
        }.ToTable();
        rs.Tables.Add(stuInfoDT);
        rs.Tables.Add(grade1DT);
        rs.Tables.Add(grade2DT);
        rs.Tables.Add(grade3DT);
        rs.Tables.Add(repGrid);
        rs.Tables.Add(grade4DT);
        // Each relation links table 0's StuRefNum to one child table with constraints off, so
        // child rows need no matching parent and the parent column need not be unique, as when
        // studDT gave a student two rows. DataRelation needs both columns to have the same type.
        // The names StuRefNum1 to StuRefNum5 are the ones the repeater's CreateChildView calls
        // use.
        DataRelation relation = new DataRelation("StuRefNum1", rs.Tables[0].Columns["StuRefNum"], rs.Tables[1].Columns["StuRefNum"], false);
        DataRelation relation2 = new DataRelation("StuRefNum2", rs.Tables[0].Columns["StuRefNum"], rs.Tables[2].Columns["StuRefNum"], false);
        DataRelation relation3 = new DataRelation("StuRefNum3", rs.Tables[0].Columns["StuRefNum"], rs.Tables[3].Columns["StuRefNum"], false);
        DataRelation relation4 = new DataRelation("StuRefNum4", rs.Tables[0].Columns["StuRefNum"], rs.Tables[4].Columns["StuRefNum"], false);
        DataRelation relation5 = new DataRelation("StuRefNum5", rs.Tables[0].Columns["StuRefNum"], rs.Tables[5].Columns["StuRefNum"], false);
        rs.Relations.Add(relation);
        rs.Relations.Add(relation2);
        rs.Relations.Add(relation3);
        rs.Relations.Add(relation4);
        rs.Relations.Add(relation5);
        // The relations are added only after all six tables are in the set, since a relation can
        // only join tables of the same DataSet.
        return rs;
    }

    /// <summary>
    /// Copies one period's four grade cells from one row to another; pfx picks the period, so Qtr3
    /// copies Qtr3ExamGrade, Qtr3ExamGradeName, Qtr3Grade and Qtr3GradeName. The prefix must name a
    /// period of gradeDT, Year included, or the column lookup throws.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }

    /// <summary>
    /// Called for each repeater item as rpt_student binds the student-info table. It reloads the
    /// building's admin switches and grade-level messages. For data items it then fills the header
    /// labels, sets grid headers from the formatting table, binds the five child views of the
    /// item's row, shows only the attendance columns up to the report term, and toggles the GPA,
    /// rank, honor-roll and message labels.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        Repeater rpt_student_table = (Repeater)sender;
        // The building comes from the bound row's DbBuildingNumber, which LoadReportCard filled
        // from iStuBuild without leading zeros; the specs lookup below pads it again.
        string stuBuild = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);
        string reportCardMessagesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages", Convert.ToInt16(stuBuild));
        // ReportCardMessages is read by row position: rows 0 to 12 hold the messages for grade
        // levels 0 to 12 and row 13 one message for all grades, so the table needs at least
        // fourteen rows.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + reportCardMessagesTable + ";");
        string aiTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt16(stuBuild));
        DataRow adminDR = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + aiTable + " ;").Rows[0];

        // These three flags decide below whether the term, year and cumulative GPA labels show.
        bool isGradePoint1 = Convert.ToBoolean(adminDR["IsGPATermCheck"]);
        bool isGradePoint2 = Convert.ToBoolean(adminDR["IsGPAYearCheck"]);
        bool isGradePoint3 = Convert.ToBoolean(adminDR["IsGPACumulativeCheck"]);

        // The report term and the rank and honor switches are read again from the same admin table
        // as in LoadReportCard, so both methods agree on the term.
        int nTerm = Convert.ToInt16(adminDR["ParentReportCardTerm"]);
        bool bShowRank = Convert.ToBoolean(adminDR["IsReportCardRankCheck"]);
        bool bShowHonor = Convert.ToBoolean(adminDR["IsReportCardHonorRollCheck"]);

        // All fourteen print flags and messages are read before the item type is checked; each
        // row's flag decides whether its message is written.
        bool isPrint1 = Convert.ToBoolean(dt.Rows[0]["IsPrintMessage"]);
        bool isPrint2 = Convert.ToBoolean(dt.Rows[1]["IsPrintMessage"]);
        bool isPrint3 = Convert.ToBoolean(dt.Rows[2]["IsPrintMessage"]);
        bool isPrint4 = Convert.ToBoolean(dt.Rows[3]["IsPrintMessage"]);
        bool isPrint5 = Convert.ToBoolean(dt.Rows[4]["IsPrintMessage"]);
        bool isPrint6 = Convert.ToBoolean(dt.Rows[5]["IsPrintMessage"]);
        bool isPrint7 = Convert.ToBoolean(dt.Rows[6]["IsPrintMessage"]);
        bool isPrint8 = Convert.ToBoolean(dt.Rows[7]["IsPrintMessage"]);
        bool isPrint9 = Convert.ToBoolean(dt.Rows[8]["IsPrintMessage"]);
        bool isPrint10 = Convert.ToBoolean(dt.Rows[9]["IsPrintMessage"]);
        bool isPrint11 = Convert.ToBoolean(dt.Rows[10]["IsPrintMessage"]);
        bool isPrint12 = Convert.ToBoolean(dt.Rows[11]["IsPrintMessage"]);
        bool isPrint13 = Convert.ToBoolean(dt.Rows[12]["IsPrintMessage"]);
        bool isPrint14 = Convert.ToBoolean(dt.Rows[13]["IsPrintMessage"]);

        string message1 = dt.Rows[0]["TheMessage"].ToString();
        string message2 = dt.Rows[1]["TheMessage"].ToString();
        string message3 = dt.Rows[2]["TheMessage"].ToString();
        string message4 = dt.Rows[3]["TheMessage"].ToString();
        string message5 = dt.Rows[4]["TheMessage"].ToString();
        string message6 = dt.Rows[5]["TheMessage"].ToString();
        string message7 = dt.Rows[6]["TheMessage"].ToString();
        string message8 = dt.Rows[7]["TheMessage"].ToString();
        string message9 = dt.Rows[8]["TheMessage"].ToString();
        string message10 = dt.Rows[9]["TheMessage"].ToString();
        string message11 = dt.Rows[10]["TheMessage"].ToString();
        string message12 = dt.Rows[11]["TheMessage"].ToString();
        string message13 = dt.Rows[12]["TheMessage"].ToString();
        string message14 = dt.Rows[13]["TheMessage"].ToString();

        //hide the gpas  

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            

            // The grade level is parsed from the label the markup bound for this item, so that
            // label must hold a plain integer.
            int grade_level = Convert.ToInt32(((Label)e.Item.FindControl("lbl_student_grade")).Text);

            ((Label)e.Item.FindControl("lbl_school_name")).Text = Lic_Specs.GetABuildingSpecsByBldgNum(stuBuild.PadLeft(3, '0')).lic_Name;
            ((Label)e.Item.FindControl("lbl_school_year")).Text = Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")).ToString() + "-" + (Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")) + 1).ToString();
            ((Label)e.Item.FindControl("lbl_todays_date")).Text = System.DateTime.Today.ToString("MMMM") + " " + System.DateTime.Today.ToString("dd") + ", " + System.DateTime.Today.Year.ToString();

            // Header texts ordered by LineNumber, one row per grid: row 0 labels
            // gv_course_scheme1, row 1 gv_course_scheme2 and row 2 gv_course_scheme3, starting at
            // column 2 of each.
            string headerSeriesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries", Convert.ToInt16(stuBuild));
            DataTable dt4 = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber " +
                                                                ", HeaderSeries01 " +
                                                                ", HeaderSeries02 " +
                                                                ", HeaderSeries03 " +
                                                                ", HeaderSeries04 " +
                                                                ", HeaderSeries05 " +
                                                                ", HeaderSeries06 " +
                                                                ", HeaderSeries07 " +
                                                                ", HeaderSeries08 " +
                                                                ", HeaderSeries09 " +
                                                                ", HeaderSeries10 " +
                                                                ", HeaderSeries11 " +
                                                                ", HeaderSeries12 " +
                                                                ", HeaderSeries13 " +
                                                                ", HeaderSeries14 " +
                                                                " FROM " + headerSeriesTable + " ORDER BY LineNumber;");

            // Grids are found by ID inside this item's template; gv_course_scheme5 is the summer
            // grade grid.
            GridView gv_course_scheme1 = (GridView)e.Item.FindControl("gv_course_scheme1");
            GridView gv_course_scheme2 = (GridView)e.Item.FindControl("gv_course_scheme2");
            GridView gv_course_scheme3 = (GridView)e.Item.FindControl("gv_course_scheme3");
            // new Summer Grade Label
            GridView gv_course_scheme5 = (GridView)e.Item.FindControl("gv_course_scheme5");

            // Once any header row exists, rows 0 to 2 are all read, so the table needs either no
            // rows or at least three.
            if (dt4.Rows.Count > 0)
            {
                // Columns 0 and 1 keep their markup headers; grid 1 takes HeaderSeries01 to
                // HeaderSeries10 of row 0 into columns 2 to 11.
                gv_course_scheme1.Columns[2].HeaderText = dt4.Rows[0]["HeaderSeries01"].ToString();
                gv_course_scheme1.Columns[3].HeaderText = dt4.Rows[0]["HeaderSeries02"].ToString();
                gv_course_scheme1.Columns[4].HeaderText = dt4.Rows[0]["HeaderSeries03"].ToString();
                gv_course_scheme1.Columns[5].HeaderText = dt4.Rows[0]["HeaderSeries04"].ToString();
                gv_course_scheme1.Columns[6].HeaderText = dt4.Rows[0]["HeaderSeries05"].ToString();
                gv_course_scheme1.Columns[7].HeaderText = dt4.Rows[0]["HeaderSeries06"].ToString();
                gv_course_scheme1.Columns[8].HeaderText = dt4.Rows[0]["HeaderSeries07"].ToString();
                gv_course_scheme1.Columns[9].HeaderText = dt4.Rows[0]["HeaderSeries08"].ToString();

                gv_course_scheme1.Columns[10].HeaderText = dt4.Rows[0]["HeaderSeries09"].ToString();
                gv_course_scheme1.Columns[11].HeaderText = dt4.Rows[0]["HeaderSeries10"].ToString();

                // Grid 2 takes thirteen headers, HeaderSeries01 to HeaderSeries13 of row 1, into
                // columns 2 to 14.
                gv_course_scheme2.Columns[2].HeaderText = dt4.Rows[1]["HeaderSeries01"].ToString();
                gv_course_scheme2.Columns[3].HeaderText = dt4.Rows[1]["HeaderSeries02"].ToString();
                gv_course_scheme2.Columns[4].HeaderText = dt4.Rows[1]["HeaderSeries03"].ToString();
                gv_course_scheme2.Columns[5].HeaderText = dt4.Rows[1]["HeaderSeries04"].ToString();
                gv_course_scheme2.Columns[6].HeaderText = dt4.Rows[1]["HeaderSeries05"].ToString();
                gv_course_scheme2.Columns[7].HeaderText = dt4.Rows[1]["HeaderSeries06"].ToString();
                gv_course_scheme2.Columns[8].HeaderText = dt4.Rows[1]["HeaderSeries07"].ToString();
                gv_course_scheme2.Columns[9].HeaderText = dt4.Rows[1]["HeaderSeries08"].ToString();

                gv_course_scheme2.Columns[10].HeaderText = dt4.Rows[1]["HeaderSeries09"].ToString();
                gv_course_scheme2.Columns[11].HeaderText = dt4.Rows[1]["HeaderSeries10"].ToString();

                gv_course_scheme2.Columns[12].HeaderText = dt4.Rows[1]["HeaderSeries11"].ToString();
                gv_course_scheme2.Columns[13].HeaderText = dt4.Rows[1]["HeaderSeries12"].ToString();
                gv_course_scheme2.Columns[14].HeaderText = dt4.Rows[1]["HeaderSeries13"].ToString();

                // Grid 3 takes twelve headers, HeaderSeries01 to HeaderSeries12 of row 2, into
                // columns 2 to 13.
                gv_course_scheme3.Columns[2].HeaderText = dt4.Rows[2]["HeaderSeries01"].ToString();
                gv_course_scheme3.Columns[3].HeaderText = dt4.Rows[2]["HeaderSeries02"].ToString();
                gv_course_scheme3.Columns[4].HeaderText = dt4.Rows[2]["HeaderSeries03"].ToString();
                gv_course_scheme3.Columns[5].HeaderText = dt4.Rows[2]["HeaderSeries04"].ToString();
                gv_course_scheme3.Columns[6].HeaderText = dt4.Rows[2]["HeaderSeries05"].ToString();
                gv_course_scheme3.Columns[7].HeaderText = dt4.Rows[2]["HeaderSeries06"].ToString();
                gv_course_scheme3.Columns[8].HeaderText = dt4.Rows[2]["HeaderSeries07"].ToString();
                gv_course_scheme3.Columns[9].HeaderText = dt4.Rows[2]["HeaderSeries08"].ToString();

                gv_course_scheme3.Columns[10].HeaderText = dt4.Rows[2]["HeaderSeries09"].ToString();
                gv_course_scheme3.Columns[11].HeaderText = dt4.Rows[2]["HeaderSeries10"].ToString();

                gv_course_scheme3.Columns[12].HeaderText = dt4.Rows[2]["HeaderSeries11"].ToString();
                gv_course_scheme3.Columns[13].HeaderText = dt4.Rows[2]["HeaderSeries12"].ToString();

                // The summer header is the first non-empty value among row 0's HeaderSeries11, row
                // 1's HeaderSeries14 and row 2's HeaderSeries13; if all three are empty the header
                // becomes an empty string. Rows past 2 match no case and change nothing.
                string summerLabel = "";
                for (var i = 0; i < dt4.Rows.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            summerLabel = dt4.Rows[i]["HeaderSeries11"].ToString();
                            break;

                        case 1:
                            summerLabel = dt4.Rows[i]["HeaderSeries14"].ToString();
                            break;

                        case 2:
                            summerLabel = dt4.Rows[i]["HeaderSeries13"].ToString();
                            break;                        
                    }
                    if (!string.IsNullOrEmpty(summerLabel))
                    {
                        break;
                    }
                }
                // Column 17 of the summer grid takes the chosen label.
                gv_course_scheme5.Columns[17].HeaderText = summerLabel;

            }

            // Each grid binds to this row's child rows through the relation of the same number: 1
            // yearly-term grades, 2 trimester and hex grades, 3 sub-term-3 semester grades and 5
            // summer grades.
            gv_course_scheme1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            gv_course_scheme1.DataBind();
            gv_course_scheme2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            gv_course_scheme2.DataBind();
            gv_course_scheme3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            gv_course_scheme3.DataBind();
            gv_course_scheme5.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum5");
            gv_course_scheme5.DataBind();            

            // Attendance rows for this student are bound before their column visibility is set
            // below.
            GridView gv_attendance = (GridView)e.Item.FindControl("gv_attendance");
            gv_attendance.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");
            gv_attendance.DataBind();

            //integer 2-16 builds
            int reportTerm = Convert.ToInt32(nTerm);
            String reportTermStr = "";

            // The attendance grid follows repGrid without StuRefNum: per the column comments, 3 to
            // 6 are quarters, 7 to 9 trimesters, 10 to 15 hex terms, 16 summer and 17 the total,
            // with 1 and 2 shown for semester reports; column 0 is always shown. Each case hides
            // the other families and shows the reported family up to the report term, so a Q3
            // report shows columns 0, 3, 4, 5 and 17. Term codes with no case leave visibility as
            // in the markup and reportTermStr empty.
            switch (reportTerm)
            {
                case 4:
                case 5:
                case 6:
                case 7:
                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    gv_attendance.Columns[3].Visible = false; //Q1
                    gv_attendance.Columns[4].Visible = false; //Q2
                    gv_attendance.Columns[5].Visible = false; //Q3
                    gv_attendance.Columns[6].Visible = false; //Q4                   

                    // Visibility is cumulative: each later quarter also shows the earlier ones, so
                    // Q2 shows columns 3 and 4.
                    if (reportTerm == 4) //Q1
                    {
                        reportTermStr = "Q1";
                        gv_attendance.Columns[3].Visible = true; 
                    }

                    if (reportTerm == 5) //Q2
                    {
                        reportTermStr = "Q2";
                        gv_attendance.Columns[3].Visible = true; 
                        gv_attendance.Columns[4].Visible = true; 
                    }

                    if (reportTerm == 6) //Q3
                    {
                        reportTermStr = "Q3";
                        gv_attendance.Columns[3].Visible = true;
                        gv_attendance.Columns[4].Visible = true;
                        gv_attendance.Columns[5].Visible = true;
                    }

                    if (reportTerm == 7) //Q4
                    {
                        reportTermStr = "Q4";
                        gv_attendance.Columns[3].Visible = true;
                        gv_attendance.Columns[4].Visible = true;
                        gv_attendance.Columns[5].Visible = true;
                        gv_attendance.Columns[6].Visible = true;
                    }
                    
                    gv_attendance.Columns[7].Visible = false; //Tri1
                    gv_attendance.Columns[8].Visible = false; //Tri2
                    gv_attendance.Columns[9].Visible = false; //Tri3

                    gv_attendance.Columns[10].Visible = false; //H1
                    gv_attendance.Columns[11].Visible = false; //H2
                    gv_attendance.Columns[12].Visible = false; //H3
                    gv_attendance.Columns[13].Visible = false; //H4
                    gv_attendance.Columns[14].Visible = false; //H5
                    gv_attendance.Columns[15].Visible = false; //H6

                    gv_attendance.Columns[16].Visible = false; // Summer

                    gv_attendance.Columns[17].Visible = true; // TOTAL
                    break;

                case 2:
                case 3:
                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    
                    // Semester columns 1 and 2 follow the same cumulative rule, so S2 shows both.
                    if (reportTerm == 2) //S1
                    {
                        reportTermStr = "S1";
                        gv_attendance.Columns[1].Visible = true;
                    }
                    
                    if (reportTerm == 3) //S2
                    {
                        reportTermStr = "S2";
                        gv_attendance.Columns[1].Visible = true;
                        gv_attendance.Columns[2].Visible = true;
                    }
                    
                    gv_attendance.Columns[3].Visible = false; //Q1
                    gv_attendance.Columns[4].Visible = false; //Q2
                    gv_attendance.Columns[5].Visible = false; //Q3
                    gv_attendance.Columns[6].Visible = false; //Q4

                    gv_attendance.Columns[7].Visible = false; //Tri1
                    gv_attendance.Columns[8].Visible = false; //Tri2
                    gv_attendance.Columns[9].Visible = false; //Tri3

                    gv_attendance.Columns[10].Visible = false; //H1
                    gv_attendance.Columns[11].Visible = false; //H2
                    gv_attendance.Columns[12].Visible = false; //H3
                    gv_attendance.Columns[13].Visible = false; //H4
                    gv_attendance.Columns[14].Visible = false; //H5
                    gv_attendance.Columns[15].Visible = false; //H6

                    gv_attendance.Columns[16].Visible = false; // Summer

                    gv_attendance.Columns[17].Visible = true; // TOTAL
                    break;

                case 8:
                case 9:
                case 10:
                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    gv_attendance.Columns[3].Visible = false;
                    gv_attendance.Columns[4].Visible = false;
                    gv_attendance.Columns[5].Visible = false;
                    gv_attendance.Columns[6].Visible = false;
                    gv_attendance.Columns[7].Visible = false;
                    gv_attendance.Columns[8].Visible = false;
                    gv_attendance.Columns[9].Visible = false;

                    // Trimester columns 7 to 9 are cumulative up to the report term, so T2 shows 7
                    // and 8.
                    if (reportTerm == 8) //Tri 1
                    {
                        reportTermStr = "T1";
                        gv_attendance.Columns[7].Visible = true;
                    }

                    if (reportTerm == 9) //Tri 2
                    {
                        reportTermStr = "T2";
                        gv_attendance.Columns[7].Visible = true;
                        gv_attendance.Columns[8].Visible = true;
                    }

                    if (reportTerm == 10) //Tri 3
                    {
                        reportTermStr = "T3";
                        gv_attendance.Columns[7].Visible = true;
                        gv_attendance.Columns[8].Visible = true;
                        gv_attendance.Columns[9].Visible = true;
                    }

                    gv_attendance.Columns[10].Visible = false; //H1
                    gv_attendance.Columns[11].Visible = false; //H2
                    gv_attendance.Columns[12].Visible = false; //H3
                    gv_attendance.Columns[13].Visible = false; //H4
                    gv_attendance.Columns[14].Visible = false; //H5
                    gv_attendance.Columns[15].Visible = false; //H6

                    gv_attendance.Columns[16].Visible = false; // Summer

                    gv_attendance.Columns[17].Visible = true; // TOTAL
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    gv_attendance.Columns[3].Visible = false;
                    gv_attendance.Columns[4].Visible = false;
                    gv_attendance.Columns[5].Visible = false;
                    gv_attendance.Columns[6].Visible = false;
                    gv_attendance.Columns[7].Visible = false;
                    gv_attendance.Columns[8].Visible = false;
                    gv_attendance.Columns[9].Visible = false;
                    gv_attendance.Columns[10].Visible = false;
                    gv_attendance.Columns[11].Visible = false;
                    gv_attendance.Columns[12].Visible = false;
                    gv_attendance.Columns[13].Visible = false;
                    gv_attendance.Columns[14].Visible = false;
                    gv_attendance.Columns[15].Visible = false;

                    // Hex columns 10 to 15 are cumulative up to the report term; H4, for example,
                    // shows 10 to 13.
                    if (reportTerm == 11) //Hex 1
                    {
                        reportTermStr = "H1";
                        gv_attendance.Columns[10].Visible = true;
                    }

                    if (reportTerm == 12) //Hex 2
                    {
                        reportTermStr = "H2";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                    }

                    if (reportTerm == 13) //Hex 3
                    {
                        reportTermStr = "H3";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                    }

                    if (reportTerm == 14) //Hex 4
                    {
                        reportTermStr = "H4";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                    }

                    if (reportTerm == 15) //Hex 5
                    {
                        reportTermStr = "H5";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                        gv_attendance.Columns[14].Visible = true;
                    }

                    if (reportTerm == 16) //Hex 6
                    {
                        reportTermStr = "H6";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                        gv_attendance.Columns[14].Visible = true;
                        gv_attendance.Columns[15].Visible = true;
                    }

                    gv_attendance.Columns[16].Visible = false; // Summer

                    gv_attendance.Columns[17].Visible = true; // TOTAL
                    break;

                // Summer reports show only column 16 besides column 0 and the total; the inner
                // check always holds inside this case.
                case 35: //summer only
                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    gv_attendance.Columns[3].Visible = false;
                    gv_attendance.Columns[4].Visible = false;
                    gv_attendance.Columns[5].Visible = false;
                    gv_attendance.Columns[6].Visible = false;
                    gv_attendance.Columns[7].Visible = false;
                    gv_attendance.Columns[8].Visible = false;
                    gv_attendance.Columns[9].Visible = false;
                    gv_attendance.Columns[10].Visible = false;
                    gv_attendance.Columns[11].Visible = false;
                    gv_attendance.Columns[12].Visible = false;
                    gv_attendance.Columns[13].Visible = false;
                    gv_attendance.Columns[14].Visible = false;
                    gv_attendance.Columns[15].Visible = false;

                    if (reportTerm == 35)
                    {
                        reportTermStr = "Smr";
                        gv_attendance.Columns[16].Visible = true;
                    }                    

                    gv_attendance.Columns[17].Visible = true;

                    break;
            }

            Label lbl_term_gpa_label = (Label)e.Item.FindControl("lbl_term_gpa_label");
            Label lbl_term_gpa = (Label)e.Item.FindControl("lbl_term_gpa");

            // The term GPA label uses the first and last characters of reportTermStr, so Q2 stays
            // Q2 and Smr becomes Sr, giving labels such as Q2 GPA.
            if (isGradePoint1)
            {
                lbl_term_gpa_label.Visible = true;
                lbl_term_gpa.Visible = true;

                int tempLen = reportTermStr.Length;
                reportTermStr = reportTermStr.Substring(0, 1) + reportTermStr.Substring(tempLen - 1, 1);
                
                lbl_term_gpa_label.Text = reportTermStr + " GPA";
            }
            else
            {
                lbl_term_gpa_label.Visible = false;
                lbl_term_gpa.Visible = false;
            }

            Label lbl_cum_gpa_label = (Label)e.Item.FindControl("lbl_cum_gpa_label");
            Label lbl_cum_gpa = (Label)e.Item.FindControl("lbl_cum_gpa");
            // The cumulative, year and rank labels each follow their own switch,
            // IsGPACumulativeCheck, IsGPAYearCheck and the rank flag, independently of the term
            // GPA.
            if (isGradePoint3)
            {
                lbl_cum_gpa_label.Visible = true;
                lbl_cum_gpa.Visible = true;
            }
            else
            {
                lbl_cum_gpa_label.Visible = false;
                lbl_cum_gpa.Visible = false;
            }

            Label lbl_year_gpa_label = (Label)e.Item.FindControl("lbl_year_gpa_label");
            Label lbl_year_gpa = (Label)e.Item.FindControl("lbl_year_gpa");
            if (isGradePoint2)
            {
                lbl_year_gpa_label.Visible = true;
                lbl_year_gpa.Visible = true;
            }
            else
            {
                lbl_year_gpa_label.Visible = false;
                lbl_year_gpa.Visible = false;
            }

            Label lbl_rank_label = (Label)e.Item.FindControl("lbl_rank_label");
            Label lbl_rank = (Label)e.Item.FindControl("lbl_rank");
            if (bShowRank)
            {
                lbl_rank_label.Visible = true;
                lbl_rank.Visible = true;
            }
            else
            {
                lbl_rank_label.Visible = false;
                lbl_rank.Visible = false;
            }
            

            // Put out the honor-roll message
            string honorString = ((Label)e.Item.FindControl("lbl_honor_roll_name")).Text;
            // The congratulation line is written only when the building shows honor rolls, the
            // bound honor string is not blank, and the client setting allows the message for this
            // grade level.
            if (bShowHonor)
            {
                if ((honorString.Trim().Length > 0) && (Lic_Specs.IsPrintHonorRollMessageForThisGradeLevelClient(grade_level)))
                {
                    ((Label)e.Item.FindControl("lbl_honor_roll_message")).Text = "Congratulations! You have been named to the " + honorString + ".";
                }
            }

            // The all-grades message goes to its own label; the grade-specific message is then
            // picked by grade level, so grade 9 uses row 9, message10 and isPrint10, and levels
            // outside 0 to 12 get no grade message.
            Label lbl_comment = (Label)e.Item.FindControl("lbl_grade_message");
            if(isPrint14)
            {
                ((Label)e.Item.FindControl("lbl_grade_all_message")).Text = message14;
            }
            if ((grade_level == 0) && isPrint1)
                lbl_comment.Text = message1;
            if ((grade_level == 1) && isPrint2)
                lbl_comment.Text = message2;
            if ((grade_level == 2) && isPrint3)
                lbl_comment.Text = message3;
            if ((grade_level == 3) && isPrint4)
                lbl_comment.Text = message4;
            if ((grade_level == 4) && isPrint5)
                lbl_comment.Text = message5;
            if ((grade_level == 5) && isPrint6)
                lbl_comment.Text = message6;
            if ((grade_level == 6) && isPrint7)
                lbl_comment.Text = message7;
            if ((grade_level == 7) && isPrint8)
                lbl_comment.Text = message8;
            if ((grade_level == 8) && isPrint9)
                lbl_comment.Text = message9;
            if ((grade_level == 9) && isPrint10)
                lbl_comment.Text = message10;
            if ((grade_level == 10) && isPrint11)
                lbl_comment.Text = message11;
            if ((grade_level == 11) && isPrint12)
                lbl_comment.Text = message12;
            if ((grade_level == 12) && isPrint13)
                lbl_comment.Text = message13;

        }
    }

    //---------------------------------------------------------------------

    protected string GetStuRefNum()
    {
        // Returns the part of the selected value before the first hyphen: 5012 for 5012-3, and an
        // empty string when nothing is selected.
        return ddl_student_names.SelectedValue.ToString().Split(new[] { '-'})[0];
    }       

    protected string GetStuBuildingNum()
    {
        // Returns the part after the first hyphen padded to three digits, so 5012-3 gives 003.
        return ddl_student_names.SelectedValue.ToString().Split(new[] { '-' })[1].PadLeft(3, '0');
    }

    protected string StudentName() 
    {
        // Returns the visible text of the selected item, the FullName field bound in LoadStudents.
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Only Spanish is handled: the print button and the no-access label get Spanish text, and any
    /// other non-English code leaves the English text in place.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {
            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }   
     
}
