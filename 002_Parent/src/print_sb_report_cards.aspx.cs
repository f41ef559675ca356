/*
 * Builds a standards-and-benchmarks report card PDF for one student picked by a signed-in parent
 * and sends it back as a file download. Page_Load fills the student and term pickers and checks
 * the building's access flag. The print click then loads shared data into page fields: term end
 * days, the student's course grades, per-term attendance, standard and benchmark definitions,
 * contacts and form templates. CreatePDF walks each form attached to the student. It parses the
 * form's XML into per-form item lists, computes attendance into _dtAttendance, and draws the items
 * with iTextSharp. GetDisplayText and its helpers read those shared fields, so they only give
 * results after btn_print_Click has filled them.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Web;
using System.Xml;
using System.Text;

using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

using PrireTia;
using ElsaVo;
using RalraTo;
using LantaVo;
using DorneNia;
using VelleLor;
using ZENRETIXUploadEOYGrades;
using TelmeLio;
using MelveTor;
using System.Collections.Generic;

public partial class online_parent_print_sb_report_cards : System.Web.UI.Page
{
    /// <summary>
    /// One row per course section of the selected student in the chosen terms, filled in
    /// btn_print_Click. The query returns some columns as SPACE(n) or 0 placeholders, and the click
    /// handler overwrites them with grade names, comment text and term exam grades.
    /// GetClassNameDisplayText and GetClassGradeDisplayText later set filters and sorts on its
    /// DefaultView to answer course nodes.
    /// </summary>
    private DataTable dt_course_info;

    /// <summary>
    /// School-day numbers on which each term ends, set from the EndingDays rows through
    /// GetValidatedEndDay. A value of 0 means no accepted end day. Consecutive values bound the
    /// attendance ranges: with quarter ends 45 and 90, quarter 2 is counted over days 46 to 90.
    /// </summary>
    private int end_day_sem_1;
    private int end_day_sem_2;
    /// <summary>
    /// The fields whose names end in _dummy are never assigned in this class, so they stay 0. They
    /// only fill the unused slots of the six-slot endDayNumbers array for families with fewer than
    /// six terms.
    /// </summary>
    private int end_day_sem_3_dummy;
    private int end_day_sem_4_dummy;
    private int end_day_sem_5_dummy;
    private int end_day_sem_6_dummy;
    private int end_day_qtr_1;
    private int end_day_qtr_2;
    private int end_day_qtr_3;
    private int end_day_qtr_4;
    private int end_day_qtr_5_dummy;
    private int end_day_qtr_6_dummy;
    private int end_day_tri_1;
    private int end_day_tri_2;
    private int end_day_tri_3;
    private int end_day_tri_4_dummy;
    private int end_day_tri_5_dummy;
    private int end_day_tri_6_dummy;
    private int end_day_hex_1;
    private int end_day_hex_2;
    private int end_day_hex_3;
    private int end_day_hex_4;
    private int end_day_hex_5;
    private int end_day_hex_6;
    private int end_day_summer;
    private int end_day_summer_dummy;

    // Lines, Rectangles, and Text fonts from the Form Designer Program
    private ArrayList arrLines = new ArrayList();
    /// <summary>
    /// Per-form layout lists. CreatePDF replaces all seven with empty lists before parsing each
    /// template, so items from one form are never drawn on the next. arrStuInfo also decides which
    /// term families GetStudentAttendance computes, because it scans those nodes for attendance
    /// choices.
    /// </summary>
    private ArrayList arrRectangles = new ArrayList();
    private ArrayList arrMailingLabel = new ArrayList();
    private ArrayList arrText = new ArrayList();
    private ArrayList arrStuInfo = new ArrayList();
    private ArrayList arrContacts = new ArrayList();
    private ArrayList arrContactTypes = new ArrayList();

    /// <summary>
    /// Student rows from GetMasterStudentTable. The query joins the student to contact links, so
    /// one student can yield several rows, and the print loop runs once per row. GetDisplayString
    /// and LoadImage take values from the last row that matches the student.
    /// </summary>
    private DataTable _dtStudents = new DataTable();
    private DataSet _dsContacts = new DataSet();
    /// <summary>
    /// Attendance summary table. Each GetStudentAttendance call appends seven rows keyed by
    /// StuRefNum and RowName, with one column per term plus Total. GetAttendanceField reads a value
    /// back by row label and column name.
    /// </summary>
    private DataTable _dtAttendance = new DataTable();
    /// <summary>
    /// Result tables (_dtStandards, _dtBenchmarks) are reloaded for each form in CreatePDF. The
    /// description tables (_dtStandardsDesc, _dtBenchmarksDesc) are loaded once per click in
    /// btn_print_Click. GetStdBenValue filters both kinds through their DefaultView.
    /// </summary>
    private DataTable _dtStandards = new DataTable();
    private DataTable _dtBenchmarks = new DataTable();
    private DataTable _dtStandardsDesc = new DataTable();
    private DataTable _dtBenchmarksDesc = new DataTable();
    /// <summary>
    /// _dsCustomStuData, _dsSiblings and _dsIowaEnrollmentHistory start with no tables. Their
    /// readers fill them on first use, so each query runs at most once per page instance and later
    /// lookups scan the cached rows.
    /// </summary>
    private DataSet _dsCustomStuData = new DataSet();
    private DataSet _dsSiblings = new DataSet();
    private DataSet _dsAttendence = new DataSet();
    private DataSet _dsIowaEnrollmentHistory = new DataSet();
    /// <summary>
    /// Template name and XML content for every form that is attached to at least one student in
    /// this building's student_sb_forms table. CreatePDF finds each of the student's forms here by
    /// exact name.
    /// </summary>
    private DataTable dt_Forms_Templates = new DataTable();

    /// <summary>
    /// One flag per term family for GetValidatedEndDay. As page instance fields they start true on
    /// every request. Once an end day in a family falls below the previous one, the flag drops, and
    /// every later end day in that family comes back as 0.
    /// </summary>
    private bool continue_validating_sem = true;
    private bool continue_validating_qtr = true;
    private bool continue_validating_tri = true;
    private bool continue_validating_hex = true;
    private bool continue_validating_summer = true;

    /// <summary>
    /// These arrays are static, so every request in the application domain shares them.
    /// BuildConstTermNames refills all three with 37 term names at the start of each print. In this
    /// class only condTermNames is read, by GetTermCode, which turns a term name into its index.
    /// </summary>
    private static string[] termNames_dummy = new string[37];
    private static string[] condTermNames = new string[37];
    private static string[] yearCondTermNames_dummy = new string[37];

    /// <summary>
    /// Selected student's reference number, kept in ViewState so it survives postbacks. It is empty
    /// until Page_Load or the student drop-down sets it. It is placed directly into SQL text and
    /// DataView filters across the page.
    /// </summary>
    private string pStuRefNum
    {
        get
        {
            object o = this.ViewState["pStuRefNum"];
            if (o != null)
                return ((string)o);
            else
                return string.Empty;
        }
        set
        {
            this.ViewState["pStuRefNum"] = value;
        }
    }
    /// <summary>
    /// Building number of the selected student, padded to three digits by GetStuBuildingNum. It
    /// selects the year-and-building table names and the licence specs used across the print.
    /// </summary>
    private string pStuBuilding
    {
        get
        {
            object o = this.ViewState["pStuBuilding"];
            if (o != null)
                return ((string)o);
            else
                return string.Empty;
        }
        set
        {
            this.ViewState["pStuBuilding"] = value;
        }
    }

    /// <summary>
    /// Language code stored on first load. Any value other than "en" makes Page_Load and the
    /// student drop-down call TranslateLanguage, which only changes text for "es".
    /// </summary>
    public string parent_language
    {
        get
        {
            object o = this.ViewState["parent_language"];
            if (o != null)
                return ((string)o);
            else
                return string.Empty;
        }
        set
        {
            this.ViewState["parent_language"] = value;
        }
    }

    /// <summary>
    /// Family reference of the signed-in parent. The mailing label uses it to filter the contacts
    /// table. Its ViewState key is FamRefNum rather than the property name.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            object o = ViewState["FamRefNum"];
            if (o != null)
                return ((string)o);
            else
                return string.Empty;
        }
        set
        {
            this.ViewState["FamRefNum"] = value;
        }
    }

    /// <summary>
    /// The parent's students as bound to the drop-down. It is null until LoadStudents runs. Because
    /// it lives in ViewState, the DataTable is serialized into the page on every round trip.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            object o = ViewState["studentsOfParent"];
            if (o != null)
                return ((DataTable)o);
            else
                return null;
        }
        set
        {
            this.ViewState["studentsOfParent"] = value;
        }
    }

    /// <summary>
    /// ASP.NET only allows the master page to be set during PreInit, so mobile detection picks it
    /// here, before the control tree is built.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile() == true)
            this.Page.MasterPageFile = "~/Mobile.master";
        else
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The print button sits inside an update panel. Registering it as a full postback control
        // lets its click replace the whole response with a PDF attachment, which a partial
        // postback could not deliver.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_print);

        if (!Page.IsPostBack)
        {
            // LoadStudents must run before GetStuRefNum and GetStuBuildingNum, because both read
            // the drop-down's selected value, which only exists after binding.
            LoadStudents();

            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();
            pStuRefNum = GetStuRefNum();
            pStuBuilding = GetStuBuildingNum();

            // The access panel is shown by default. CheckAccess may switch it off, but CheckAccess
            // is skipped when no student is selected, leaving the defaults.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            if (pStuRefNum.Length > 0)
            {
                CheckAccess();
            }

            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();

            // The entries with values 1 and 17 are removed, so neither can be picked. These are
            // the same two course term types that btn_print_Click handles under the year-long exam
            // rules.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
            // Selecting the first remaining type and then calling ManageTerms makes the matching
            // term radio list the visible one.
            ddl_term_types.SelectedIndex = 0;
            ManageTerms();

            // Each term picker defaults to its first term. rbl_Summer is not set here.
            rbl_Semesters.SelectedValue = "1";
            rbl_Quarters.SelectedValue = "1";
            rbl_Trimesters.SelectedValue = "1";
            rbl_Weeks.SelectedValue = "1";

            // Set the language for the student.
            parent_language = LantaVo.Language.GetDefaultLanguage();
            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            // The controls bound above live in the update panel, so it is refreshed explicitly.
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Loads all shared data for the selected student, writes every attached form into one PDF in a
    /// temporary file, and streams that file as an attachment. The order matters. Term names,
    /// students, contacts, templates, grade values, term end days, course info and attendance
    /// tables must all be in place before CreatePDF runs, because CreatePDF and the display helpers
    /// read them from fields or parameters.
    /// </summary>
    public void btn_print_Click(object sender, EventArgs e)
    {
        bool atLeastOneReportCardsCreated = false;
        // Paper size from the page. CreatePDF only overrides a template's own size when this is
        // exactly "Legal" or "Letter"; any other value keeps the template's FormSize.
        string formSize = rbl_paper_size.SelectedValue;

        // Gather the terms only.
        Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);

        // GetMasterStudentTable is limited to pStuRefNum, so this holds only the selected
        // student's rows. FillContactsDataSet loads whole contact tables, which the mailing label
        // and GetSiblings filter later.
        _dtStudents = GetMasterStudentTable();
        _dsContacts = FillContactsDataSet();

        string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms", Convert.ToInt32(pStuBuilding));

        string reportTable = "Templates_StandardsBenchmarkForms";
        // Lists each template once (GROUP BY name) that is attached to any student in this
        // building's student_sb_forms table, together with its stored content bytes.
        string cmdStr = "SELECT sbf.Name , sbf.Content FROM " + reportTable + " sbf JOIN " + table + " ssbf ON ssbf.FormName = sbf.Name GROUP BY sbf.Name ORDER BY sbf.Name;";
        dt_Forms_Templates = DataAccess.RunSqlQuerywithDataTable(cmdStr);

        // runHypergrid1 names the year's Students table and serves as alias s in the course and
        // attendance queries. The remaining names resolve to year-specific or
        // year-and-building-specific tables.
        string runHypergrid1 = SqlTableDefinitions.GetAYearTablename("Students");
        string gradesTable2 = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string courseTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(pStuBuilding));
        string courseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", Convert.ToInt32(pStuBuilding));

        string gradeValuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", Convert.ToInt32(pStuBuilding));
        string gradeSchemesTable = "static_gradingschemes";
        string teacherListTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string gradingPeriodsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays", Convert.ToInt32(pStuBuilding));
        string attendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string commentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", Convert.ToInt32(pStuBuilding));
        string standardsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards", Convert.ToInt32(pStuBuilding));
        string benchmarksTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks", Convert.ToInt32(pStuBuilding));

        // Grade columns hold a LineNumber from this table. The loop below uses the table to turn
        // each number into the Name that prints on the card.
        cmdStr = "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradeValuesTable + ";";
        DataTable dtGradeValues = DataAccess.RunSqlQuerywithDataTable(cmdStr);

        // The term type chooses which radio list supplies the term number: 4 quarters, 2
        // semesters, 8 trimesters, 11 weeks, 35 summer, the same mapping ManageTerms uses. Any
        // other type leaves need_term_num at 0.
        int term_type_id = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int need_term_num = 0;

        switch (term_type_id)
        {
            case 4:
                need_term_num = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                break;
            case 2:
                need_term_num = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                break;
            case 8:
                need_term_num = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                break;
            case 11:
                need_term_num = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                break;
            case 35:
                need_term_num = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                break;
        }

        // Make a datatable to hold the attendance counts
        DataColumn dcol = new DataColumn();
        // Builds the _dtAttendance schema. StuRefNum and RowName identify a row, followed by one
        // double per term across every family (Sem1 through Summer) and a Total.
        // GetStudentAttendance fills these columns by name and GetAttendanceField reads them back
        // by the same names.
        dcol.DataType = System.Type.GetType("System.Int64");
        dcol.ColumnName = "StuRefNum";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.String");
        dcol.ColumnName = "RowName";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Sem1";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Sem2";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Qtr1";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Qtr2";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Qtr3";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Qtr4";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Tri1";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Tri2";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Tri3";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex1";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex2";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex3";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex4";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex5";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Hex6";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Summer";
        _dtAttendance.Columns.Add(dcol);

        dcol = new DataColumn();
        dcol.DataType = System.Type.GetType("System.Double");
        dcol.ColumnName = "Total";
        _dtAttendance.Columns.Add(dcol);

        // EndingDays holds one end day per LineNumber. A line is a boundary that several term
        // families share, so one row's Value can set sem, qtr, tri and hex end days at the same
        // time.
        cmdStr = "SELECT LineNumber, Value FROM " + gradingPeriodsTable + ";";
        DataTable dtEnvelopeTerms = DataAccess.RunSqlQuerywithDataTable(cmdStr);
        for (int envCounter = 0; envCounter < dtEnvelopeTerms.Rows.Count; envCounter++)
        {
            short lineNumber = Convert.ToInt16(dtEnvelopeTerms.Rows[envCounter]["LineNumber"]);
            short endDayNumber = Convert.ToInt16(dtEnvelopeTerms.Rows[envCounter]["Value"]);
            {
                // Line numbers map to term ends as follows: 1 hex 1; 2 qtr 1; 3 tri 1 and hex 2; 4
                // sem 1, qtr 2 and hex 3; 5 tri 2 and hex 4; 6 qtr 3; 7 hex 5; 8 sem 2, qtr 4, tri
                // 3 and hex 6; 9 summer. Each call passes the previous end of the same family as
                // the lower bound, so values must rise within a family, e.g. quarters 45, 90, 135,
                // 180. Summer passes its own current value, 0 at first, as the lower bound.
                if (lineNumber == 1)
                { end_day_hex_1 = GetValidatedEndDay(0, endDayNumber, ref continue_validating_hex); }
                else if (lineNumber == 2)
                { end_day_qtr_1 = GetValidatedEndDay(0, endDayNumber, ref continue_validating_qtr); }
                else if (lineNumber == 3)
                {
                    end_day_tri_1 = GetValidatedEndDay(0, endDayNumber, ref continue_validating_tri);
                    end_day_hex_2 = GetValidatedEndDay(end_day_hex_1, endDayNumber, ref continue_validating_hex);
                }
                else if (lineNumber == 4)
                {
                    end_day_sem_1 = GetValidatedEndDay(0, endDayNumber, ref continue_validating_sem);
                    end_day_qtr_2 = GetValidatedEndDay(end_day_qtr_1, endDayNumber, ref continue_validating_qtr);
                    end_day_hex_3 = GetValidatedEndDay(end_day_hex_2, endDayNumber, ref continue_validating_hex);
                }
                else if (lineNumber == 5)
                {
                    end_day_tri_2 = GetValidatedEndDay(end_day_tri_1, endDayNumber, ref continue_validating_tri);
                    end_day_hex_4 = GetValidatedEndDay(end_day_hex_3, endDayNumber, ref continue_validating_hex);
                }
                else if (lineNumber == 6)
                { end_day_qtr_3 = GetValidatedEndDay(end_day_qtr_2, endDayNumber, ref continue_validating_qtr); }
                else if (lineNumber == 7)
                {
                    end_day_hex_5 = GetValidatedEndDay(end_day_hex_4, endDayNumber, ref continue_validating_hex);
                }
                else if (lineNumber == 8)
                {
                    end_day_sem_2 = GetValidatedEndDay(end_day_sem_1, endDayNumber, ref continue_validating_sem);
                    end_day_qtr_4 = GetValidatedEndDay(end_day_qtr_3, endDayNumber, ref continue_validating_qtr);
                    end_day_tri_3 = GetValidatedEndDay(end_day_tri_2, endDayNumber, ref continue_validating_tri);
                    end_day_hex_6 = GetValidatedEndDay(end_day_hex_5, endDayNumber, ref continue_validating_hex);
                }
                else if (lineNumber == 9)
                { end_day_summer = GetValidatedEndDay(end_day_summer, endDayNumber, ref continue_validating_summer); }
            };
        }

        // Limits sections to the term codes that GetTermListNumsFromTermType returns for the
        // chosen term number. The result is spliced into the course query as an IN list.
        string termFilterText = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(need_term_num) + ")";
        cmdStr = "SELECT CommentNumber, Comment FROM " + commentsTable + ";";
        DataTable dt_comments = DataAccess.RunSqlQuerywithDataTable(cmdStr);

        // Returns one row per student section in the chosen terms, joined to its course and
        // grading scheme, with the teacher joined optionally. Sections with TermCode 0 or null, or
        // Period 255 or null, are left out. Columns aliased SPACE(n) or 0 are empty slots that the
        // loop below fills. The credit overrides read 0 when they are null.
        cmdStr = "SELECT s.StuRefnum, CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " +
                ", c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal" +
                ", c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam" +
                ", c.IsHonorRoll , c.GradingScale , cs.SectionID , cs.Period , cs.TermCode" +
                ", t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr" +
                ", gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , SPACE(2) AS ExamGradeName , 0 AS Qtr1ExamGrade , SPACE(2) AS Qtr1ExamGradeName" +
                ", sg.Qtr1Grade , SPACE(2) AS Qtr1GradeName , 0 AS Qtr2ExamGrade , SPACE(2) AS Qtr2ExamGradeName , sg.Qtr2Grade , SPACE(2) AS Qtr2GradeName" +
                ", 0 AS Qtr3ExamGrade , SPACE(2) AS Qtr3ExamGradeName , sg.Qtr3Grade , SPACE(2) AS Qtr3GradeName , 0 AS Qtr4ExamGrade , SPACE(2) AS Qtr4ExamGradeName" +
                ", sg.Qtr4Grade , SPACE(2) AS Qtr4GradeName , 0 AS Sem1ExamGrade , SPACE(2) AS Sem1ExamGradeName , sg.Sem1Grade , SPACE(2) AS Sem1GradeName" +
                ", 0 AS Sem2ExamGrade , SPACE(2) AS Sem2ExamGradeName , sg.Sem2Grade , SPACE(2) AS Sem2GradeName , 0 AS Tri1ExamGrade , SPACE(2) AS Tri1ExamGradeName" +
                ", sg.Tri1Grade , SPACE(2) AS Tri1GradeName , 0 AS Tri2ExamGrade , SPACE(2) AS Tri2ExamGradeName , sg.Tri2Grade , SPACE(2) AS Tri2GradeName" +
                ", 0 AS Tri3ExamGrade , SPACE(2) AS Tri3ExamGradeName , sg.Tri3Grade , SPACE(2) AS Tri3GradeName , 0 AS Hex1ExamGrade , SPACE(2) AS Hex1ExamGradeName" +
                ", sg.Hex1Grade , SPACE(2) AS Hex1GradeName , 0 AS Hex2ExamGrade , SPACE(2) AS Hex2ExamGradeName , sg.Hex2Grade , SPACE(2) AS Hex2GradeName" +
                ", 0 AS Hex3ExamGrade , SPACE(2) AS Hex3ExamGradeName , sg.Hex3Grade , SPACE(2) AS Hex3GradeName , 0 AS Hex4ExamGrade , SPACE(2) AS Hex4ExamGradeName" +
                ", sg.Hex4Grade , SPACE(2) AS Hex4GradeName , 0 AS Hex5ExamGrade , SPACE(2) AS Hex5ExamGradeName , sg.Hex5Grade , SPACE(2) AS Hex5GradeName" +
                ", 0 AS Hex6ExamGrade , SPACE(2) AS Hex6ExamGradeName , sg.Hex6Grade , SPACE(2) AS Hex6GradeName , 0 AS SummerExamGrade , SPACE(2) AS SummerExamGradeName" +
                ", sg.SummerGrade , SPACE(2) AS SummerGradeName , 0 AS YearExamGrade , SPACE(2) AS YearExamGradeName , sg.YearGrade , SPACE(2) AS YearGradeName" +
                ", sg.TermComment , SPACE(40) AS TheComment , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " +
                "FROM " + runHypergrid1 + " s JOIN " + gradesTable2 + " sg ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + courseSectionsTable + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + courseTable + " c ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + teacherListTable + " t ON t.TeacherNumber = cs.Teacher " +
                "JOIN " + gradeSchemesTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                "AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL " +
                "AND cs.Period<>255 AND cs.Period IS NOT NULL " +
                "AND s.StuRefNum = " + pStuRefNum + " " +
                termFilterText + " " +
                "ORDER BY s.StuRefNum;";
        dt_course_info = DataAccess.RunSqlQuerywithDataTable(cmdStr);

        // For each course row, the loop fills three things in order: grade names from the grade
        // values, comment text from the comment number, and the term exam columns chosen from the
        // row's single ExamGrade.
        for (int ciCounter = 0; ciCounter < dt_course_info.Rows.Count; ciCounter++)
        {
            int comment_number = Convert.ToInt32(dt_course_info.Rows[ciCounter]["TermComment"]);

            for (int gvCounter = 0; gvCounter < dtGradeValues.Rows.Count; gvCounter++)
            {
                int gradeValueLine = Convert.ToInt32(dtGradeValues.Rows[gvCounter]["LineNumber"]);
                string gradeValueName = dtGradeValues.Rows[gvCounter]["Name"].ToString();
                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["ExamGrade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["ExamGradeName"] = gradeValueName; };
                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["YearGrade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["YearGradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Qtr1Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Qtr1GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Qtr2Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Qtr2GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Qtr3Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Qtr3GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Qtr4Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Qtr4GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Sem1Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Sem1GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Sem2Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Sem2GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Tri1Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Tri1GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Tri2Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Tri2GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Tri3Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Tri3GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex1Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex1GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex2Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex2GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex3Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex3GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex4Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex4GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex5Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex5GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["Hex6Grade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["Hex6GradeName"] = gradeValueName; };

                if (Convert.ToInt32(dt_course_info.Rows[ciCounter]["SummerGrade"]) == gradeValueLine)
                { dt_course_info.Rows[ciCounter]["SummerGradeName"] = gradeValueName; };
            }

            // TheComment receives the text whose CommentNumber equals the row's TermComment. When
            // several match, the last one wins. With no match, the SPACE(40) blank stays.
            for (int c_counter = 0; c_counter < dt_comments.Rows.Count; c_counter++)
            {
                int comment_num = Convert.ToInt32(dt_comments.Rows[c_counter]["CommentNumber"]);
                string comment = dt_comments.Rows[c_counter]["Comment"].ToString();

                if (comment_number == comment_num)
                { dt_course_info.Rows[ciCounter]["TheComment"] = comment; };
            }

            // TermCode decides which term column receives the exam grade. CourseTermType decides
            // whether the year-long rules apply.
            int sem_code = Convert.ToInt32(dt_course_info.Rows[ciCounter]["TermCode"]);
            int course_term_type = Convert.ToInt32(dt_course_info.Rows[ciCounter]["CourseTermType"]);
            int exam_grade = Convert.ToInt32(dt_course_info.Rows[ciCounter]["ExamGrade"]);
            string exam_grade_name = dt_course_info.Rows[ciCounter]["ExamGradeName"].ToString();
            bool is_year_sem1_gr = Convert.ToBoolean(dt_course_info.Rows[ciCounter]["IsYearSem1Gr"]);

            switch (course_term_type)
            {
                // Course term types 1 and 17 follow the year-long rules. With IsYearSem1Gr set,
                // only a section with TermCode 3 or 10 copies its exam into the Year exam columns.
                // Otherwise semester, trimester and summer codes map as below, and quarter or hex
                // codes are not copied.
                case 1:
                case 17:
                    // Year Long Course
                    if (is_year_sem1_gr)
                    {
                        // Bring back Sem 1 grades
                        if (sem_code == 3 || sem_code == 10)
                        {
                            dt_course_info.Rows[ciCounter]["YearExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["YearExamGradeName"] = exam_grade_name;
                        }
                    }
                    else
                    {
                        // Slide Sem1 Grades back to the correct term
                        switch (sem_code)
                        {
                            // A TermCode of 1 is skipped in both branches, so its exam grade
                            // reaches no term column.
                            case 1:
                                // ignore the year exam
                                break;
                            case 2:
                                dt_course_info.Rows[ciCounter]["Sem1ExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["Sem1ExamGradeName"] = exam_grade_name;
                                break;
                            case 3:
                                dt_course_info.Rows[ciCounter]["Sem2ExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["Sem2ExamGradeName"] = exam_grade_name;
                                break;
                            case 8:
                                dt_course_info.Rows[ciCounter]["Tri1ExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["Tri1ExamGradeName"] = exam_grade_name;
                                break;
                            case 9:
                                dt_course_info.Rows[ciCounter]["Tri2ExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["Tri2ExamGradeName"] = exam_grade_name;
                                break;
                            case 10:
                                dt_course_info.Rows[ciCounter]["Tri3ExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["Tri3ExamGradeName"] = exam_grade_name;
                                break;
                            case 35:
                                dt_course_info.Rows[ciCounter]["SummerExamGrade"] = exam_grade;
                                dt_course_info.Rows[ciCounter]["SummerExamGradeName"] = exam_grade_name;
                                break;
                        }
                    };
                    break;
                // Semester Course
                default:
                    // Slide the grades back to the correct term
                    switch (sem_code)
                    {
                        // Non-year courses use the full mapping: codes 2 and 3 go to Sem1 and
                        // Sem2, 4 to 7 to Qtr1 to Qtr4, 8 to 10 to Tri1 to Tri3, 11 to 16 to Hex1
                        // to Hex6, and 35 to Summer. For example, the exam on a TermCode 6 section
                        // lands in Qtr3ExamGrade and Qtr3ExamGradeName.
                        case 1:
                            // ignore the year exam
                            break;
                        case 2:
                            dt_course_info.Rows[ciCounter]["Sem1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Sem1ExamGradeName"] = exam_grade_name;
                            break;
                        case 3:
                            dt_course_info.Rows[ciCounter]["Sem2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Sem2ExamGradeName"] = exam_grade_name;
                            break;
                        case 4:
                            dt_course_info.Rows[ciCounter]["Qtr1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Qtr1ExamGradeName"] = exam_grade_name;
                            break;
                        case 5:
                            dt_course_info.Rows[ciCounter]["Qtr2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Qtr2ExamGradeName"] = exam_grade_name;
                            break;
                        case 6:
                            dt_course_info.Rows[ciCounter]["Qtr3ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Qtr3ExamGradeName"] = exam_grade_name;
                            break;
                        case 7:
                            dt_course_info.Rows[ciCounter]["Qtr4ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Qtr4ExamGradeName"] = exam_grade_name;
                            break;
                        case 8:
                            dt_course_info.Rows[ciCounter]["Tri1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Tri1ExamGradeName"] = exam_grade_name;
                            break;
                        case 9:
                            dt_course_info.Rows[ciCounter]["Tri2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Tri2ExamGradeName"] = exam_grade_name;
                            break;
                        case 10:
                            dt_course_info.Rows[ciCounter]["Tri3ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Tri3ExamGradeName"] = exam_grade_name;
                            break;
                        case 11:
                            dt_course_info.Rows[ciCounter]["Hex1ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex1ExamGradeName"] = exam_grade_name;
                            break;
                        case 12:
                            dt_course_info.Rows[ciCounter]["Hex2ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex2ExamGradeName"] = exam_grade_name;
                            break;
                        case 13:
                            dt_course_info.Rows[ciCounter]["Hex3ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex3ExamGradeName"] = exam_grade_name;
                            break;
                        case 14:
                            dt_course_info.Rows[ciCounter]["Hex4ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex4ExamGradeName"] = exam_grade_name;
                            break;
                        case 15:
                            dt_course_info.Rows[ciCounter]["Hex5ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex5ExamGradeName"] = exam_grade_name;
                            break;
                        case 16:
                            dt_course_info.Rows[ciCounter]["Hex6ExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["Hex6ExamGradeName"] = exam_grade_name;
                            break;
                        case 35:
                            dt_course_info.Rows[ciCounter]["SummerExamGrade"] = exam_grade;
                            dt_course_info.Rows[ciCounter]["SummerExamGradeName"] = exam_grade_name;
                            break;
                    }
                    break;
            }
        }

        // Assign the Attendance Counts
        DataTable dt_attendance = Attendance.CalcAttendanceSpecialDays(
            "SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber , a.AmCode , a.PmCode " +
            "FROM " + runHypergrid1 + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
            "AND s.IncludeInAttendance = 1 " +
            "AND s.StuRefNum = " + pStuRefNum + ";", Convert.ToInt32(pStuBuilding));
        // Raw attendance for the student comes from CalcAttendanceSpecialDays and is limited to a
        // student flagged IncludeInAttendance. The per-term tables declared here are outputs of
        // ObtainAttendanceByTerm. They are later passed to CreatePDF and on to
        // GetStudentAttendance, one table per term slot.
        DataTable dt_attendance_sem1 = null;
        DataTable dt_attendance_sem2 = null;
        DataTable dt_attendance_sem3 = null;
        DataTable dt_attendance_sem4 = null;
        DataTable dt_attendance_sem5 = null;
        DataTable dt_attendance_sem6 = null;
        DataTable dt_attendance_qtr1 = null;
        DataTable dt_attendance_qtr2 = null;
        DataTable dt_attendance_qtr3 = null;
        DataTable dt_attendance_qtr4 = null;
        DataTable dt_attendance_qtr5 = null;
        DataTable dt_attendance_qtr6 = null;
        DataTable dt_attendance_tri1 = null;
        DataTable dt_attendance_tri2 = null;
        DataTable dt_attendance_tri3 = null;
        DataTable dt_attendance_tri4 = null;
        DataTable dt_attendance_tri5 = null;
        DataTable dt_attendance_tri6 = null;
        DataTable dt_attendance_hex1 = null;
        DataTable dt_attendance_hex2 = null;
        DataTable dt_attendance_hex3 = null;
        DataTable dt_attendance_hex4 = null;
        DataTable dt_attendance_hex5 = null;
        DataTable dt_attendance_hex6 = null;
        DataTable dt_attendance_summer = null;

        // endDayNumbers is reused for each family. Its slots take that family's end days in order
        // and are padded with the zero-valued _dummy fields. The array is then passed with the
        // family's first and last term codes: 2–3, 4–7, 8–10, 11–16 and 35–35.
        int[] endDayNumbers = new int[6];
        endDayNumbers[0] = end_day_sem_1;
        endDayNumbers[1] = end_day_sem_2;
        endDayNumbers[2] = end_day_sem_3_dummy;
        endDayNumbers[3] = end_day_sem_4_dummy;
        endDayNumbers[4] = end_day_sem_5_dummy;
        endDayNumbers[5] = end_day_sem_6_dummy;

        Attendance_thread_safe.ObtainAttendanceByTerm(2, 3, endDayNumbers, ref dt_attendance, ref dt_attendance_sem1, ref dt_attendance_sem2, ref dt_attendance_sem3, ref dt_attendance_sem4, ref dt_attendance_sem5, ref dt_attendance_sem6);

        endDayNumbers[0] = end_day_qtr_1;
        endDayNumbers[1] = end_day_qtr_2;
        endDayNumbers[2] = end_day_qtr_3;
        endDayNumbers[3] = end_day_qtr_4;
        endDayNumbers[4] = end_day_qtr_5_dummy;
        endDayNumbers[5] = end_day_qtr_6_dummy;

        Attendance_thread_safe.ObtainAttendanceByTerm(4, 7, endDayNumbers, ref dt_attendance, ref dt_attendance_qtr1, ref dt_attendance_qtr2, ref dt_attendance_qtr3, ref dt_attendance_qtr4, ref dt_attendance_qtr5, ref dt_attendance_qtr6);

        endDayNumbers[0] = end_day_tri_1;
        endDayNumbers[1] = end_day_tri_2;
        endDayNumbers[2] = end_day_tri_3;
        endDayNumbers[3] = end_day_tri_4_dummy;
        endDayNumbers[4] = end_day_tri_5_dummy;
        endDayNumbers[5] = end_day_tri_6_dummy;

        Attendance_thread_safe.ObtainAttendanceByTerm(8, 10, endDayNumbers, ref dt_attendance, ref dt_attendance_tri1, ref dt_attendance_tri2, ref dt_attendance_tri3, ref dt_attendance_tri4, ref dt_attendance_tri5, ref dt_attendance_tri6);

        endDayNumbers[0] = end_day_hex_1;
        endDayNumbers[1] = end_day_hex_2;
        endDayNumbers[2] = end_day_hex_3;
        endDayNumbers[3] = end_day_hex_4;
        endDayNumbers[4] = end_day_hex_5;
        endDayNumbers[5] = end_day_hex_6;

        Attendance_thread_safe.ObtainAttendanceByTerm(11, 16, endDayNumbers, ref dt_attendance, ref dt_attendance_hex1, ref dt_attendance_hex2, ref dt_attendance_hex3, ref dt_attendance_hex4, ref dt_attendance_hex5, ref dt_attendance_hex6);

        endDayNumbers[0] = end_day_summer;
        endDayNumbers[1] = end_day_summer_dummy;
        endDayNumbers[2] = end_day_summer_dummy;
        endDayNumbers[3] = end_day_summer_dummy;
        endDayNumbers[4] = end_day_summer_dummy;
        endDayNumbers[5] = end_day_summer_dummy;

        // Summer has a single range, so its five remaining output slots are bound to qtr5, qtr6
        // and tri4 to tri6. No later step passes those locals on.
        Attendance_thread_safe.ObtainAttendanceByTerm(35, 35, endDayNumbers, ref dt_attendance, ref dt_attendance_summer, ref dt_attendance_qtr5, ref dt_attendance_qtr6, ref dt_attendance_tri4, ref dt_attendance_tri5, ref dt_attendance_tri6);

        // Assign the benchmark and standard result strings
        DataTable dtResultStrings = new DataTable();
        // Definitions are loaded only when the building's licence includes standards and
        // benchmarks. Otherwise dtResultStrings stays an empty table, and CreatePDF skips loading
        // results under the same licence check.
        if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StdsAndBenchmarks)
        {
            string resultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs", Convert.ToInt32(pStuBuilding));
            // Result definitions, sorted by subject and then highest cutoff first. CreatePDF picks
            // the first cutoff at or below a calculated score.
            cmdStr = "SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + resultsTable + " ORDER BY SubjectAreaID, Cutoff DESC;";
            dtResultStrings = DataAccess.RunSqlQuerywithDataTable(cmdStr);

            cmdStr = "SELECT SubjectAreaID, ID, Name FROM " + standardsTable + ";";
            _dtStandardsDesc = DataAccess.RunSqlQuerywithDataTable(cmdStr);
            // Case sensitivity makes the RowFilter comparisons in GetStdBenValue exact, so an ID
            // of 'a1' does not match 'A1'.
            _dtStandardsDesc.CaseSensitive = true;

            cmdStr = "SELECT SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name FROM " + benchmarksTable + ";";
            _dtBenchmarksDesc = DataAccess.RunSqlQuerywithDataTable(cmdStr);
            _dtBenchmarksDesc.CaseSensitive = true;
        }

        // CreatePDF sets the page size per form before each NewPage, so no size is given here.
        Document document = new Document();
        Font font = GetCurrentFont("Arial", 8, false, false, false);
        LineSeparator line;

        line = new LineSeparator();
        line.Offset = -6.0f;

        // a temporary file
        string tempFileName = Path.GetTempFileName();
        // GetTempFileName has already created an empty file, and FileMode.Create reopens it for
        // writing. The writer streams the PDF into it, and document.Close below finishes the PDF
        // so the file can be sent and then deleted.
        FileStream file = new FileStream(tempFileName, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, file);

        // Create the school specific heading strings
        var buildingSpecs = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding);
        string adminAddress = buildingSpecs.lic_City + " " + buildingSpecs.lic_State + "  " + buildingSpecs.lic_Zip;
        string yearCurrent = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string[] ssToday = { System.DateTime.Now.Date.Month.ToString(), "/", System.DateTime.Now.Date.Day.ToString(), "/", System.DateTime.Now.Date.Year.ToString() };

        // With no student rows there is nothing to print. The else branch only raises a browser
        // alert, and the document is never opened.
        if (_dtStudents.Rows.Count > 0)
        {
            // Registering the site's fonts folder lets the FontFactory lookups in GetCurrentFont
            // resolve the font names used in templates.
            FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts" + "\\"));
            string fileName = "Standards_Benchmarks_Report_Card.pdf";
            // The document is opened once. Each form then becomes its own page through NewPage
            // inside CreatePDF.
            document.Open();

            foreach (DataRow drStudents in _dtStudents.Rows)
            {
                // Every pass builds the report for pStuRefNum. CreatePDF returns true when any of
                // the student's forms drew shapes, text or report nodes.
                string stu_ref_num = pStuRefNum;
                if (CreatePDF(stu_ref_num, dtResultStrings, ref document, writer, formSize, dt_attendance_sem1, dt_attendance_sem2, dt_attendance_qtr1, dt_attendance_qtr2, dt_attendance_qtr3, dt_attendance_qtr4, dt_attendance_tri1, dt_attendance_tri2, dt_attendance_tri3, dt_attendance_hex1, dt_attendance_hex2, dt_attendance_hex3, dt_attendance_hex4, dt_attendance_hex5, dt_attendance_hex6, dt_attendance_summer))
                {
                    atLeastOneReportCardsCreated = true;
                }
            }
            // When no form produced content, a message paragraph is written so the PDF still has a
            // page to deliver.
            if (!atLeastOneReportCardsCreated)
            {
                document.Add(new Paragraph("No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students."));
            }
            document.Close();
            FileInfo theFile = new FileInfo(tempFileName);

            // Clears any buffered page output, sends the file as a PDF attachment, flushes it,
            // deletes the temporary file, and ends the request so no page markup follows the PDF
            // bytes.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(theFile.FullName);
            HttpContext.Current.Response.Flush();
            theFile.Delete();
            HttpContext.Current.Response.End();
        }        
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students.'); </script>", false);
        }
    }

    /// <summary>
    /// Computes the student's attendance counts for the term families that the current form's
    /// attendance nodes use, and appends seven labelled rows to _dtAttendance. It must run after
    /// the form XML has filled arrStuInfo. Each term is counted by CalculateStudentAttendanceCounts
    /// over a day range. The first term runs from FirstSchoolDayNumber to its end day. Each later
    /// term runs from the previous end plus 1 to its own end, e.g. quarter 2 with ends 45 and 90
    /// covers days 46 to 90.
    /// </summary>
    protected void GetStudentAttendance(string StuRefNum, DataTable dt_attendance_sem1, DataTable dt_attendance_sem2, DataTable dt_attendance_qtr1, DataTable dt_attendance_qtr2, DataTable dt_attendance_qtr3, DataTable dt_attendance_qtr4, DataTable dt_attendance_tri1, DataTable dt_attendance_tri2, DataTable dt_attendance_tri3, DataTable dt_attendance_hex1, DataTable dt_attendance_hex2, DataTable dt_attendance_hex3, DataTable dt_attendance_hex4, DataTable dt_attendance_hex5, DataTable dt_attendance_hex6, DataTable dt_attendance_summer)
    {
        bool use_term_yr = false;
        bool use_term_sem = false;
        bool use_term_qtr = false;
        bool use_term_tri = false;
        bool use_term_hex = false;
        bool use_term_smr = false;
        int envelope_term_type = 0;
        // AttTerm codes are matched by their first letter (Y, S, Q, T, H), except Smr, which is
        // matched whole so it is not read as S. Each matching node sets its family flag, and
        // envelope_term_type ends with the family of the last node seen, unless the year block
        // below changes it.
        foreach (VelleLor.SnBReportNodes node in arrStuInfo)
        {
            if (node.Type == "<<Attendance>>")
            {
                switch (node.AttTerm == "Smr" ? node.AttTerm : node.AttTerm.Substring(0, 1))
                {
                    case "Y":
                        use_term_yr = true;
                        break;
                    case "S":
                        envelope_term_type = 2;
                        use_term_sem = true;
                        break;
                    case "Q":
                        envelope_term_type = 4;
                        use_term_qtr = true;
                        break;
                    case "T":
                        envelope_term_type = 8;
                        use_term_tri = true;
                        break;
                    case "H":
                        envelope_term_type = 11;
                        use_term_hex = true;
                        break;
                    case "Smr":
                        envelope_term_type = 35;
                        use_term_smr = true;
                        break;
                }
            }
        }

        // The first school day comes from the building-0 admin table, while ParentReportCardTerm
        // comes from the student's building. Both reads take Rows[0] directly, so each table needs
        // at least one row.
        string envelopeTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string cmdStr = "SELECT FirstSchoolDayNumber FROM " + envelopeTable + ";";
        DataTable dtDates = DataAccess.RunSqlQuerywithDataTable(cmdStr);
        int firstSchoolDayNumber = Convert.ToInt32(dtDates.Rows[0]["FirstSchoolDayNumber"]);

        envelopeTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt32(pStuBuilding));
        cmdStr = "SELECT ParentReportCardTerm FROM " + envelopeTable + ";";
        DataTable dtReportCards = DataAccess.RunSqlQuerywithDataTable(cmdStr);
        // ParentReportCardTerm uses the same numbering as section term codes (2–3 semesters, 4–7
        // quarters, 8–10 trimesters, 11–16 hex). It decides how many terms of a family are
        // counted.
        int parentReportCardTerm = Convert.ToInt32(dtReportCards.Rows[0]["ParentReportCardTerm"]);

        // Declare the attendance variables
        double abs_exc_qtr_1 = 0;
        // Every counter starts at 0. A term that is not computed below therefore shows 0 in its
        // column and adds nothing to Total.
        double abs_exc_qtr_2 = 0;
        double abs_exc_qtr_3 = 0;
        double abs_exc_qtr_4 = 0;

        double abs_exc_sem_1 = 0;
        double abs_exc_sem_2 = 0;

        double abs_exc_tri_1 = 0;
        double abs_exc_tri_2 = 0;
        double abs_exc_tri_3 = 0;

        double abs_exc_hex_1 = 0;
        double abs_exc_hex_2 = 0;
        double abs_exc_hex_3 = 0;
        double abs_exc_hex_4 = 0;
        double abs_exc_hex_5 = 0;
        double abs_exc_hex_6 = 0;

        double abs_exc_smr = 0;

        double abs_unexc_qtr_1 = 0;
        double abs_unexc_qtr_2 = 0;
        double abs_unexc_qtr_3 = 0;
        double abs_unexc_qtr_4 = 0;

        double abs_unexc_sem_1 = 0;
        double abs_unexc_sem_2 = 0;

        double abs_unexc_tri_1 = 0;
        double abs_unexc_tri_2 = 0;
        double abs_unexc_tri_3 = 0;

        double abs_unexc_hex_1 = 0;
        double abs_unexc_hex_2 = 0;
        double abs_unexc_hex_3 = 0;
        double abs_unexc_hex_4 = 0;
        double abs_unexc_hex_5 = 0;
        double abs_unexc_hex_6 = 0;

        double abs_unexc_smr = 0;

        double abs_total_qtr_1 = 0;
        double abs_total_qtr_2 = 0;
        double abs_total_qtr_3 = 0;
        double abs_total_qtr_4 = 0;

        double abs_total_sem_1 = 0;
        double abs_total_sem_2 = 0;

        double abs_total_tri_1 = 0;
        double abs_total_tri_2 = 0;
        double abs_total_tri_3 = 0;

        double abs_total_hex_1 = 0;
        double abs_total_hex_2 = 0;
        double abs_total_hex_3 = 0;
        double abs_total_hex_4 = 0;
        double abs_total_hex_5 = 0;
        double abs_total_hex_6 = 0;

        double abs_total_smr = 0;

        double tardy_exc_qtr_1 = 0;
        double tardy_exc_qtr_2 = 0;
        double tardy_exc_qtr_3 = 0;
        double tardy_exc_qtr_4 = 0;

        double tardy_exc_sem_1 = 0;
        double tardy_exc_sem_2 = 0;

        double tardy_exc_tri_1 = 0;
        double tardy_exc_tri_2 = 0;
        double tardy_exc_tri_3 = 0;

        double tardy_exc_hex_1 = 0;
        double tardy_exc_hex_2 = 0;
        double tardy_exc_hex_3 = 0;
        double tardy_exc_hex_4 = 0;
        double tardy_exc_hex_5 = 0;
        double tardy_exc_hex_6 = 0;

        double tardy_exc_smr = 0;

        double tardy_unexc_qtr_1 = 0;
        double tardy_unexc_qtr_2 = 0;
        double tardy_unexc_qtr_3 = 0;
        double tardy_unexc_qtr_4 = 0;

        double tardy_unexc_sem_1 = 0;
        double tardy_unexc_sem_2 = 0;

        double tardy_unexc_tri_1 = 0;
        double tardy_unexc_tri_2 = 0;
        double tardy_unexc_tri_3 = 0;

        double tardy_unexc_hex_1 = 0;
        double tardy_unexc_hex_2 = 0;
        double tardy_unexc_hex_3 = 0;
        double tardy_unexc_hex_4 = 0;
        double tardy_unexc_hex_5 = 0;
        double tardy_unexc_hex_6 = 0;

        double tardy_unexc_smr = 0;

        double tardy_total_qtr_1 = 0;
        double tardy_total_qtr_2 = 0;
        double tardy_total_qtr_3 = 0;
        double tardy_total_qtr_4 = 0;

        double tardy_total_sem_1 = 0;
        double tardy_total_sem_2 = 0;

        double tardy_total_tri_1 = 0;
        double tardy_total_tri_2 = 0;
        double tardy_total_tri_3 = 0;

        double tardy_total_hex_1 = 0;
        double tardy_total_hex_2 = 0;
        double tardy_total_hex_3 = 0;
        double tardy_total_hex_4 = 0;
        double tardy_total_hex_5 = 0;
        double tardy_total_hex_6 = 0;

        double tardy_total_smr = 0;

        double present_qtr_1 = 0;
        double present_qtr_2 = 0;
        double present_qtr_3 = 0;
        double present_qtr_4 = 0;

        double present_sem_1 = 0;
        double present_sem_2 = 0;

        double present_tri_1 = 0;
        double present_tri_2 = 0;
        double present_tri_3 = 0;

        double present_hex_1 = 0;
        double present_hex_2 = 0;
        double present_hex_3 = 0;
        double present_hex_4 = 0;
        double present_hex_5 = 0;
        double present_hex_6 = 0;

        double present_smr = 0;

        // dr to dr7 become this call's seven rows. They are built only after every counter has
        // been set.
        DataRow dr;
        DataRow dr2;
        DataRow dr3;
        DataRow dr4;
        DataRow dr5;
        DataRow dr6;
        DataRow dr7;

        DataTable dtTerm = new DataTable();
        // A Yr attendance node takes its family from ParentReportCardTerm instead of a letter. It
        // counts every term of that family up to and including that code. For example, 6 counts
        // quarters 1 to 3 and sets envelope_term_type to 4, so Total sums the quarter columns.
        if (use_term_yr)
        {
            if (parentReportCardTerm == 2)
            {
                envelope_term_type = 2;
                // Each CalculateStudentAttendanceCounts result is read from its first row, so it
                // has to return at least one row carrying all seven count columns.
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_sem1, firstSchoolDayNumber, end_day_sem_1);
                abs_exc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

            }
            // Code 3 counts both semesters, with the second semester starting the day after
            // end_day_sem_1.
            if (parentReportCardTerm == 3)
            {
                envelope_term_type = 2;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_sem1, firstSchoolDayNumber, end_day_sem_1);
                abs_exc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_sem_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                // Semester 2 starts the day after end_day_sem_1. If that end was rejected and left
                // at 0, the range starts on day 1.
                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_sem2, end_day_sem_1 + 1, end_day_sem_2);
                abs_exc_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_sem_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

            }
            // Codes 4 to 7 each count quarter 1 plus every later quarter up to the chosen one, and
            // all set envelope_term_type to 4.
            if (parentReportCardTerm == 4)
            {
                envelope_term_type = 4;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, firstSchoolDayNumber, end_day_qtr_1);
                abs_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 5)
            {
                envelope_term_type = 4;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, firstSchoolDayNumber, end_day_qtr_1);
                abs_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                abs_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 6)
            {
                envelope_term_type = 4;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, firstSchoolDayNumber, end_day_qtr_1);
                abs_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                abs_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                abs_exc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);
            }
            if (parentReportCardTerm == 7)
            {
                envelope_term_type = 4;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, firstSchoolDayNumber, end_day_qtr_1);
                abs_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_qtr_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                abs_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_qtr_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                abs_exc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_qtr_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

                DataTable dtTermFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                abs_exc_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyTotal"]);
                present_qtr_4 = Convert.ToDouble(dtTermFour.Rows[0]["PresentTotal"]);

            }
            // Codes 8 to 10 do the same for trimesters, so 9 counts trimesters 1 and 2.
            if (parentReportCardTerm == 8)
            {
                envelope_term_type = 8;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri1, firstSchoolDayNumber, end_day_tri_1);
                abs_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 9)
            {
                envelope_term_type = 8;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri1, firstSchoolDayNumber, end_day_tri_1);
                abs_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                abs_exc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 10)
            {
                envelope_term_type = 8;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri1, firstSchoolDayNumber, end_day_tri_1);
                abs_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_tri_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                abs_exc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_tri_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri3, end_day_tri_2 + 1, end_day_tri_3);
                abs_exc_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_tri_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

            }
            // Codes 11 to 16 do the same for the six hex terms; 16 counts all six.
            if (parentReportCardTerm == 11)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 12)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 13)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                abs_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 14)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                abs_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

                DataTable dtTermFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                abs_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyTotal"]);
                present_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["PresentTotal"]);
            }
            if (parentReportCardTerm == 15)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                abs_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

                DataTable dtTermFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                abs_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyTotal"]);
                present_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["PresentTotal"]);

                DataTable dtTermFive = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                abs_exc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyTotal"]);
                present_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm == 16)
            {
                envelope_term_type = 11;
                dtTerm = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
                abs_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["TardyTotal"]);
                present_hex_1 = Convert.ToDouble(dtTerm.Rows[0]["PresentTotal"]);

                DataTable dtTermTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermTwo.Rows[0]["PresentTotal"]);

                DataTable dtTermThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                abs_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["TardyTotal"]);
                present_hex_3 = Convert.ToDouble(dtTermThree.Rows[0]["PresentTotal"]);

                DataTable dtTermFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                abs_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["TardyTotal"]);
                present_hex_4 = Convert.ToDouble(dtTermFour.Rows[0]["PresentTotal"]);

                DataTable dtTermFive = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                abs_exc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["TardyTotal"]);
                present_hex_5 = Convert.ToDouble(dtTermFive.Rows[0]["PresentTotal"]);

                DataTable dtTermSix = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex6, end_day_hex_5 + 1, end_day_hex_6);
                abs_exc_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["TardyTotal"]);
                present_hex_6 = Convert.ToDouble(dtTermSix.Rows[0]["PresentTotal"]);
            }
        }

        // These family blocks come from explicit term nodes. Term 1 of the family is always
        // counted. Each later term is counted only once ParentReportCardTerm reaches its code, so
        // semester 2 needs 3 or more.
        if (use_term_sem)
        {
            DataTable dtTermSem = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_sem1, firstSchoolDayNumber, end_day_sem_1);
            abs_exc_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["AbsentExcused"]);
            abs_unexc_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["AbsentUnexcused"]);
            abs_total_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["AbsentTotal"]);
            tardy_exc_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["TardyExcused"]);
            tardy_unexc_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["TardyUnexcused"]);
            tardy_total_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["TardyTotal"]);
            present_sem_1 = Convert.ToDouble(dtTermSem.Rows[0]["PresentTotal"]);


            if (parentReportCardTerm >= 3)
            {
                DataTable dtTermSemTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_sem2, end_day_sem_1 + 1, end_day_sem_2);
                abs_exc_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["TardyTotal"]);
                present_sem_2 = Convert.ToDouble(dtTermSemTwo.Rows[0]["PresentTotal"]);

            }
        }

        // Thresholds 5, 6 and 7 add quarters 2, 3 and 4. A ParentReportCardTerm of 4 counts
        // quarter 1 only.
        if (use_term_qtr)
        {
            DataTable dtTermQtr = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, firstSchoolDayNumber, end_day_qtr_1);
            abs_exc_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["AbsentExcused"]);
            abs_unexc_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["AbsentUnexcused"]);
            abs_total_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["AbsentTotal"]);
            tardy_exc_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["TardyExcused"]);
            tardy_unexc_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["TardyUnexcused"]);
            tardy_total_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["TardyTotal"]);
            present_qtr_1 = Convert.ToDouble(dtTermQtr.Rows[0]["PresentTotal"]);

            if (parentReportCardTerm >= 5)
            {
                DataTable dtTermQtrTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, end_day_qtr_1 + 1, end_day_qtr_2);
                abs_exc_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["TardyTotal"]);
                present_qtr_2 = Convert.ToDouble(dtTermQtrTwo.Rows[0]["PresentTotal"]);

            }

            if (parentReportCardTerm >= 6)
            {
                DataTable dtTermQtrThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, end_day_qtr_2 + 1, end_day_qtr_3);
                abs_exc_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["TardyTotal"]);
                present_qtr_3 = Convert.ToDouble(dtTermQtrThree.Rows[0]["PresentTotal"]);

            }

            if (parentReportCardTerm >= 7)
            {
                DataTable dtTermQtrFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_qtr4, end_day_qtr_3 + 1, end_day_qtr_4);
                abs_exc_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["AbsentExcused"]);
                abs_unexc_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["AbsentUnexcused"]);
                abs_total_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["AbsentTotal"]);
                tardy_exc_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["TardyExcused"]);
                tardy_unexc_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["TardyUnexcused"]);
                tardy_total_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["TardyTotal"]);
                present_qtr_4 = Convert.ToDouble(dtTermQtrFour.Rows[0]["PresentTotal"]);

            }
        }

        // Thresholds 9 and 10 add trimesters 2 and 3.
        if (use_term_tri)
        {
            DataTable dtTermTri = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri1, firstSchoolDayNumber, end_day_tri_1);
            abs_exc_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["AbsentExcused"]);
            abs_unexc_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["AbsentUnexcused"]);
            abs_total_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["AbsentTotal"]);
            tardy_exc_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["TardyExcused"]);
            tardy_unexc_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["TardyUnexcused"]);
            tardy_total_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["TardyTotal"]);
            present_tri_1 = Convert.ToDouble(dtTermTri.Rows[0]["PresentTotal"]);


            if (parentReportCardTerm >= 9)
            {
                DataTable dtTermTriTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri2, end_day_tri_1 + 1, end_day_tri_2);
                abs_exc_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["TardyTotal"]);
                present_tri_2 = Convert.ToDouble(dtTermTriTwo.Rows[0]["PresentTotal"]);

            }

            if (parentReportCardTerm >= 10)
            {
                DataTable dtTermTriThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_tri3, end_day_tri_2 + 1, end_day_tri_3);
                abs_exc_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["AbsentExcused"]);
                abs_unexc_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["AbsentUnexcused"]);
                abs_total_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["AbsentTotal"]);
                tardy_exc_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["TardyExcused"]);
                tardy_unexc_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["TardyUnexcused"]);
                tardy_total_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["TardyTotal"]);
                present_tri_3 = Convert.ToDouble(dtTermTriThree.Rows[0]["PresentTotal"]);
            }
        }

        // Thresholds 12 to 16 add hex 2 to hex 6 in turn.
        if (use_term_hex)
        {
            DataTable dtTermHex = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex1, firstSchoolDayNumber, end_day_hex_1);
            abs_exc_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["AbsentExcused"]);
            abs_unexc_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["AbsentUnexcused"]);
            abs_total_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["AbsentTotal"]);
            tardy_exc_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["TardyExcused"]);
            tardy_unexc_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["TardyUnexcused"]);
            tardy_total_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["TardyTotal"]);
            present_hex_1 = Convert.ToDouble(dtTermHex.Rows[0]["PresentTotal"]);


            if (parentReportCardTerm >= 12)
            {
                DataTable dtTermHexTwo = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex2, end_day_hex_1 + 1, end_day_hex_2);
                abs_exc_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["TardyTotal"]);
                present_hex_2 = Convert.ToDouble(dtTermHexTwo.Rows[0]["PresentTotal"]);

            }
            if (parentReportCardTerm >= 13)
            {
                DataTable dtTermHexThree = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex3, end_day_hex_2 + 1, end_day_hex_3);
                abs_exc_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["TardyTotal"]);
                present_hex_3 = Convert.ToDouble(dtTermHexThree.Rows[0]["PresentTotal"]);

            }

            if (parentReportCardTerm >= 14)
            {
                DataTable dtTermHexFour = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex4, end_day_hex_3 + 1, end_day_hex_4);
                abs_exc_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["TardyTotal"]);
                present_hex_4 = Convert.ToDouble(dtTermHexFour.Rows[0]["PresentTotal"]);
            }

            if (parentReportCardTerm >= 15)
            {
                DataTable dtTermHexFive = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex5, end_day_hex_4 + 1, end_day_hex_5);
                abs_exc_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["TardyTotal"]);
                present_hex_5 = Convert.ToDouble(dtTermHexFive.Rows[0]["PresentTotal"]);
            }

            if (parentReportCardTerm >= 16)
            {
                DataTable dtTermHexSix = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_hex6, end_day_hex_5 + 1, end_day_hex_6);
                abs_exc_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["AbsentExcused"]);
                abs_unexc_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["AbsentUnexcused"]);
                abs_total_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["AbsentTotal"]);
                tardy_exc_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["TardyExcused"]);
                tardy_unexc_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["TardyUnexcused"]);
                tardy_total_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["TardyTotal"]);
                present_hex_6 = Convert.ToDouble(dtTermHexSix.Rows[0]["PresentTotal"]);
            }
        }
        // Summer runs from the day number of the term-35 start date, found by joining the term
        // dates to the day-name table. IFNULL makes it 0 when the date has no day row. The range
        // ends at end_day_summer.
        if (use_term_smr)
        {
            // This runHypergrid1 is a local of this block and names the year's DayNames table.
            string runHypergrid1 = SqlTableDefinitions.GetAYearTablename("DayNames");
            string table4 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
            string cmdText = "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber " +
                                "FROM " + table4 + " td " +
                                "LEFT JOIN " + runHypergrid1 + " d ON td.StartDate = d.DayDate " +
                                "WHERE td.TermCode = " + 35 + ";";
            int summerStartDayNumber = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable(cmdText).Rows[0]["DayNumber"]);

            DataTable dtTermSummerHex = Attendance_thread_safe.CalculateStudentAttendanceCounts(Convert.ToInt64(pStuRefNum), dt_attendance_summer, summerStartDayNumber, end_day_summer);
            abs_exc_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["AbsentExcused"]);
            abs_unexc_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["AbsentUnexcused"]);
            abs_total_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["AbsentTotal"]);
            tardy_exc_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["TardyExcused"]);
            tardy_unexc_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["TardyUnexcused"]);
            tardy_total_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["TardyTotal"]);
            present_smr = Convert.ToDouble(dtTermSummerHex.Rows[0]["PresentTotal"]);

        }
        // ABSENT UNEXCUSED
        dr = _dtAttendance.NewRow();
        dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        // These RowName labels are the keys that GetAttendanceField builds from a node's absence
        // and excuse choices, so the two sets of strings must stay identical.
        dr["RowName"] = "Abs Un";
        dr["Sem1"] = abs_unexc_sem_1;
        dr["Sem2"] = abs_unexc_sem_2;
        dr["Qtr1"] = abs_unexc_qtr_1;
        dr["Qtr2"] = abs_unexc_qtr_2;
        dr["Qtr3"] = abs_unexc_qtr_3;
        dr["Qtr4"] = abs_unexc_qtr_4;
        dr["Tri1"] = abs_unexc_tri_1;
        dr["Tri2"] = abs_unexc_tri_2;
        dr["Tri3"] = abs_unexc_tri_3;
        dr["Hex1"] = abs_unexc_hex_1;
        dr["Hex2"] = abs_unexc_hex_2;
        dr["Hex3"] = abs_unexc_hex_3;
        dr["Hex4"] = abs_unexc_hex_4;
        dr["Hex5"] = abs_unexc_hex_5;
        dr["Hex6"] = abs_unexc_hex_6;
        dr["Summer"] = abs_unexc_smr;

        // ABSENT EXCUSED
        dr2 = _dtAttendance.NewRow();
        dr2["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr2["RowName"] = "Abs Ex";
        dr2["Sem1"] = abs_exc_sem_1;
        dr2["Sem2"] = abs_exc_sem_2;
        dr2["Qtr1"] = abs_exc_qtr_1;
        dr2["Qtr2"] = abs_exc_qtr_2;
        dr2["Qtr3"] = abs_exc_qtr_3;
        dr2["Qtr4"] = abs_exc_qtr_4;
        dr2["Tri1"] = abs_exc_tri_1;
        dr2["Tri2"] = abs_exc_tri_2;
        dr2["Tri3"] = abs_exc_tri_3;
        dr2["Hex1"] = abs_exc_hex_1;
        dr2["Hex2"] = abs_exc_hex_2;
        dr2["Hex3"] = abs_exc_hex_3;
        dr2["Hex4"] = abs_exc_hex_4;
        dr2["Hex5"] = abs_exc_hex_5;
        dr2["Hex6"] = abs_exc_hex_6;
        dr2["Summer"] = abs_exc_smr;

        // ABSENT TOTAL
        dr3 = _dtAttendance.NewRow();
        dr3["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr3["RowName"] = "AbsTtl";
        dr3["Sem1"] = abs_total_sem_1;
        dr3["Sem2"] = abs_total_sem_2;
        dr3["Qtr1"] = abs_total_qtr_1;
        dr3["Qtr2"] = abs_total_qtr_2;
        dr3["Qtr3"] = abs_total_qtr_3;
        dr3["Qtr4"] = abs_total_qtr_4;
        dr3["Tri1"] = abs_total_tri_1;
        dr3["Tri2"] = abs_total_tri_2;
        dr3["Tri3"] = abs_total_tri_3;
        dr3["Hex1"] = abs_total_hex_1;
        dr3["Hex2"] = abs_total_hex_2;
        dr3["Hex3"] = abs_total_hex_3;
        dr3["Hex4"] = abs_total_hex_4;
        dr3["Hex5"] = abs_total_hex_5;
        dr3["Hex6"] = abs_total_hex_6;
        dr3["Summer"] = abs_total_smr;

        // TARDY TOTAL
        dr4 = _dtAttendance.NewRow();
        dr4["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr4["RowName"] = "TdyTot";
        dr4["Sem1"] = tardy_total_sem_1;
        dr4["Sem2"] = tardy_total_sem_2;
        dr4["Qtr1"] = tardy_total_qtr_1;
        dr4["Qtr2"] = tardy_total_qtr_2;
        dr4["Qtr3"] = tardy_total_qtr_3;
        dr4["Qtr4"] = tardy_total_qtr_4;
        dr4["Tri1"] = tardy_total_tri_1;
        dr4["Tri2"] = tardy_total_tri_2;
        dr4["Tri3"] = tardy_total_tri_3;
        dr4["Hex1"] = tardy_total_hex_1;
        dr4["Hex2"] = tardy_total_hex_2;
        dr4["Hex3"] = tardy_total_hex_3;
        dr4["Hex4"] = tardy_total_hex_4;
        dr4["Hex5"] = tardy_total_hex_5;
        dr4["Hex6"] = tardy_total_hex_6;
        dr4["Summer"] = tardy_total_smr;

        // TARDY UNEXCUSED
        dr5 = _dtAttendance.NewRow();
        dr5["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr5["RowName"] = "Tdy Un";
        dr5["Sem1"] = tardy_unexc_sem_1;
        dr5["Sem2"] = tardy_unexc_sem_2;
        dr5["Qtr1"] = tardy_unexc_qtr_1;
        dr5["Qtr2"] = tardy_unexc_qtr_2;
        dr5["Qtr3"] = tardy_unexc_qtr_3;
        dr5["Qtr4"] = tardy_unexc_qtr_4;
        dr5["Tri1"] = tardy_unexc_tri_1;
        dr5["Tri2"] = tardy_unexc_tri_2;
        dr5["Tri3"] = tardy_unexc_tri_3;
        dr5["Hex1"] = tardy_unexc_hex_1;
        dr5["Hex2"] = tardy_unexc_hex_2;
        dr5["Hex3"] = tardy_unexc_hex_3;
        dr5["Hex4"] = tardy_unexc_hex_4;
        dr5["Hex5"] = tardy_unexc_hex_5;
        dr5["Hex6"] = tardy_unexc_hex_6;
        dr5["Summer"] = tardy_unexc_smr;

        // TARDY EXCUSED
        dr6 = _dtAttendance.NewRow();
        dr6["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr6["RowName"] = "Tdy Ex";
        dr6["Sem1"] = tardy_exc_sem_1;
        dr6["Sem2"] = tardy_exc_sem_2;
        dr6["Qtr1"] = tardy_exc_qtr_1;
        dr6["Qtr2"] = tardy_exc_qtr_2;
        dr6["Qtr3"] = tardy_exc_qtr_3;
        dr6["Qtr4"] = tardy_exc_qtr_4;
        dr6["Tri1"] = tardy_exc_tri_1;
        dr6["Tri2"] = tardy_exc_tri_2;
        dr6["Tri3"] = tardy_exc_tri_3;
        dr6["Hex1"] = tardy_exc_hex_1;
        dr6["Hex2"] = tardy_exc_hex_2;
        dr6["Hex3"] = tardy_exc_hex_3;
        dr6["Hex4"] = tardy_exc_hex_4;
        dr6["Hex5"] = tardy_exc_hex_5;
        dr6["Hex6"] = tardy_exc_hex_6;
        dr6["Summer"] = tardy_exc_smr;

        // PRESENT TOTAL
        dr7 = _dtAttendance.NewRow();
        dr7["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dr7["RowName"] = "Present";
        dr7["Sem1"] = present_sem_1;
        dr7["Sem2"] = present_sem_2;
        dr7["Qtr1"] = present_qtr_1;
        dr7["Qtr2"] = present_qtr_2;
        dr7["Qtr3"] = present_qtr_3;
        dr7["Qtr4"] = present_qtr_4;
        dr7["Tri1"] = present_tri_1;
        dr7["Tri2"] = present_tri_2;
        dr7["Tri3"] = present_tri_3;
        dr7["Hex1"] = present_hex_1;
        dr7["Hex2"] = present_hex_2;
        dr7["Hex3"] = present_hex_3;
        dr7["Hex4"] = present_hex_4;
        dr7["Hex5"] = present_hex_5;
        dr7["Hex6"] = present_hex_6;
        dr7["Summer"] = present_smr;

        // Total sums the family chosen by envelope_term_type; unexcused absences of 1, 2, 0 and 0
        // across quarters give 3. When no attendance node set a family, envelope_term_type stays 0
        // and Total is left null, which GetAttendanceField returns as an empty string.
        if (envelope_term_type == 2)
        {
            dr["Total"] = abs_unexc_sem_1 + abs_unexc_sem_2;
            dr2["Total"] = abs_exc_sem_1 + abs_exc_sem_2;
            dr3["Total"] = abs_total_sem_1 + abs_total_sem_2;
            dr4["Total"] = tardy_total_sem_1 + tardy_total_sem_2;
            dr5["Total"] = tardy_unexc_sem_1 + tardy_unexc_sem_2;
            dr6["Total"] = tardy_exc_sem_1 + tardy_exc_sem_2;
            dr7["Total"] = present_sem_1 + present_sem_2;
        }
        else if (envelope_term_type == 4)
        {
            dr["Total"] = abs_unexc_qtr_1 + abs_unexc_qtr_2 + abs_unexc_qtr_3 + abs_unexc_qtr_4;
            dr2["Total"] = abs_exc_qtr_1 + abs_exc_qtr_2 + abs_exc_qtr_3 + abs_exc_qtr_4;
            dr3["Total"] = abs_total_qtr_1 + abs_total_qtr_2 + abs_total_qtr_3 + abs_total_qtr_4;
            dr4["Total"] = tardy_total_qtr_1 + tardy_total_qtr_2 + tardy_total_qtr_3 + tardy_total_qtr_4;
            dr5["Total"] = tardy_unexc_qtr_1 + tardy_unexc_qtr_2 + tardy_unexc_qtr_3 + tardy_unexc_qtr_4;
            dr6["Total"] = tardy_exc_qtr_1 + tardy_exc_qtr_2 + tardy_exc_qtr_3 + tardy_exc_qtr_4;
            dr7["Total"] = present_qtr_1 + present_qtr_2 + present_qtr_3 + present_qtr_4;
        }
        else if (envelope_term_type == 8)
        {
            dr["Total"] = abs_unexc_tri_1 + abs_unexc_tri_2 + abs_unexc_tri_3;
            dr2["Total"] = abs_exc_tri_1 + abs_exc_tri_2 + abs_exc_tri_3;
            dr3["Total"] = abs_total_tri_1 + abs_total_tri_2 + abs_total_tri_3;
            dr4["Total"] = tardy_total_tri_1 + tardy_total_tri_2 + tardy_total_tri_3;
            dr5["Total"] = tardy_unexc_tri_1 + tardy_unexc_tri_2 + tardy_unexc_tri_3;
            dr6["Total"] = tardy_exc_tri_1 + tardy_exc_tri_2 + tardy_exc_tri_3;
            dr7["Total"] = present_tri_1 + present_tri_2 + present_tri_3;
        }
        else if (envelope_term_type == 11)
        {
            dr["Total"] = abs_unexc_hex_1 + abs_unexc_hex_2 + abs_unexc_hex_3 + abs_unexc_hex_4 + abs_unexc_hex_5 + abs_unexc_hex_6;
            dr2["Total"] = abs_exc_hex_1 + abs_exc_hex_2 + abs_exc_hex_3 + abs_exc_hex_4 + abs_exc_hex_5 + abs_exc_hex_6;
            dr3["Total"] = abs_total_hex_1 + abs_total_hex_2 + abs_total_hex_3 + abs_total_hex_4 + abs_total_hex_5 + abs_total_hex_6;
            dr4["Total"] = tardy_total_hex_1 + tardy_total_hex_2 + tardy_total_hex_3 + tardy_total_hex_4 + tardy_total_hex_5 + tardy_total_hex_6;
            dr5["Total"] = tardy_unexc_hex_1 + tardy_unexc_hex_2 + tardy_unexc_hex_3 + tardy_unexc_hex_4 + tardy_unexc_hex_5 + tardy_unexc_hex_6;
            dr6["Total"] = tardy_exc_hex_1 + tardy_exc_hex_2 + tardy_exc_hex_3 + tardy_exc_hex_4 + tardy_exc_hex_5 + tardy_exc_hex_6;
            dr7["Total"] = present_hex_1 + present_hex_2 + present_hex_3 + present_hex_4 + present_hex_5 + present_hex_6;
        }
        else if (envelope_term_type == 35)
        {
            // Summer Total is the summer column on its own.
            dr["Total"] = abs_unexc_smr;
            dr2["Total"] = abs_exc_smr;
            dr3["Total"] = abs_total_smr;
            dr4["Total"] = tardy_total_smr;
            dr5["Total"] = tardy_unexc_smr;
            dr6["Total"] = tardy_exc_smr;
            dr7["Total"] = present_smr;
        }


        // Rows are appended, so every call adds seven more rows for the same student.
        // GetAttendanceField keeps the last matching row, which is this call's.
        _dtAttendance.Rows.Add(dr);
        _dtAttendance.Rows.Add(dr2);
        _dtAttendance.Rows.Add(dr3);
        _dtAttendance.Rows.Add(dr4);
        _dtAttendance.Rows.Add(dr5);
        _dtAttendance.Rows.Add(dr6);
        _dtAttendance.Rows.Add(dr7);

    }

    /// <summary>
    /// Draws every form attached to the student onto the shared document. It returns true when any
    /// form drew rectangles, lines, text or report nodes, and false when the student has no forms.
    /// For each form it decodes the template XML, rebuilds the item lists, computes attendance,
    /// sets the page size, starts a new page and paints mailing labels. It then reloads standard
    /// and benchmark results and draws the remaining items, one list at a time.
    /// </summary>
    protected bool CreatePDF(string StuRefNum, DataTable dt_calcresults, ref Document document, PdfWriter writer, string overrideFormSize, DataTable dt_attendance_sem1, DataTable dt_attendance_sem2, DataTable dt_attendance_qtr1, DataTable dt_attendance_qtr2, DataTable dt_attendance_qtr3, DataTable dt_attendance_qtr4, DataTable dt_attendance_tri1, DataTable dt_attendance_tri2, DataTable dt_attendance_tri3, DataTable dt_attendance_hex1, DataTable dt_attendance_hex2, DataTable dt_attendance_hex3, DataTable dt_attendance_hex4, DataTable dt_attendance_hex5, DataTable dt_attendance_hex6, DataTable dt_attendance_summer)
    {
        bool hasStdsBenches = false;

        string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms", Convert.ToInt32(pStuBuilding));
        // The student's own forms, ordered by name. Each name is looked up in dt_Forms_Templates.
        string cmdStr = "SELECT AutoSequenceID , FormName As Name FROM " + table + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY FormName;";
        DataTable dt_Forms_List = DataAccess.RunSqlQuerywithDataTable(cmdStr);

        if (dt_Forms_List.Rows.Count > 0)
        {
            string studentStandardResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults", Convert.ToInt32(pStuBuilding));
            string studentStandardResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated", Convert.ToInt32(pStuBuilding));
            string studentBenchmarkResultsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults", Convert.ToInt32(pStuBuilding));
            string studentBenchmarkResultsCalculatedTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated", Convert.ToInt32(pStuBuilding));

            // We indeed have student report cards to create.
            for (int frmCount = 0; frmCount < dt_Forms_List.Rows.Count; frmCount++)
            {
                // Template row for this form name. The try block below catches a missing row or
                // unreadable content and shows a browser alert.
                DataRow[] drow = dt_Forms_Templates.Select("Name ='" + dt_Forms_List.Rows[frmCount]["Name"].ToString() + "'");


                // form and form attributes
                string result = "";
                byte[] data = null;
                try
                {
                    data = (byte[])drow[0]["content"];
                    // Content is stored as bytes. Converting from ISO-8859-1 to UTF-8 and then
                    // decoding maps each stored byte to the Latin-1 character of that value in
                    // result.
                    data = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, data);
                    result = Encoding.UTF8.GetString(data);
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
                }

                // Initialize the arraylists
                arrLines = new ArrayList();
                arrRectangles = new ArrayList();
                arrMailingLabel = new ArrayList();
                arrText = new ArrayList();
                arrStuInfo = new ArrayList();
                arrContacts = new ArrayList();
                arrContactTypes = new ArrayList();

                XmlDocument document2 = new XmlDocument();
                document2.LoadXml(result);

                XmlNodeList formItemNodeList = document2.GetElementsByTagName("FormItem");
                XmlNodeList mailingLabelNodeList = document2.GetElementsByTagName("MailingLabel");
                XmlNodeList pageOrientationNodeList = document2.GetElementsByTagName("PageOrientation");
                XmlNodeList formPageSizeNodeList = document2.GetElementsByTagName("FormSize");
                // Each FormItem goes to a handler chosen by its type attribute. Line and Rectangle
                // go to their shape lists. Text, image and student photo items go to arrText.
                // Every other type, including attendance, course, test and standard placeholders,
                // goes to arrStuInfo.
                foreach (XmlNode node in formItemNodeList)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    if (attributes.Count > 0)
                    {
                        foreach (XmlAttribute attr in attributes)
                        {
                            if (attr.Name == "type")
                            {
                                switch (attr.Value)
                                {
                                    case "Line":
                                        ProcessLine(node);
                                        break;
                                    case "Rectangle":
                                        ProcessRectangle(node);
                                        break;
                                    case "Text":
                                        ProcessText(node);
                                        break;
                                    case "<<Image>>":
                                        ProcessText(node);
                                        break;
                                    case "<<Student Photo>>":
                                        ProcessText(node);
                                        break;
                                    default:
                                        ProcessSnBInfoNodes(node);
                                        break;

                                }
                            }
                        }
                    }
                }


                // Mailing labels are separate MailingLabel elements rather than FormItems, so they
                // are read from their own node list.
                foreach (XmlNode node in mailingLabelNodeList)
                {
                    ProcessMailingLabel(node);
                }

                // This must follow the parsing above, because it reads the attendance nodes just
                // added to arrStuInfo.
                GetStudentAttendance(pStuRefNum, dt_attendance_sem1, dt_attendance_sem2, dt_attendance_qtr1, dt_attendance_qtr2, dt_attendance_qtr3, dt_attendance_qtr4, dt_attendance_tri1, dt_attendance_tri2, dt_attendance_tri3, dt_attendance_hex1, dt_attendance_hex2, dt_attendance_hex3, dt_attendance_hex4, dt_attendance_hex5, dt_attendance_hex6, dt_attendance_summer);

                // Put the valuse into the page orienation and size var.
                string pageOrientation = "Portrait";
                // The defaults are Portrait and Letter. When several elements exist, the last one
                // wins, and an empty one resets to the default.
                string formPageSize = "Letter";
                foreach (XmlNode node in pageOrientationNodeList)
                {
                    pageOrientation = node.InnerText == "" ? "Portrait" : node.InnerText;
                }
                foreach (XmlNode node in formPageSizeNodeList)
                {
                    formPageSize = node.InnerText == "" ? "Letter" : node.InnerText;
                }

                // Put in the overriden page size option
                if (overrideFormSize.Equals("Legal"))
                {
                    formPageSize = "Legal";
                }
                else if (overrideFormSize.Equals("Letter"))
                {
                    formPageSize = "Letter";
                }

                // SetPageSize only affects the next page, so it is called before NewPage.
                // Landscape uses Rotate, which swaps width and height: Letter at 612 by 792 points
                // becomes 792 by 612.
                if (formPageSize == "Legal") { document.SetPageSize(iTextSharp.text.PageSize.LEGAL); } else { document.SetPageSize(iTextSharp.text.PageSize.LETTER); };
                if (pageOrientation == "Landscape")
                {
                    if (formPageSize == "Legal") { document.SetPageSize(iTextSharp.text.PageSize.LEGAL.Rotate()); } else { document.SetPageSize(iTextSharp.text.PageSize.LETTER.Rotate()); };
                }

                document.NewPage();
                writer.Flush();
                PdfContentByte cb = (PdfContentByte)writer.DirectContent;
                // PageSize.GetTop(y) turns the form's top-down coordinates into PDF coordinates
                // measured from the bottom. On portrait Letter, GetTop(100) is 692.
                Rectangle PageSize = document.PageSize;

                // Line spacing is 1.2 times the font size, so 10-point text gets 12 points. lpad
                // insets text columns by 2 points on each side.
                float leading = 1.2f;
                int lpad = 2;

                if (arrMailingLabel.Count > 0)
                {
                    foreach (MailingLabel node in arrMailingLabel)
                    {
                        ColumnText ct = new ColumnText(cb);
                        Phrase phrase = new Phrase();
                        Font font = GetCurrentFont(node.FontFamily, node.FontPtSize, node.FontStyleBold, node.FontStyleItalic, node.FontStyleUnderline);
                        // Each text box is shifted by the font's descent for the lowercase
                        // alphabet at this size, so the text sits in the form box the same way as
                        // in the designer.
                        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)node.FontPtSize);

                        // The contacts table is filtered by the parent's family reference. The
                        // label shows the first matching contact's name, first address line, and
                        // city, state and zip. With no match, an empty phrase is drawn.
                        _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + pFamRefNum;
                        DataTable dt = _dsContacts.Tables[1].DefaultView.ToTable();
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];

                            string fullName = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                            string address = dr["Address"].ToString();
                            string address2 = dr["Address2"].ToString();
                            string cityStateZip = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();

                            Chunk cnkName = new Chunk(fullName, font);
                            Chunk cnkAddress = new Chunk(address, font);
                            Chunk cnkCitySTZIP = new Chunk(cityStateZip, font);

                            phrase.Add(cnkName);
                            phrase.Add(Chunk.NEWLINE);
                            phrase.Add(cnkAddress);
                            phrase.Add(Chunk.NEWLINE);
                            phrase.Add(cnkCitySTZIP);
                        }
                        // Column box: from left + 2 to right − 2, with its bottom at GetTop(top +
                        // height) and its top at GetTop(top), both moved by the descent. For
                        // example, a box at top 100 with height 40 on portrait Letter spans y 652
                        // to 692 before that shift.
                        ct.SetSimpleColumn(phrase, (float)(node.Left + lpad), PageSize.GetTop((float)(node.Top + node.Height)) - descent, (float)(node.Left + node.Width) - lpad, (float)PageSize.GetTop((float)node.Top) - descent, (float)(leading * Convert.ToDouble(node.FontPtSize)), GetElementAlignment(node.FontAlignment));
                        ct.Go();

                    }
                }

                // Results are reloaded for each form, and only for licensed buildings, matching
                // the definitions loaded in btn_print_Click.
                if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StdsAndBenchmarks == true)
                {
                    // Union of entered results and calculated results. Entered results have
                    // Calculated 0 and a stored ResultID. Calculated results have Calculated 1, a
                    // stored percent and a blank ResultID that the loop below fills. Term is
                    // upper-cased to match the upper-cased term in GetStdBenValue.
                    cmdStr = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , UPPER(Term) AS Term " +
                            "FROM " + studentStandardResultsTable + " WHERE StuRefNum = " + pStuRefNum + " " +
                            "UNION " +
                            "SELECT 1 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term " +
                            "FROM " + studentStandardResultsCalculatedTable + " WHERE StuRefNum = " + pStuRefNum + ";";
                    _dtStandards = DataAccess.RunSqlQuerywithDataTable(cmdStr);
                    _dtStandards.CaseSensitive = true;

                    // Iterate though all of the result to calculate the ResultID when result type = 1
                    foreach (DataRow row in _dtStandards.Rows)
                    {
                        // Entered results keep their stored ResultID; only calculated rows are
                        // scored.
                        if (row["Calculated"].ToString() == "1")
                        {
                            // Turns a percent into a 0–10 score. It rounds to one decimal, divides
                            // by 10, clamps negatives to 0, and rounds to a whole number, half
                            // away from zero. For example, 87.46 becomes 874.6, then 875, then
                            // 87.5, then 8.75, then 9. Likewise 84.9 becomes 8.49 and then 8.
                            double pctNum = Convert.ToDouble(row["ResultPercent"]);
                            pctNum *= 10;
                            double pct1 = Math.Round(pctNum, 0, MidpointRounding.AwayFromZero);
                            pct1 /= 10;
                            pctNum = pct1 / 10;
                            if (pctNum < 0)
                            {
                                pctNum = 0.0;
                            }
                            pct1 = Math.Round(pctNum, 0, MidpointRounding.AwayFromZero);

                            // The subject ID is passed through CleanDataTableSelectLiterals before
                            // it is placed inside the quoted Select literal.
                            string SubjectAreaID = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["SubjectAreaID"].ToString());

                            // Cutoffs for the subject, highest first. The first cutoff at or below
                            // the score supplies the ResultID. If the score is below every cutoff,
                            // resultID still holds the last row's ID, so the lowest band applies.
                            // With no rows for the subject the ID stays blank. With cutoffs 9, 7
                            // and 5, a score of 8 picks the 7 band and a score of 3 the 5 band.
                            DataRow[] DRs = dt_calcresults.Select("SubjectAreaID='" + SubjectAreaID + "'", "CutoffMod DESC");
                            string saveResultID = "";
                            string resultID = "";
                            foreach (DataRow dr in DRs)
                            {
                                resultID = dr["ID"].ToString();
                                if (pct1 >= Convert.ToDouble(dr["CutoffMod"]))
                                {
                                    saveResultID = resultID;
                                    break;
                                }
                            }
                            if (saveResultID.Length < 1)
                            {
                                saveResultID = resultID;
                            }
                            row["ResultID"] = saveResultID;
                        }
                    }

                    // Delete the rows with no result id and comment.
                    for (int rowCount = 0; rowCount < _dtStandards.Rows.Count; rowCount++)
                    {
                        // Rows with neither a ResultID nor a comment have nothing to print and are
                        // deleted. AcceptChanges commits the removals before GetStdBenValue
                        // filters the table.
                        if (_dtStandards.Rows[rowCount]["ResultID"].ToString().Trim() == "" && _dtStandards.Rows[rowCount]["Comment"].ToString().Trim() == "")
                        {
                            _dtStandards.Rows[rowCount].Delete();
                        }
                    }
                    _dtStandards.AcceptChanges();

                    // Benchmarks go through the same load, scoring and pruning as standards, keyed
                    // additionally by benchmark group, benchmark and benchmark instance.
                    cmdStr = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , UPPER(Term) AS Term " +
                                "FROM " + studentBenchmarkResultsTable + " WHERE StuRefNum = " + pStuRefNum + " " +
                                "UNION " +
                                "SELECT 1 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term " +
                                "FROM " + studentBenchmarkResultsCalculatedTable + " WHERE StuRefNum = " + pStuRefNum + ";";
                    _dtBenchmarks = DataAccess.RunSqlQuerywithDataTable(cmdStr);
                    _dtBenchmarks.CaseSensitive = true;

                    // Iterate though all of the result to calculate the ResultID when result type = 1
                    foreach (DataRow row in _dtBenchmarks.Rows)
                    {
                        if (row["Calculated"].ToString() == "1")
                        {


                            double pctNum = Convert.ToDouble(row["ResultPercent"]);
                            pctNum *= 10;
                            double pct1 = Math.Round(pctNum, 0, MidpointRounding.AwayFromZero);
                            pct1 /= 10;
                            pctNum = pct1 / 10;
                            if (pctNum < 0)
                            {
                                pctNum = 0.0;
                            }
                            pct1 = Math.Round(pctNum, 0, MidpointRounding.AwayFromZero);


                            string SubjectAreaID = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["SubjectAreaID"].ToString());

                            DataRow[] DRs = dt_calcresults.Select("SubjectAreaID='" + SubjectAreaID + "'", "CutoffMod DESC");
                            string saveResultID = "";
                            string resultID = "";
                            foreach (DataRow dr in DRs)
                            {
                                resultID = dr["ID"].ToString();
                                if (pct1 >= Convert.ToDouble(dr["CutoffMod"]))
                                {
                                    saveResultID = resultID;
                                    break;
                                }
                            }
                            if (saveResultID.Length < 1)
                            {
                                saveResultID = resultID;
                            }
                            row["ResultID"] = saveResultID;
                        }
                    }
                    // Delete the rows with no result id and comment.
                    for (int rowCount = 0; rowCount < _dtBenchmarks.Rows.Count; rowCount++)
                    {
                        if (_dtBenchmarks.Rows[rowCount]["ResultID"].ToString().Trim() == "" && _dtBenchmarks.Rows[rowCount]["Comment"].ToString().Trim() == "")
                        {
                            _dtBenchmarks.Rows[rowCount].Delete();
                        }
                    }
                    _dtBenchmarks.AcceptChanges();
                }

                if (arrRectangles.Count > 0)
                {
                    // Rectangle takes the lower-left corner, then width and height. Width works
                    // out to node.Width and height to the box's height in PDF space, and the left
                    // edge is moved 1 point left.
                    float adjust = 1.0f;

                    foreach (Rectangles node in arrRectangles)
                    {
                        cb.Rectangle((float)node.Left - adjust, PageSize.GetTop((float)(node.Top + node.Height)),
                                (float)(node.Left + node.Width) - (float)node.Left, PageSize.GetTop((float)node.Top) - PageSize.GetTop((float)(node.Top + node.Height)));
                        cb.Stroke();
                    }
                    // Drawing any rectangle, line, text or report node marks the form as having
                    // content. That flag is the value CreatePDF returns.
                    hasStdsBenches = true;
                }

                if (arrLines.Count > 0)
                {
                    float adjust = 1.0f;
                    hasStdsBenches = true;

                    foreach (Lines node in arrLines)
                    {
                        // Lines are drawn as filled bars at the line's position, 1 point shorter
                        // than the stored height: a height of 2 gives a 1-point bar.
                        cb.Rectangle((float)node.Left,
                                PageSize.GetTop((float)(node.Top + node.Height)),
                                (float)node.Width,
                                (float)(node.Height - adjust));
                        cb.FillStroke();
                    }
                    hasStdsBenches = true;
                }

                if (arrText.Count > 0)
                {
                    foreach (TextNodes node in arrText)
                    {
                        string itemType = node.Type.ToString();
                        // Images and photos are scaled to fit the box while keeping their
                        // proportions, and placed at its lower-left corner plus the left pad. All
                        // other text is laid out in a ColumnText box, as for mailing labels.
                        if (itemType.Equals("<<Image>>") || itemType.Equals("<<Student Photo>>"))
                        {
                            iTextSharp.text.Image picture = LoadImage(node);
                            picture.ScaleToFit((float)node.Width, (float)node.Height);
                            picture.SetAbsolutePosition((float)(node.Left + lpad), PageSize.GetTop((float)(node.Top + node.Height)));
                            document.Add(picture);
                        }
                        else
                        {
                            string text = node.DisplayText;
                            ColumnText ct = new ColumnText(cb);
                            Font font = GetCurrentFont(node.FontFamily, node.FontPtSize, node.FontStyleBold, node.FontStyleItalic, node.FontStyleUnderline);
                            float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)node.FontPtSize);
                            ct.SetSimpleColumn(new Phrase(text, font), (float)(node.Left + lpad), PageSize.GetTop((float)(node.Top + node.Height)) - descent, (float)(node.Left + node.Width) - lpad, (float)PageSize.GetTop((float)node.Top) - descent, (float)(leading * Convert.ToDouble(node.FontPtSize)), GetElementAlignment(node.FontAlignment));
                            ct.Go();
                            // Frame "Y" draws a border on the exact form box, without the pad or
                            // the descent shift.
                            if (node.Frame == "Y")
                            {
                                cb.Rectangle((float)node.Left, PageSize.GetTop((float)(node.Top + node.Height)), (float)node.Width, (float)node.Height);
                                cb.Stroke();
                            }
                        }
                    }
                    hasStdsBenches = true;
                }

                if (arrStuInfo.Count > 0)
                {
                    foreach (SnBReportNodes node in arrStuInfo)
                    {
                        // GetDisplayText resolves the node's text from the shared tables loaded
                        // earlier: student rows, course info, attendance and standard results.
                        string text = GetDisplayText(node);
                        ColumnText ct = new ColumnText(cb);
                        Font font = GetCurrentFont(node.FontFamily, node.FontPtSize, node.FontStyleBold, node.FontStyleItalic, node.FontStyleUnderline);
                        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)node.FontPtSize);
                        // Checkbox style draws a box instead of text, with an X inside when the
                        // resolved text is not blank. Sizes follow the font. At 10 points the box
                        // is 8 points wide, inset 2 from the left, and centred 5 below the top. It
                        // is drawn only when the node is both wider and taller than 10.
                        if (node.StdBenchStyle == "Checkbox")
                        {
                            float pfsize = (float)node.FontPtSize;
                            float chkbxSize = 0.8f * pfsize;
                            float half = 0.5f * chkbxSize;
                            float vertlen = 0.25f * chkbxSize;
                            float horzlen = pfsize / 2;
                            if (node.Width > (vertlen + 2.0f * half) && node.Height > (vertlen + 2.0f * half))
                            {
                                cb.Rectangle((float)(node.Left + vertlen),
                                        PageSize.GetTop((float)(node.Top + horzlen + half)) + descent, 2.0f * half, 2.0f * half);
                                cb.Stroke();
                                if (text.Trim() != "")
                                {
                                    // The two strokes join opposite corners of the same box to
                                    // form the X.
                                    cb.MoveTo((float)(node.Left + vertlen), PageSize.GetTop((float)(node.Top + horzlen - half)) + descent);
                                    cb.LineTo((float)(node.Left + vertlen) + 2.0f * half, PageSize.GetTop((float)(node.Top + horzlen + half)) + descent);
                                    cb.MoveTo((float)(node.Left + vertlen), PageSize.GetTop((float)(node.Top + horzlen + half)) + descent);
                                    cb.LineTo((float)(node.Left + vertlen) + 2.0f * half, PageSize.GetTop((float)(node.Top + horzlen - half)) + descent);
                                    cb.Stroke();
                                }
                            }
                        }
                        else
                        {
                            // Non-checkbox report nodes use the same column placement as plain
                            // text.
                            ct.SetSimpleColumn(new Phrase(text, font), (float)(node.Left + lpad), PageSize.GetTop((float)(node.Top + node.Height)) - descent, (float)(node.Left + node.Width) - lpad, (float)PageSize.GetTop((float)node.Top) - descent, (float)(leading * Convert.ToDouble(node.FontPtSize)), GetElementAlignment(node.FontAlignment));
                            ct.Go();
                        }
                        if (node.Frame == "Y")
                        {
                            cb.Rectangle((float)node.Left, PageSize.GetTop((float)(node.Top + node.Height)), (float)node.Width, (float)node.Height); // Square
                            cb.Stroke(); // The square's set up, this tells it to draw
                        }
                    }
                    hasStdsBenches = true;
                }
            }
        }
        return hasStdsBenches;
    }
    //===================================================================================
    //Get contacts data
    //===================================================================================
    protected DataSet FillContactsDataSet()
    {
        // Loads five whole tables into one DataSet in the order of sqla. The indexes are therefore
        // 0 StuContactRef, 1 Contacts, 2 static_contacttypes, 3 ContactsPhones ordered by Rank,
        // and 4 static_phonetypes. GetSiblings reads index 0 and the mailing label reads index 1.
        string t1 = "StuContactRef"; string t2 = "Contacts"; string t3 = "ContactsPhones";
        string t4 = "static_phonetypes"; string t5 = "static_contacttypes";
        string q1 = "SELECT * FROM " + t1 + ";";
        string q2 = "SELECT * FROM " + t2 + ";";
        string q5 = "SELECT * FROM " + t5 + ";";
        string q3 = "SELECT * FROM " + t3 + " ORDER BY `Rank`;";
        string q4 = "SELECT * FROM " + t4 + ";";
        string[] sqla = { q1, q2, q5, q3, q4 };
        string[] tbla = { t1, t2, t5, t3, t4 };
        DataSet dsData = new DataSet();
        dsData = DataAccess.RunSqlQuerywithDataSet(sqla, tbla);
        return dsData;
    }

    /// <summary>
    /// Returns the site's no-image placeholder unless a stored image is found. For an
    /// &lt;&lt;Image&gt;&gt; node, the node's text names a file in the image library. For a student
    /// photo, the student's PhotoFilePath is parsed for its query string, and the stored picture is
    /// loaded and re-encoded as JPEG before it is handed to iTextSharp.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(TextNodes node)
    {
        iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(new System.Uri(HostingEnvironment.MapPath("~/images/no-Image.jpg")));
        if (node.Type == "<<Image>>")
        {
            if (node.DisplayText.ToString().Length > 0)
            {
                string fileType = string.Empty;
                // The file name is escaped for the MySQL string literal. When no row matches, the
                // placeholder is kept.
                string _cmdStr = "SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(_cmdStr);

                if (dt.Rows.Count > 0)
                {
                    gif = iTextSharp.text.Image.GetInstance((byte[])dt.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            string img = "";

            //First try and get to it a different way.
            DataView dv = new DataView(_dtStudents);
            // If several student rows match, the last row's path is used.
            dv.RowFilter = "StuRefNum=" + pStuRefNum;
            if (dv.Count > 0)
            {
                foreach (DataRowView drv in dv)
                {
                    img = drv.Row["PhotoFilePath"].ToString();
                }
            }
            
            if (img.Length > 0)
            {
                // The stored path is relative and begins with ~. Prefixing the site root only
                // makes it a full Uri, so its query string can be parsed for SchoolYear, building
                // and image.
                string imgPath = img.Replace("~", "");
                Uri myUri = new Uri( GetSiteRoot() + imgPath);
                string schoolYear = HttpUtility.ParseQueryString(myUri.Query).Get("SchoolYear");
                string buildingNumber = HttpUtility.ParseQueryString(myUri.Query).Get("building");
                string image = HttpUtility.ParseQueryString(myUri.Query).Get("image");
                string filetype = string.Empty;

                // The photo table is named from the year and building read from the path, not from
                // the current selection.
                string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolYear, Convert.ToInt16(buildingNumber));
                string _cmdStr = "SELECT PictureData, FileType FROM " + table + " WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(image ?? "") + "';";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(_cmdStr);

                if (dt.Rows.Count > 0)
                {
                    // System.Drawing decodes whatever format was stored and writes JPEG bytes, so
                    // Image.GetInstance always receives a JPEG.
                    System.Drawing.Image imageDrawing = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])dt.Rows[0]["PictureData"]));
                    byte[] byteimg;
                    using (MemoryStream m = new MemoryStream())
                    {
                        imageDrawing.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byteimg = m.ToArray();
                    }
                    gif = iTextSharp.text.Image.GetInstance(byteimg);
                }
            }
        }
        return gif;
    }
    private static string GetSiteRoot()
    {
        string port = System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
        {
            port = String.Empty;
        }
        else
        {
            port = ":" + port;
        }

        string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        if (protocol == null || protocol == "0")
        {
            protocol = "http://";
        }
        else
        {
            protocol = "https://";
        }

        string sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;

        if (sOut.EndsWith("/"))
        {
            sOut = sOut.Substring(0, sOut.Length - 1);
        }
        return sOut;
    }
    //===================================================================================
    //Get PDF font and size
    //===================================================================================
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // The template's font name is first mapped through FormsSettings.Determine_Font.
        // FontFactory then resolves it, which relies on the fonts folder registered in
        // btn_print_Click.
        currentFontName = FormsSettings.Determine_Font(currentFontName);
        Font new_font;

        new_font = FontFactory.GetFont(currentFontName);
        // The style flags add up as iTextSharp bits: bold 1, italic 2, underline 4. Bold plus
        // underline gives 5.
        new_font.SetStyle((bold == true ? 1 : 0) + (italic == true ? 2 : 0) + (underline == true ? 4 : 0));
        new_font.Size = currentFontSize;

        return new_font;
    }

    //===================================================================================
    //Get AM-PM Attendance code Abbreviation
    //===================================================================================
    protected string GetPeriodAttCode(int attCode)
    {
        // Returns the short description from the last row in table 4 whose AmPmCode equals
        // attCode, or an empty string when none matches.
        string returnResult = "";
        foreach (DataRow dr in _dsAttendence.Tables[4].Rows)
        {
            if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
            {
                returnResult = dr["AMPMShortDesc"].ToString();
            }
        }
        return returnResult;
    }
    //===================================================================================
    //Format contact name, address, phones and emails
    //===================================================================================
    protected void DrawStuContactData(string theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        // Places text in the contact node's box, moved by xPos and yPos, inset by hPad on both
        // sides, and lowered by the descent like the other columns.
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent, (float)(conNode.Left + conNode.Width + xPos) - hPad, (float)pageSize.GetTop((float)(conNode.Top + yPos)) - descent, (float)((float)leading), GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }

    protected void DrawClassGradeData(string theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, ClassNodes clsNode, int hPad, double xPos, double yPos)
    {
        // Same placement as DrawStuContactData, applied to a class node's box.
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad, pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent, (float)(clsNode.Left + clsNode.Width + xPos) - hPad, (float)pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, (float)((float)leading), GetElementAlignment(clsNode.FontAlignment));
        ct.Go();
    }

    //===================================================================================
    //Get Element alignment from text string
    //===================================================================================
    protected int GetElementAlignment(string fontAlignment)
    {
        int eleAlign = 0;
        // Maps to iTextSharp alignment values: right 2, center 1, anything else left 0. The
        // comparison ignores case.
        switch (fontAlignment.ToLower())
        {
            case "right":
                eleAlign = 2;
                break;
            case "center":
                eleAlign = 1;
                break;
            default:
                eleAlign = 0;
                break;
        }
        return eleAlign;
    }

    /// <summary>
    /// Copies a Line item's attributes into a Lines object. Drawing uses only its top, left, height
    /// and width. Style attributes become true for any value other than "N".
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        VelleLor.Lines l = new VelleLor.Lines();

        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    l.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    l.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    l.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    l.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    l.FontAlignment = attr.Value;
                    break;
                case "frame":
                    l.Frame = attr.Value;
                    break;
                case "fontFamily":
                    l.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    l.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    l.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    l.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    l.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        arrLines.Add(l);
    }

    /// <summary>
    /// Uses the same attribute parsing as ProcessLine and stores the result in arrRectangles.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        VelleLor.Rectangles r = new VelleLor.Rectangles();

        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    r.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    r.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    r.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    r.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    r.FontAlignment = attr.Value;
                    break;
                case "frame":
                    r.Frame = attr.Value;
                    break;
                case "fontFamily":
                    r.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    r.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    r.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    r.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    r.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        arrRectangles.Add(r);
    }


    /// <summary>
    /// Uses the same attribute parsing and stores the result in arrMailingLabel. The label's text
    /// is taken from the contacts table when it is drawn.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        VelleLor.MailingLabel ml = new VelleLor.MailingLabel();
        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    ml.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    ml.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    ml.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    ml.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    ml.FontAlignment = attr.Value;
                    break;
                case "frame":
                    ml.Frame = attr.Value;
                    break;
                case "fontFamily":
                    ml.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    ml.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    ml.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    ml.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    ml.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        arrMailingLabel.Add(ml);
    }

    /// <summary>
    /// Parses a text, image or photo item. The type is kept so drawing can tell images from text.
    /// An item with no child node has no text and is not added to arrText.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        VelleLor.TextNodes t = new VelleLor.TextNodes();

        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    t.Type = attr.Value.ToString();
                    break;
                case "top":
                    t.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    t.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    t.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    t.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    t.FontAlignment = attr.Value;
                    break;
                case "frame":
                    t.Frame = attr.Value;
                    break;
                case "fontFamily":
                    t.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    t.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    t.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    t.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    t.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        // For image items, this child text is the library file name that LoadImage looks up.
        XmlNode childNode = node.FirstChild;

        if (childNode != null)
        {
            // Assign the text of the node            
            t.DisplayText = childNode.InnerText;
            // Replace the line feeds for the PDF
            t.DisplayText = t.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");
            // Replace the spaces for the PDF
            t.DisplayText = t.DisplayText.ToString().Replace("&nbsp;", " ");
            // Add the items to its arraylist
            arrText.Add(t);
        }
    }

    /// <summary>
    /// Parses every other FormItem into a report node, then reads extra children by type. These are
    /// template text for honor roll, absence, excuse and term choices for attendance, term and
    /// course list for course items, identifiers for standards and benchmarks, and a test ID for
    /// tests. Every node is added to arrStuInfo, whatever its type.
    /// </summary>
    protected void ProcessSnBInfoNodes(XmlNode node)
    {
        string tempStr = "";
        VelleLor.SnBReportNodes sInfo = new VelleLor.SnBReportNodes();

        foreach (XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    sInfo.Type = attr.Value;
                    break;
                case "top":
                    sInfo.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    sInfo.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    sInfo.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    sInfo.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    sInfo.FontAlignment = attr.Value;
                    break;
                case "frame":
                    sInfo.Frame = attr.Value;
                    break;
                case "fontFamily":
                    sInfo.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    sInfo.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    sInfo.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    sInfo.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    sInfo.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        if (sInfo.Type == "Honor Roll Status")
        {
            sInfo.Template = node.InnerText;
        }
        if (sInfo.Type == "<<Attendance>>")
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "AbsenceChoice":
                        sInfo.AttAbsChoice = childNode.InnerText;
                        break;
                    case "ExcusedChoice":
                        sInfo.AttExcChoice = childNode.InnerText;
                        break;
                    case "Term":
                        sInfo.AttTerm = childNode.InnerText;
                        break;
                }
            }
        }
        if (sInfo.Type == "<<Course Name>>" || sInfo.Type == "<<Course Grade>>" || sInfo.Type == "<<Course Teacher>>" || sInfo.Type == "<<Course Comment>>")
        {
            tempStr = "";
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Term":
                        sInfo.Term = childNode.InnerText;
                        break;
                    case "CourseNums":
                        // Course numbers are joined with a comma after each one, so 101 and 205
                        // give "101,205,". The course helpers place this string inside a CourseNum
                        // IN filter.
                        foreach (XmlNode cNums in childNode.ChildNodes)
                        {
                            if (cNums.Name == "CourseNum")
                            {
                                tempStr = tempStr + cNums.InnerText + ",";
                            }
                        }
                        break;
                }
            }

            sInfo.DisplayText = tempStr;
        }
        if (sInfo.Type == "<<Benchmark>>" || sInfo.Type == "<<Benchmark Result>>" || sInfo.Type == "<<Benchmark Comment>>")
        {
            ProcessStdBenchmarkNode(sInfo, node);
        }
        if (sInfo.Type == "<<Standard>>" || sInfo.Type == "<<Standard Result>>" || sInfo.Type == "<<Standard Comment>>")
        {
            ProcessStdBenchmarkNode(sInfo, node);
        }
        if (sInfo.Type == "<<Test Name>>" || sInfo.Type == "<<Test Score>>")
        {
            ProcessTestNode(sInfo, node);
        }
        arrStuInfo.Add(sInfo);
    }

    protected void ProcessTestNode(VelleLor.SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode childNode in xn.ChildNodes)
        {
            if (childNode.Name == "TestID")
            {
                cn.TestID = childNode.InnerText;
            }
            else
            {
                cn.TestID = "0";
            }
        }
    }

    /// <summary>
    /// Copies identifier children into the node. Any child with another name sets DisplayText to
    /// that element's name.
    /// </summary>
    protected void ProcessStdBenchmarkNode(VelleLor.SnBReportNodes cn, XmlNode xn)
    {
        foreach (XmlNode childNode in xn.ChildNodes)
        {
            switch (childNode.Name)
            {
                case "SubjectAreaID":
                    cn.SubjectAreaID = childNode.InnerText;
                    break;
                case "StandardID":
                    cn.StandardID = childNode.InnerText;
                    break;
                case "BenchmarkGroupID":
                    cn.BenchmarkGroupID = childNode.InnerText;
                    break;
                case "BenchmarkID":
                    cn.BenchmarkID = childNode.InnerText;
                    break;
                case "BenchmarkInstanceID":
                    cn.BenchmarkInstanceID = childNode.InnerText;
                    break;
                case "Term":
                    cn.Term = childNode.InnerText;
                    break;
                case "Style":
                    cn.StdBenchStyle = childNode.InnerText;
                    break;
                case "StandardInstanceID":
                    cn.StandardInstanceID = childNode.InnerText;
                    break;
                default:
                    cn.DisplayText = childNode.Name;
                    break;
            }
        }
    }
    /// <summary>
    /// Reads a contact group. Its group ID and type go onto a ContactTypes entry, and each
    /// ContactItems child becomes a ContactNodes entry tagged with the same group and type.
    /// Children are read in document order, so ContactGroupID and ContactType must come before
    /// ContactItems for the tags to be set.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        VelleLor.ContactNodes conNode = new VelleLor.ContactNodes();
        VelleLor.ContactTypes conType = new VelleLor.ContactTypes();

        foreach (XmlNode childNode in node.ChildNodes)
        {
            string tname = childNode.Name;
            switch (tname)
            {
                case "ContactGroupID":
                    conNode.GroupID = Convert.ToInt16(childNode.InnerText);
                    conType.GroupID = Convert.ToInt16(childNode.InnerText);
                    break;
                case "ContactType":
                    conNode.Type = Convert.ToInt16(childNode.InnerText);
                    conType.Type = Convert.ToInt16(childNode.InnerText);
                    break;
                case "ContactItems":
                    foreach (XmlNode cItemNode in childNode.ChildNodes)
                    {
                        VelleLor.ContactNodes cnode = new VelleLor.ContactNodes();
                        cnode = ProcessContactChildeNodes(cItemNode);
                        cnode.GroupID = conNode.GroupID;
                        cnode.Type = conNode.Type;
                        arrContacts.Add(cnode);
                    }
                    break;
            }
        }
        arrContactTypes.Add(conType);
    }

    /// <summary>
    /// Parses one contact item. TXT items take their text from the first child. Items other than
    /// TXT, LINE and BOX get a type description shortened by GetContactTypeValue; those three keep
    /// their type as the description.
    /// </summary>
    protected VelleLor.ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        VelleLor.ContactNodes conNode = new VelleLor.ContactNodes();

        foreach (XmlAttribute attr in xmlNode.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    if (attr.Value == "TXT")
                    {
                        XmlNode childNode = xmlNode.FirstChild;
                        conNode.DisplayText = childNode.InnerText;
                    }
                    if (attr.Value != "TXT" && attr.Value != "LINE" && attr.Value != "BOX")
                    {
                        conNode.TypeDescription = GetContactTypeValue(attr.Value);
                    }
                    else
                    {
                        conNode.TypeDescription = attr.Value;
                    }
                    break;
                case "top":
                    conNode.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    conNode.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    conNode.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    conNode.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    conNode.FontAlignment = attr.Value;
                    break;
                case "frame":
                    conNode.Frame = attr.Value;
                    break;
                case "fontFamily":
                    conNode.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    conNode.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    conNode.FontStyleBold = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleItalic":
                    conNode.FontStyleItalic = attr.Value == "N" ? false : true;
                    break;
                case "fontStyleUnderline":
                    conNode.FontStyleUnderline = attr.Value == "N" ? false : true;
                    break;
            }
        }
        return conNode;
    }

    /// <summary>
    /// Keeps the text before the first '(' and trims it, so "Home Phone (cell)" becomes "Home
    /// Phone". Without a '(' the whole string is returned, trimmed.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        string returnValue;
        string[] tempArr = cv.Split('(');
        returnValue = tempArr[0].Trim();
        return returnValue;
    }

    //===================================================================================
    //Get Student Select table
    //===================================================================================
    protected DataTable GetMasterStudentTable()
    {
        //table names
        string t1 = SqlTableDefinitions.GetAYearTablename("Students");
        // The student query is limited to pStuRefNum in the student's building. It joins contact
        // links that are used, marked for mailings and of record type 1, so one student can return
        // a row for each such link.
        string t2 = "static_kindergartengroups";
        string t3 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string t4 = "static_languages_nces";
        string t5 = "static_languages_iso";
        string t6 = "StuContactRefOther";
        string t7 = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string t8 = "StuContactRef";
        string t9 = "Contacts";

        string whereClause = "AND s.StuRefNum = " + pStuRefNum + " ";
        string whereClause2 = "";
        string qField3 = "";
        string joinClause1 = "";
        // Iowa buildings read the primary language from the ISO table and all others from the NCES
        // table. Both expose PriL_Num and PriL_Txt, so the callers do not depend on the state.
        if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "IA")
        {
            joinClause1 = " LEFT JOIN " + t5 + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
            qField3 = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
        }
        else
        {
            joinClause1 = " LEFT JOIN " + t4 + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
            qField3 = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
        }
        string qField2 = "";
        // Minnesota buildings take StateID from MarssAlternateID and all others from
        // GeneralStateID. Both appear as StateID for GetDisplayText.
        if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("MN"))
        {
            qField2 = ", scro.MarssAlternateID AS StateID";
        }
        else
        {
            qField2 = ", s.GeneralStateID AS StateID";
        }

        // GradeName shows the kindergarten group text for grade 0 and the grade number otherwise.
        // Ethnicity flags become Y for 2, N for 1 and blank otherwise. Lunch status letters become
        // words, with Paid as the fallback. Dates are formatted month/day/year.
        string cmdStr = "SELECT scr.FamRefNum , scr.FamilyNumber , s.StuRefNum , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber AS Building , s.BusNumber AS Bus , s.LockerNumber as Locker , s.LockerCombination AS Combination" +
                        ", s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , CONCAT(s.LastName, ', ', s.FirstName) AS LFName" +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName" +
                        ", CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName" +
                        ", scro.MarssAlternateID AS ID , s.StudentID AS StudentID , s.ResidentStatus AS ResidentStatus , s.Gender AS Sex , s.SocialSecurityNumber AS SSN , s.Transported AS Transported " + qField2 + ", s.Race AS Ethnicity" +
                        ", s.County , s.ResidentDistrict AS ResidentDist , t.Teacher AS Advisor , t.Email AS AdvisorEmail , s.IsMember " + qField3 + ", scro.Comments AS Comment , DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate" +
                        ", scro.BirthCountry AS BirthCountry , scro.Birthplace AS Birthplace , DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist , DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch , scro.LastSchoolAttended AS LastSchAttend" +
                        ", (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd , (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian" +
                        ", (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black , (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl" +
                        ", (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp , (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White" +
                        ", (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus" +
                        ", c.FirstName AS ContactFirstName , c.LastName AS ContactLastName , CONCAT(c.LastName, ', ', c.FirstName) AS ContactName , s.PhotoFilePath " +
                        "FROM " + t1 + " s LEFT JOIN " + t3 + " t ON s.Homeroom = t.TeacherNumber " + joinClause1 +
                        "LEFT JOIN " + t6 + " scro ON s.StuRefNum = scro.StuRefNum " +
                        "LEFT JOIN " + t2 + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                        "LEFT JOIN " + t7 + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "JOIN " + t8 + " scr ON s.StuRefNum = scr.StuRefNum " +
                        "JOIN " + t9 + " c ON scr.FamRefNum = c.FamRefNum " +
                        "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                        "AND scr.IsIncludeInMailings = 1 " +
                        "AND scr.RecordType = 1 " +
                        "AND scr.IsUsed = 1 " +
                        whereClause + whereClause2;

        return DataAccess.RunSqlQuerywithDataTable(cmdStr);
    }

    //===================================================================================
    //Get the text for display on the report card.
    //===================================================================================
    protected string GetDisplayText(VelleLor.SnBReportNodes stunode)
    {
        // Type of SnBReport Node
        string tempType = stunode.Type;

        // Custom Field Number
        int cfNumber = 0;

        // If it was a custom field, get the number of it
        if (tempType.IndexOf("<<Custom Field ") == 0)
        {
            // Custom fields carry their number in the type, so "<<Custom Field 3>>" gives 3 and
            // the type becomes "<<Custom Field>>". A value that is not a number raises a browser
            // alert, and field 0 is used.
            tempType = tempType.Replace("<<Custom Field ", "");
            tempType = tempType.Replace(">>", "");
            try
            {
                cfNumber = Convert.ToInt32(tempType);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            tempType = "<<Custom Field>>";
        }

        string returnText = "";
        // Maps each placeholder type to its source. Unknown types print as the type in
        // parentheses, e.g. "(<<Foo>>)", so an unmapped placeholder stays visible on the card.
        switch (tempType)
        {
            case "<<Current Date>>":
                returnText = DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                returnText = Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                returnText = GetDisplayString("StudentID");
                break;
            case "<<Name (L,F)>>":
                returnText = GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                returnText = GetDisplayString("LFMName");
                break;
            case "<<Legal Name>>":
                returnText = GetDisplayString("LegalName");
                break;
            case "<<Grade>>":
                returnText = GetDisplayString("GradeName");
                break;
            case "<<Sex>>":
                returnText = GetDisplayString("Sex");
                break;
            case "<<Locker>>":
                returnText = GetDisplayString("Locker");
                break;
            case "<<Bus #>>":
                returnText = GetDisplayString("Bus");
                break;
            case "<<Birth Date>>":
                returnText = GetDisplayString("BirthDate");
                break;
            case "<<Soc Sec #>>":
                returnText = GetDisplayString("SSN");
                break;
            case "<<State ID>>":
                returnText = GetDisplayString("StateID");
                break;
            case "<<Building #>>":
                returnText = GetDisplayString("Building");
                break;
            case "<<Resident Dist>>":
                // Iowa buildings take the resident district and county from the latest enrollment
                // history instead of the student row.
                if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("IA"))
                {
                    returnText = GetIowaEnrollmentHistory("ResidentDistrict");
                }
                else
                {
                    returnText = GetDisplayString("ResidentDist");
                }
                break;
            case "<<Height>>":
                returnText = GetHealthDisplayString("Height");
                break;
            case "<<Weight>>":
                returnText = GetHealthDisplayString("Weight");
                break;
            case "<<Advisor>>":
                returnText = GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                returnText = GetDisplayString("AdvisorEmail");
                break;
            case "<<County>>":
                if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("IA"))
                {
                    returnText = GetIowaEnrollmentHistory("ResidentCounty");
                }
                else
                {
                    returnText = GetDisplayString("County");
                }
                break;
            case "<<Benchmark>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Result>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Benchmark Comment>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Standard>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Standard Result>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Standard Comment>>":
                returnText = GetStdBenValue(stunode);
                break;
            case "<<Course Name>>":
                returnText = GetClassNameDisplayText(stunode);
                break;
            case "<<Course Teacher>>":
                returnText = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Grade>>":
                returnText = GetClassGradeDisplayText(stunode);
                break;
            case "<<Course Comment>>":
                returnText = GetClassGradeDisplayText(stunode);
                break;
            case "<<Attendance>>":
                returnText = GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                break;
            case "<<Custom Field>>":
                returnText = GetCustomField(cfNumber);
                break;
            case "<<Test Name>>":
                returnText = GetTestNameString(stunode);
                break;
            case "<<Test Score>>":
                returnText = GetTestNameString(stunode);
                break;
            case "<<Siblings>>":
                returnText = GetSiblings();
                break;
            default:
                returnText = "(" + tempType + ")";
                break;
        }
        return returnText;
    }

    /// <summary>
    /// Turns an attendance node's choices into a row label and a column. The label comes from
    /// Absent or Tardy with Exc, Unex or Both, or from Present. The column comes from a term code
    /// such as Q2 for Qtr2, Yr for Total or Smr for Summer. Tardy, Unex and T2 read the "Tdy Un"
    /// row's Tri2 column. An unmatched choice leaves the label empty, so no row matches and the
    /// result is empty.
    /// </summary>
    protected string GetAttendanceField(string abschc, string excchc, string term)
    {
        string attLabel = "";
        string attTerm = "";
        string result = "";

        switch (abschc)
        {
            case "Absent":
                switch (excchc)
                {
                    case "Exc":
                        attLabel = "Abs Ex";
                        break;
                    case "Unex":
                        attLabel = "Abs Un";
                        break;
                    case "Both":
                        attLabel = "AbsTtl";
                        break;
                }
                break;
            case "Tardy":
                switch (excchc)
                {
                    case "Exc":
                        attLabel = "Tdy Ex";
                        break;
                    case "Unex":
                        attLabel = "Tdy Un";
                        break;
                    case "Both":
                        attLabel = "TdyTot";
                        break;
                }
                break;
            case "Present":
                attLabel = "Present";
                break;
        }
        switch (term)
        {
            case "S1":
                attTerm = "Sem1";
                break;
            case "S2":
                attTerm = "Sem2";
                break;
            case "Q1":
                attTerm = "Qtr1";
                break;
            case "Q2":
                attTerm = "Qtr2";
                break;
            case "Q3":
                attTerm = "Qtr3";
                break;
            case "Q4":
                attTerm = "Qtr4";
                break;
            case "T1":
                attTerm = "Tri1";
                break;
            case "T2":
                attTerm = "Tri2";
                break;
            case "T3":
                attTerm = "Tri3";
                break;
            case "H1":
                attTerm = "Hex1";
                break;
            case "H2":
                attTerm = "Hex2";
                break;
            case "H3":
                attTerm = "Hex3";
                break;
            case "H4":
                attTerm = "Hex4";
                break;
            case "H5":
                attTerm = "Hex5";
                break;
            case "H6":
                attTerm = "Hex6";
                break;
            case "Yr":
                attTerm = "Total";
                break;
            case "Smr":
                attTerm = "Summer";
                break;
        }

        // Filters on student and label. The loop keeps the last matching row, which is the one
        // appended by the latest GetStudentAttendance call.
        DataView dv = new DataView(_dtAttendance);
        dv.RowFilter = "StuRefNum=" + pStuRefNum + " AND RowName='" + attLabel + "'";
        if (dv.Count > 0)
        {
            foreach (DataRowView drv in dv)
            {
                result = drv.Row[attTerm].ToString();
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the building's custom field table once. It returns DataField from the last row
    /// matching this student and field number, or an empty string.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string result = "";

        if (_dsCustomStuData.Tables.Count == 0)
        {
            string table = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_StudentData", Convert.ToInt32(pStuBuilding));
            string cmdStr = "SELECT * FROM " + table + ";";
            string[] tableNames = { table };
            string[] cmdStrings = { cmdStr };
            _dsCustomStuData = DataAccess.RunSqlQuerywithDataSet(cmdStrings, tableNames);
        }

        foreach (DataRow dr in _dsCustomStuData.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == pStuRefNum && Convert.ToInt32(dr["CustomFieldNum"]) == fieldNum)
            {
                result = dr["DataField"].ToString();
            }
        }
        return result;
    }

    /// <summary>
    /// Lists other students who share a record-type-1 family link with the selected student, one
    /// per line as "Last, First Middle Suffix (Grade)". Students with lunch status "A" or grade
    /// "98" are skipped, and the trailing newline is removed.
    /// </summary>
    protected string GetSiblings()
    {
        string result = "";
        string tempRefNum = "";
        ArrayList famRefNums = new ArrayList();
        ArrayList siblingStuRefNums = new ArrayList();

        // Identify a list of family ref nums of the student.
        foreach (DataRow dr in _dsContacts.Tables[0].Rows)
        {
            // Only consecutive repeats of a family reference are skipped, because tempRefNum
            // remembers just the previous one.
            if (dr["StuRefNum"].ToString() == pStuRefNum
                    && dr["RecordType"].ToString() == "1"
                    && dr["FamRefNum"].ToString() != tempRefNum)
            {
                tempRefNum = dr["FamRefNum"].ToString();
                famRefNums.Add(tempRefNum);
            }
        }

        // Identify a list of students with those family ref nums as students contact.
        foreach (string famRefNum in famRefNums)
        {
            foreach (DataRow dr in _dsContacts.Tables[0].Rows)
            {
                if (famRefNum == dr["FamRefNum"].ToString()
                        && dr["RecordType"].ToString() == "1"
                        && dr["StuRefNum"].ToString() != pStuRefNum)
                {
                    // Siblings are deduplicated, so a student reached through two families appears
                    // once.
                    if (siblingStuRefNums.Count == 0)
                    {
                        siblingStuRefNums.Add(dr["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool foundIt = false;
                        foreach (string srnum in siblingStuRefNums)
                        {
                            if (srnum == dr["StuRefNum"].ToString())
                            {
                                foundIt = true;
                            }
                        }
                        if (!foundIt)
                        {
                            siblingStuRefNums.Add(dr["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }

        // The students and lunch tables are loaded whole on first use and reused by later sibling
        // nodes.
        if (_dsSiblings.Tables.Count == 0)
        {
            string RunBuildingTable = SqlTableDefinitions.GetAYearTablename("Students");
            string stuLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string cmdStr = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName " +
                                "From " + RunBuildingTable + ";";
            string cmdStr2 = "Select StuRefNum, LunchStatus " +
                                "From " + stuLunchTable + ";";
            string[] tableNames = { RunBuildingTable, stuLunchTable };
            string[] cmdStrings = { cmdStr, cmdStr2 };
            _dsSiblings = DataAccess.RunSqlQuerywithDataSet(cmdStrings, tableNames);
        }

        foreach (string siblingStuRefNum in siblingStuRefNums)
        {
            bool include = true;
            foreach (DataRow dr in _dsSiblings.Tables[1].Rows)
            {
                if (dr["StuRefNum"].ToString() == siblingStuRefNum && dr["LunchStatus"].ToString() == "A")
                {
                    include = false;
                }
            }

            foreach (DataRow dr in _dsSiblings.Tables[0].Rows)
            {
                if (dr["StuRefNum"].ToString() == siblingStuRefNum && dr["Grade"].ToString() != "98")
                {
                    if (include)
                    {
                        result = result + dr["LastName"].ToString() + ", " + dr["FirstName"].ToString();
                        if (!string.IsNullOrEmpty(dr["MiddleName"].ToString()))
                        {
                            result = result + " " + dr["MiddleName"].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr["SuffixName"].ToString()))
                        {
                            result = result + " " + dr["SuffixName"].ToString();
                        }
                        result = result + " (" + dr["Grade"].ToString() + ")" + "\n";
                    }
                }
            }
        }
        // Drops the final newline. An empty list returns an empty string.
        if (result.Length > 0)
        {
            result = result.Remove(result.Length - 1, 1);
        }
        return result;
    }

    /// <summary>
    /// Returns column nType from the last _dtStudents row for the student, or an empty string when
    /// none matches. The column must be one that GetMasterStudentTable selects.
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string value1 = "";
        DataView dv = new DataView(_dtStudents);
        dv.RowFilter = "StuRefNum=" + pStuRefNum;
        if (dv.Count > 0)
        {
            foreach (DataRowView drv in dv)
            {
                value1 = drv.Row[nType].ToString();
            }
        }
        return value1;
    }

    /// <summary>
    /// A Test Name node reads the test's name by TestID. A Test Score node reads the student's
    /// scores for that test, ordered by test name and then date, and returns the first, which is
    /// the earliest dated score.
    /// </summary>
    protected string GetTestNameString(VelleLor.SnBReportNodes node)
    {
        string tempType = node.Type;
        string value1 = "";
        string table1 = "Static_TestCodes";
        string table2 = "TestScores";
        string table3 = "Static_TestCodes";
        string table4 = "static_standards_resulttypes";
        string table5 = "static_test_categories";
        string testID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(node.TestID ?? "");
        if (tempType.Equals("<<Test Name>>"))
        {
            DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT TestID, CategoryNumber, TestName, TestGroup " +
                                                                "FROM " + table1 + " WHERE TestID = '" + testID + "';");
            if (dt1.Rows.Count > 0)
            {
                value1 = dt1.Rows[0]["TestName"].ToString();
            }
            else
            {
                value1 = "";
            }
        }
        else
        {
            DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT t.CategoryNumber , z.CategoryName , z.RecordType , t.TestName" +
                                                    ", (CASE WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y') WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') ELSE DATE_FORMAT(s.Date, '%Y') END) AS Date" +
                                                    ", s.AutoSequenceID AS SequenceID , s.TestID , s.StuRefNum , s.Grade , s.Score , s.Result AS ResultNumber" +
                                                    ", u.ResultType , s.Percentile , s.Proficiency , s.TestScoresComment AS Comment " +
                                                    "FROM " + table2 + " s JOIN " + table3 + " t ON s.TestID = t.TestID " +
                                                    "LEFT JOIN " + table5 + " z ON t.CategoryNumber = z.CategoryNumber " +
                                                    "LEFT JOIN " + table4 + " u ON s.Result = u.ResultNumber " +
                                                    "WHERE s.StuRefNum = " + pStuRefNum + " AND s.TestID = '" + testID + "' ORDER BY t.TestName,s.Date;");
            if (dt1.Rows.Count > 0)
            {
                value1 = dt1.Rows[0]["Score"].ToString();
            }
            else
            {
                value1 = "";
            }
        }
        return value1;
    }

    /// <summary>
    /// Reads the student's newest health row of record type 5. Height comes from FieldA and Weight
    /// from FieldB.
    /// </summary>
    protected string GetHealthDisplayString(string nType)
    {
        string value1 = "";
        string table1 = "HealthHistory";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table1 + " WHERE StuRefNum = " + pStuRefNum + " AND RecordType=5 ORDER BY Date DESC LIMIT 1;");
        if (dt1.Rows.Count > 0)
        {
            if (nType.Equals("Height"))
            {
                value1 = dt1.Rows[0]["FieldA"].ToString();
            }
            else if (nType.Equals("Weight"))
            {
                value1 = dt1.Rows[0]["FieldB"].ToString();
            }
            else
            {
                value1 = "";
            }
        }
        return value1;
    }

    /// <summary>
    /// Returns the name of the highest-numbered course from the node's list that the student has a
    /// row for. A blank list returns an empty string. The filter and sort stay on dt_course_info's
    /// DefaultView until the next helper call replaces them.
    /// </summary>
    protected string GetClassNameDisplayText(VelleLor.SnBReportNodes node)
    {
        string returnResult = "";
        if (node.DisplayText.Trim() == "")
        {
            return returnResult;
        }
        dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum = " + pStuRefNum;
        dt_course_info.DefaultView.Sort = "CourseNum DESC";
        DataTable dt = dt_course_info.DefaultView.ToTable();
        if (dt.Rows.Count > 0)
        {
            returnResult = dt.Rows[0]["CourseName"].ToString();
        }
        return returnResult;

    }

    /// <summary>
    /// Returns teacher, comment or grade for the node's courses. Rows are sorted by course number
    /// descending and then term code ascending, and every qualifying row overwrites the result. The
    /// last qualifying row therefore wins: the lowest course number in its latest term.
    /// envelopeTerm is the node term's index in condTermNames.
    /// </summary>
    protected string GetClassGradeDisplayText(VelleLor.SnBReportNodes node)
    {
        string tempType = node.Type;
        string returnResult = "";
        short envelopeTerm = GetTermCode(node.Term);
        if (node.DisplayText.Trim() == "")
        {
            return returnResult;
        }
        dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + pStuRefNum;
        dt_course_info.DefaultView.Sort = "CourseNum DESC, TermCode ASC";
        DataTable dt = dt_course_info.DefaultView.ToTable();
        for (int rowCounter = 0; rowCounter < dt.Rows.Count; rowCounter++)
        {
            DataRow dr = dt.Rows[rowCounter];

            switch (tempType)
            {
                case "<<Course Teacher>>":
                    returnResult = dr["Teacher"].ToString();
                    break;
                case "<<Course Comment>>":
                    // A comment prints only when the row's grade for the node's term is above 0.
                    // Code 5 needs Qtr2Grade above 0, and codes 1 and 17 check YearGrade.
                    if (dr["TheComment"].ToString().Trim() != ""
                            && ((envelopeTerm == 2 && Convert.ToInt16(dr["Sem1Grade"]) > 0)
                                        || (envelopeTerm == 3 && Convert.ToInt16(dr["Sem2Grade"]) > 0)
                                        || (envelopeTerm == 4 && Convert.ToInt16(dr["Qtr1Grade"]) > 0)
                                        || (envelopeTerm == 5 && Convert.ToInt16(dr["Qtr2Grade"]) > 0)
                                        || (envelopeTerm == 6 && Convert.ToInt16(dr["Qtr3Grade"]) > 0)
                                        || (envelopeTerm == 7 && Convert.ToInt16(dr["Qtr4Grade"]) > 0)
                                        || (envelopeTerm == 8 && Convert.ToInt16(dr["Tri1Grade"]) > 0)
                                        || (envelopeTerm == 9 && Convert.ToInt16(dr["Tri2Grade"]) > 0)
                                        || (envelopeTerm == 10 && Convert.ToInt16(dr["Tri3Grade"]) > 0)
                                        || (envelopeTerm == 11 && Convert.ToInt16(dr["Hex1Grade"]) > 0)
                                        || (envelopeTerm == 12 && Convert.ToInt16(dr["Hex2Grade"]) > 0)
                                        || (envelopeTerm == 13 && Convert.ToInt16(dr["Hex3Grade"]) > 0)
                                        || (envelopeTerm == 14 && Convert.ToInt16(dr["Hex4Grade"]) > 0)
                                        || (envelopeTerm == 15 && Convert.ToInt16(dr["Hex5Grade"]) > 0)
                                        || (envelopeTerm == 16 && Convert.ToInt16(dr["Hex6Grade"]) > 0)
                                        || (envelopeTerm == 1 && Convert.ToInt16(dr["YearGrade"]) > 0)
                                        || (envelopeTerm == 17 && Convert.ToInt16(dr["YearGrade"]) > 0)))
                    {
                        returnResult = dr["TheComment"].ToString();
                    }
                    break;
                case "<<Course Grade>>":
                    // The grade is used only when IsTermInEnvelopeTerm accepts the section's
                    // TermCode for the node's term. The grade column is then chosen by the node's
                    // term text, so Q2 reads Qtr2GradeName.
                    if (Grades.IsTermInEnvelopeTerm((int)Convert.ToInt16(dr["TermCode"]), (int)envelopeTerm))
                    {
                        switch (node.Term)
                        {
                            case "Yr":
                                returnResult = dr["YearGradeName"].ToString();
                                break;
                            case "Q1":
                                returnResult = dr["Qtr1GradeName"].ToString();
                                break;
                            case "Q2":
                                returnResult = dr["Qtr2GradeName"].ToString();
                                break;
                            case "Q3":
                                returnResult = dr["Qtr3GradeName"].ToString();
                                break;
                            case "Q4":
                                returnResult = dr["Qtr4GradeName"].ToString();
                                break;
                            case "H1":
                                returnResult = dr["Hex1GradeName"].ToString();
                                break;
                            case "H2":
                                returnResult = dr["Hex2GradeName"].ToString();
                                break;
                            case "H3":
                                returnResult = dr["Hex3GradeName"].ToString();
                                break;
                            case "H4":
                                returnResult = dr["Hex4GradeName"].ToString();
                                break;
                            case "H5":
                                returnResult = dr["Hex5GradeName"].ToString();
                                break;
                            case "H6":
                                returnResult = dr["Hex6GradeName"].ToString();
                                break;
                            case "T1":
                                returnResult = dr["Tri1GradeName"].ToString();
                                break;
                            case "T2":
                                returnResult = dr["Tri2GradeName"].ToString();
                                break;
                            case "T3":
                                returnResult = dr["Tri3GradeName"].ToString();
                                break;
                            case "S1":
                                returnResult = dr["Sem1GradeName"].ToString();
                                break;
                            case "S2":
                                returnResult = dr["Sem2GradeName"].ToString();
                                break;
                            case "Smr":
                                returnResult = dr["SummerGradeName"].ToString();
                                break;
                        }
                    }
                    break;
            }
        }

        return returnResult;
    }

    /// <summary>
    /// The term code is the position of theStr in condTermNames, which btn_print_Click fills before
    /// any drawing. No match gives 0.
    /// </summary>
    protected short GetTermCode(string theStr)
    {
        // Default envelope code is 0
        short returnValue = 0;

        // 37 is the number of all term list
        for (short i = 0; i < 37; i++)
        {
            if (condTermNames[i].Equals(theStr))
            {
                returnValue = i;
                break;
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Finds the newest result and the definition name for a standard or benchmark node. It returns
    /// the name, the result ID or the comment, depending on the node type.
    /// </summary>
    protected string GetStdBenValue(VelleLor.SnBReportNodes node)
    {
        string type1 = node.Type;
        string ref1 = node.StandardID;
        string subj = node.SubjectAreaID;
        string inst1 = node.StandardInstanceID;
        string inst2 = node.BenchmarkInstanceID;
        string benID = node.BenchmarkID;
        string resultID = "";
        string comment = "";
        string filter1 = "";
        string filter2 = "";
        string filter3 = "";
        string sort1 = "";
        string term = node.Term.ToUpper();

        string returnStr = "";

        // Standards Benchmarks are handled here
        if (type1.Substring(0, 7) == "<<Stand")
        {
            // Standard nodes filter by subject and standard ID. The instance is added unless it is
            // ANY, and the upper-cased term is added unless it is ANY or blank. The name comes
            // from _dtStandardsDesc, matched by subject and ID.
            filter1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subj) + "'";
            filter2 = " AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(ref1) + "'";
            filter3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(ref1) + "'";
            if (inst1.ToUpper() != "ANY")
            {
                filter2 = filter2 + " AND StandardInstanceID='" + inst1 + "'";
            }
            if (term == "ANY" || term == "")
            {
                // Sorting by Date DESC puts the newest result first, with term and ResultID
                // breaking ties. The same sort is used with or without a term filter.
                sort1 = "Date DESC, Term, ResultID DESC";
            }
            else
            {
                filter2 = filter2 + "AND Term='" + term + "'";
                sort1 = "Date DESC, Term, ResultID DESC";
            }
            _dtStandards.DefaultView.RowFilter = filter1 + filter2;
            _dtStandards.DefaultView.Sort = sort1;
            DataTable dt = _dtStandards.DefaultView.ToTable();
            if (dt.Rows.Count > 0)
            {
                resultID = dt.Rows[0]["ResultID"].ToString();
                comment = dt.Rows[0]["Comment"].ToString();
            }
            _dtStandardsDesc.DefaultView.RowFilter = filter1 + filter3;
            DataTable dt2 = _dtStandardsDesc.DefaultView.ToTable();
            if (dt2.Rows.Count > 0)
            {
                returnStr = dt2.Rows[0]["Name"].ToString();
            }
        }
        // Benchmarks are handled here
        else
        {
            // Benchmark nodes filter by subject, standard and benchmark group, then by benchmark
            // ID and instance. The description lookup matches ID against the benchmark ID.
            filter1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(subj) +
                        "' AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(ref1) +
                        "' AND BenchmarkGroupID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(node.BenchmarkGroupID) + "'";
            filter2 = " AND BenchmarkID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benID) + "'";
            filter3 = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(benID) + "'";
            if (inst2.ToUpper() != "ANY")
            {
                filter2 = filter2 + " AND BenchmarkInstanceID='" + inst2 + "'";
            }
            if (term == "ANY" || term == "")
            {
                sort1 = "Date DESC, Term, ResultID DESC";
            }
            else
            {
                filter2 = filter2 + "AND Term='" + term + "'";
                sort1 = "Date DESC, Term, ResultID DESC";
            }
            _dtBenchmarks.DefaultView.RowFilter = filter1 + filter2;
            _dtBenchmarks.DefaultView.Sort = sort1;
            DataTable dt = _dtBenchmarks.DefaultView.ToTable();
            if (dt.Rows.Count > 0)
            {
                resultID = dt.Rows[0]["ResultID"].ToString();
                comment = dt.Rows[0]["Comment"].ToString();
            }
            _dtBenchmarksDesc.DefaultView.RowFilter = filter1 + filter3;
            DataTable dt2 = _dtBenchmarksDesc.DefaultView.ToTable();
            if (dt2.Rows.Count > 0)
            {
                returnStr = dt2.Rows[0]["Name"].ToString();
            }
        }

        // <<Standard>> and <<Benchmark>> keep the definition name found above. The result and
        // comment types replace it with the newest row's value.
        switch (type1)
        {
            case "<<Benchmark Comment>>":
                returnStr = comment;
                break;
            case "<<Benchmark Result>>":
                returnStr = resultID;
                break;
            case "<<Benchmark>>":
                break;
            case "<<Standard Comment>>":
                returnStr = comment;
                break;
            case "<<Standard Result>>":
                returnStr = resultID;
                break;
            case "<<Standard>>":
                break;
            default:
                returnStr = "";
                break;
        }
        return returnStr;
    }

    /// <summary>
    /// Uses s1 when it is longer than one character. Otherwise an s2 starting with G or C becomes
    /// Grade or Course plus its number, so "G07" gives "Grade 7" and "C12" gives "Course 12". Any
    /// other s2 passes through unchanged, and if both inputs are short the result is empty.
    /// </summary>
    protected string DetermineInstanceName(string s1, string s2)
    {
        string returnStr = "";
        if (s1.Length > 1)
        {
            returnStr = s1;
        }
        else if (s2.Length > 1)
        {
            if (s2.Substring(0, 1) == "G")
            {
                returnStr = "Grade " + Convert.ToInt16(s2.Substring(1)).ToString();
            }
            else if (s2.Substring(0, 1) == "C")
            {
                returnStr = "Course " + Convert.ToInt16(s2.Substring(1)).ToString();
            }
            else
            {
                returnStr = s2;
            }
        }
        return returnStr;
    }

    /// <summary>
    /// Accepts an end day only while the family's flag is set, the day is above the previous end,
    /// and it is no later than the year's last school day. A day below the previous end clears the
    /// flag. For quarters 45, 90, 40, 180, the 40 returns 0 and clears the flag, so the 180 also
    /// returns 0. A day equal to the previous end, or 0, returns 0 but keeps validating.
    /// </summary>
    protected short GetValidatedEndDay(int prior_term_end_day_number, short set_end_day_number, ref bool continue_validating_term)
    {
        // Calculate the term end day
        string envelopeTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        int lastSchoolDayNumber = 0;
        string cmdStr = "SELECT LastSchoolDayNumber FROM " + envelopeTable + ";";
        DataTable dtDates = DataAccess.RunSqlQuerywithDataTable(cmdStr);
        // The last school day is queried again on every call and read from the first row.
        lastSchoolDayNumber = Convert.ToInt32(dtDates.Rows[0]["LastSchoolDayNumber"]);

        if (continue_validating_term == true)
        {
            if (set_end_day_number < prior_term_end_day_number) { continue_validating_term = false; }
            else if (set_end_day_number > 0 && set_end_day_number <= lastSchoolDayNumber && set_end_day_number > prior_term_end_day_number) { return set_end_day_number; }
        }
        return 0;
    }

    /// <summary>
    /// Loads all enrollment history once, newest sequence first. It then returns the field from the
    /// first row for the student, which is the most recent.
    /// </summary>
    protected string GetIowaEnrollmentHistory(string fieldName)
    {
        if (_dsIowaEnrollmentHistory.Tables.Count == 0)
        {
            // Get the enrollment history
            string _enrolHisttableName = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string _cmdStr2 = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty " +
                                "FROM " + _enrolHisttableName + " e " +
                                "ORDER BY e.SequenceID DESC;";
            string[] _tableArray2 = { _cmdStr2 };
            string[] _tableNameArray2 = { _enrolHisttableName };
            _dsIowaEnrollmentHistory = DataAccess.RunSqlQuerywithDataSet(_tableArray2, _tableNameArray2);
        }
        string returnValue = "";

        // look for the value on the most recent point in the enrollment history
        foreach (DataRow dr in _dsIowaEnrollmentHistory.Tables[0].Rows)
        {
            if (dr["StuRefNum"].ToString() == pStuRefNum)
            {
                returnValue = dr[fieldName].ToString();
                break;
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Changing the term type only changes which term list is shown.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
    }

    /// <summary>
    /// Shows the single term list for the selected type (4, 2, 8, 11 or 35). Any other type leaves
    /// visibility as it was.
    /// </summary>
    protected void ManageTerms()
    {
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                break;
            case 35:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                break;
        }
    }

    /// <summary>
    /// Reads IsSBReportCardsCheck from the admin info of the student's building. True enables
    /// printing and shows the access panel. False hides the access panel, shows the disabled
    /// message and disables the print button.
    /// </summary>
    protected bool CheckAccess()
    {
        bool results = Convert.ToBoolean(LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum()).Rows[0]["IsSBReportCardsCheck"]);
        if (results == true)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            btn_print.Enabled = true;

        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            if (!results)
                lbl_no_access.Text = "Standards and Benchmarks Report Cards is currently disabled at this student's building.";
            else
                lbl_no_access.Text = "This feature has been disabled at this student's building.";

            btn_print.Enabled = false;
        }

        return results;
    }

    /// <summary>
    /// Binds the parent's students to the drop-down. Each value has the form StuRefNum-Building,
    /// which GetStuRefNum and GetStuBuildingNum split.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuilding";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }

    /// <summary>
    /// Changing the student resets the stored student and building, reruns the access check and
    /// translation, and puts the term type back to the first entry.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        pStuRefNum = GetStuRefNum();
        pStuBuilding = GetStuBuildingNum();

        if (pStuRefNum.Length > 0)
        {
            CheckAccess();
        }
        if (parent_language != "en")
        {
            TranslateLanguage();
        }

        ddl_term_types.SelectedIndex = 0;
        ManageTerms();

        update_panel_main.Update();
    }

    /// <summary>
    /// For example, "1234-5" gives "1234".
    /// </summary>
    protected string GetStuRefNum()
    {
        string[] stu = ddl_student_names.SelectedValue.ToString().Split('-');
        return stu[0];
    }

    /// <summary>
    /// For example, "1234-5" gives "005", padded to three digits before it is used in table names
    /// and licence lookups.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        string[] stu = ddl_student_names.SelectedValue.ToString().Split('-');
        return stu[1].PadLeft(3, '0');
    }

    protected string StudentName()
    {
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Only Spanish has translations. Any other non-English code keeps the English text.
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
