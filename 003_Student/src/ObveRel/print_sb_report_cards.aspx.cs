using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text.RegularExpressions;
using System.Web;

namespace ObveRel
{
    public partial class online_student_print_sb_report_cards : System.Web.UI.Page
    {
        #region Member Data Items
        /// <summary>
        /// Line elements parsed from the current form by ProcessLine and drawn as filled bars in
        /// CreatePDF. CreatePDF swaps in a new empty list before reading each attached form, so
        /// lines from one template never appear on another template's page.
        /// </summary>
        private ArrayList arrLines = new ArrayList();
        /// <summary>
        /// Rectangle outlines parsed by ProcessRectangle and stroked in CreatePDF. Like the other
        /// arr lists, it is rebuilt empty for each attached form before that form's FormItem nodes
        /// are read.
        /// </summary>
        private ArrayList arrRectangles = new ArrayList();
        /// <summary>
        /// Mailing-label blocks collected by ProcessMailingLabel. They come from the form's
        /// MailingLabel elements, which are read separately from the FormItem nodes.
        /// </summary>
        private ArrayList arrMailingLabel = new ArrayList();
        /// <summary>
        /// Literal text boxes from FormItem nodes of type Text. ProcessText adds an entry only when
        /// the node has child content, so every entry drawn in CreatePDF has the node's inner text
        /// as its DisplayText.
        /// </summary>
        private ArrayList arrText = new ArrayList();
        /// <summary>
        /// Every FormItem whose type is not Line, Rectangle or Text lands here as an SnBReportNodes
        /// entry. Two readers depend on it. GetStudentAttendance scans it for
        /// &lt;&lt;Attendance&gt;&gt; nodes to choose which periods to count, and CreatePDF draws
        /// each entry using text from GetDisplayText. The form must therefore be parsed before
        /// either of them runs.
        /// </summary>
        private ArrayList arrStuInfo = new ArrayList();
        private ArrayList arrContacts = new ArrayList();
        private ArrayList arrContactTypes = new ArrayList();
        /// <summary>
        /// One-student detail table from GetMasterStudentTable, set at the start of each print.
        /// GetDisplayString filters it by pStuRefNum and reads the column named after the field.
        /// The column aliases in that query are therefore the keys that text fields depend on.
        /// </summary>
        private DataTable _dtStudents = new DataTable();
        /// <summary>
        /// In-memory attendance summary. Each GetStudentAttendance call appends seven rows: Abs Un,
        /// Abs Ex, AbsTtl, TdyTot, Tdy Un, Tdy Ex and Present. Each row holds one double per
        /// grading period plus a Total. GetAttendanceField finds a cell by RowName and column name
        /// and keeps the last matching row, so the values from the most recently processed form are
        /// the ones shown.
        /// </summary>
        private DataTable _dtAttendance = new DataTable();
        /// <summary>
        /// The student's standard results for the form being drawn. CreatePDF reloads this table
        /// per form when the building is licensed for standards and benchmarks. Calculated rows get
        /// their ResultID from the cutoff table, and rows with neither a result nor a comment are
        /// removed.
        /// </summary>
        private DataTable _dtStandards = new DataTable();
        /// <summary>
        /// Benchmark counterpart of _dtStandards. It is loaded and trimmed the same way, and
        /// GetStdBenValue filters it on subject, standard, benchmark group and benchmark IDs.
        /// </summary>
        private DataTable _dtBenchmarks = new DataTable();
        /// <summary>
        /// Standard names keyed by SubjectAreaID and ID, loaded once per print in btn_print_Click.
        /// GetStdBenValue filters it to turn a &lt;&lt;Standard&gt;&gt; field into the standard's
        /// name.
        /// </summary>
        private DataTable _dtStandardsDesc = new DataTable();
        /// <summary>
        /// Benchmark names keyed by SubjectAreaID, StandardID, BenchmarkGroupID and ID.
        /// &lt;&lt;Benchmark&gt;&gt; fields are resolved against this table the same way standards
        /// are.
        /// </summary>
        private DataTable _dtBenchmarksDesc = new DataTable();
        /// <summary>
        /// Custom-field data for the whole building. It is loaded by the first GetCustomField call
        /// of a request and reused by later fields, because the load only runs while the set still
        /// has no tables.
        /// </summary>
        private DataSet _dsCustomStuData = new DataSet();
        /// <summary>
        /// GetPeriodAttCode reads the fifth table of this set to turn an AM/PM attendance code into
        /// its short description.
        /// </summary>
        private DataSet _dsAttendence = new DataSet();
        /// <summary>
        /// Enrollment-history cache used for Iowa buildings. GetIowaEnrollmentHistory loads it on
        /// first use, sorted by descending SequenceID, so the first row found for a student is that
        /// student's newest.
        /// </summary>
        private DataSet _dsIowaEnrollmentHistory = new DataSet();
        /// <summary>
        /// Form templates attached to at least one student in the building, with one row per form
        /// Name and its Content bytes. CreatePDF selects from this table by Name, so it must be
        /// loaded before CreatePDF runs.
        /// </summary>
        private DataTable dt_Forms_Templates = new DataTable();
        //
        private static string[] termNames_dummy = new string[37];
        /// <summary>
        /// Static, so every request for this page shares it. BuildConstTermNames refills it on each
        /// print click. GetTermCode turns a term label into that label's index in these 37 slots,
        /// and the index is then used as the term code.
        /// </summary>
        private static string[] condTermNames = new string[37];
        private static string[] yearCondTermNames_dummy = new string[37];
        //
        private DataTable dt_course_info;
        //
        private bool continue_validating_sem = true;
        /// <summary>
        /// Per-term-type flags passed by ref to GetValidatedEndDay. Once one period's end day falls
        /// below the end day of the period before it, the flag turns false, and every later end day
        /// of that term type comes back as 0. The flags start true on each request because the page
        /// object is new each time.
        /// </summary>
        private bool continue_validating_qtr = true;
        private bool continue_validating_tri = true;
        private bool continue_validating_hex = true;
        private bool continue_validating_summer = true;
        /// <summary>
        /// Last school-day numbers of each grading period, filled from the EndingDays table in
        /// btn_print_Click. They bound the attendance splits and the
        /// CalculateStudentAttendanceCounts ranges: a later period runs from the previous period's
        /// end day plus one up to its own end day. A value of 0 means the setting failed validation
        /// or was never set.
        /// </summary>
        int end_day_sem_1;
        int end_day_sem_2;
        int end_day_sem_3_dummy;
        int end_day_sem_4_dummy;
        int end_day_sem_5_dummy;
        int end_day_sem_6_dummy;
        int end_day_qtr_1;
        int end_day_qtr_2;
        int end_day_qtr_3;
        int end_day_qtr_4;
        int end_day_qtr_5_dummy;
        int end_day_qtr_6_dummy;
        int end_day_tri_1;
        int end_day_tri_2;
        int end_day_tri_3;
        int end_day_tri_4_dummy;
        int end_day_tri_5_dummy;
        int end_day_tri_6_dummy;
        int end_day_hex_1;
        int end_day_hex_2;
        int end_day_hex_3;
        int end_day_hex_4;
        int end_day_hex_5;
        int end_day_hex_6;
        int end_day_summer;
        int end_day_summer_dummy;
        #endregion

        #region Form Load and Event Routines
        /// <summary>
        /// Chooses the master page before the control tree is built. ASP.NET only lets
        /// MasterPageFile change during PreInit or earlier, which is why this is done here and not
        /// in Page_Load.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            // Mobile clients get the mobile master page; every other client gets the standard
            // student master page.
            if (PrireTia.Common.DetermineMobile() == true)
            {
                this.Page.MasterPageFile = "~/Mobile.master";
            }
            else
            {
                this.Page.MasterPageFile = "~/ZENRETIX_online_student.master";
            }
        }
        /// <summary>
        /// Registers btn_print for a full postback on every request, because a partial UpdatePanel
        /// postback could not deliver the PDF that btn_print_Click writes to the response. On the
        /// first load only, it decides from a session flag whether the report is offered. If it is,
        /// it copies the student into view state and fills the term selectors.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Because this is reporting, we don't want to disable the button/etc after its first click
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_print);

            // Postbacks skip this block and rely on view state for pStuRefNum, pStuBuilding,
            // p_studentDt and the control selections made here.
            if (!Page.IsPostBack)
            {
                // Convert.ToBoolean returns false for a null object, so a session that lacks this
                // entry falls through to the no-access branch.
                bool isSBint = Convert.ToBoolean(Session["IsStudentSBReportCardsCheck"]);
                if (isSBint == true)
                {
                    ///////////////////////////////////////
                    // Allow User Access to Functionality  
                    ph_access.Visible = true;
                    ph_no_access.Visible = false;
                    btn_print.Visible = true;
                    //
                    ///////////////////////////////////////
                    p_studentDt = (DataTable)ObveRel.Student.GetSessionObj("OnlineStudentDT");
                    //
                    ///////////////////////////////////////
                    // Obtain student building #, store in viewstate
                    if (p_studentDt != null)
                    {
                        // Only the first row of the session student table is used. The reference
                        // number and building are kept in view state so the print postback still
                        // has them after the session table has been read.
                        pStuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                        // Building numbers are left-padded to three digits, so 7 becomes 007. The
                        // pStuBuilding digit check still accepts this, and Convert.ToInt32 later
                        // turns it back into 7 for building table names.
                        pStuBuilding = p_studentDt.Rows[0]["DbBuildingNumber"].ToString().PadLeft(3, '0');
                        ///////////////////////////////////////
                        // Load Page Level Details
                        ddl_term_types.DataSource = ElsaVo.Courses.LoadTermTypes();
                        // TermTypeID is the value the rest of the page switches on: 2, 4, 8, 11
                        // and 35 in ManageTerms and btn_print_Click. The description is only shown
                        // to the user.
                        ddl_term_types.DataValueField = "TermTypeID";
                        ddl_term_types.DataTextField = "TermTypeDescription";
                        ddl_term_types.DataBind();
                        // #1  Full Year - Police Only
                        // #17 Full Year - Single
                        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
                        ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));
                        // Calling ManageTerms right after the default selection makes the visible
                        // radio list match the dropdown on first load. Later changes go through
                        // ddl_term_types_SelectedIndexChanged.
                        ddl_term_types.SelectedIndex = 0;
                        //
                        //
                        ManageTerms();
                        //
                        this.rbl_Semesters.SelectedValue = "1";
                        // Starts these lists on value 1. btn_print_Click reads SelectedItem from
                        // whichever list matches the chosen term type, so each of these lists has
                        // a choice to return.
                        this.rbl_Quarters.SelectedValue = "1";
                        this.rbl_Trimesters.SelectedValue = "1";
                        this.rbl_Weeks.SelectedValue = "1";
                    }
                    else
                    {
                        // Without the session student table there is no student to report on, so
                        // the user is sent to the session-timeout page.
                        HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                    }
                }
                else
                {
                    ///////////////////////////////////////
                    // Deny User Access to Functionality
                    ph_access.Visible = false;
                    // Hides the report options and the print button and shows the explanation
                    // label instead.
                    ph_no_access.Visible = true;
                    btn_print.Visible = false;
                    //
                    // Which message are we going to show
                    if (isSBint == false)
                    {
                        lbl_no_access.Text = "Standards and Benchmarks Report Cards is currently disabled at this student's building.";
                    }
                    else
                    {
                        lbl_no_access.Text = "This feature has been disabled at this student's building.";
                    }
                }
                //
                //
                this.update_panel_main.Update();
            }
        }
        /// <summary>
        /// Student reference number kept in view state between the first load and the print
        /// postback. The getter returns the stored text only when it is digits with an optional
        /// leading minus, such as 1042 or -7. A missing or differently shaped value reads as an
        /// empty string. The value is concatenated into SQL text and DataView filters throughout
        /// the page.
        /// </summary>
        private string pStuRefNum
        {
            get
            {
                // The pattern is anchored at both ends, so the whole stored text must match; 12a
                // or a blank string are rejected.
                if (ViewState["pStuRefNum"] != null && Regex.IsMatch(ViewState["pStuRefNum"].ToString(), @"^-?\d+$"))
                    return (ViewState["pStuRefNum"].ToString());
                else
                    return (String.Empty);
            }
            set
            {
                ViewState["pStuRefNum"] = value;
            }
        }
        /// <summary>
        /// Zero-padded building number kept in view state and checked with the same digit pattern
        /// as pStuRefNum. It selects the building-specific table names and license specs, usually
        /// after Convert.ToInt32.
        /// </summary>
        private string pStuBuilding
        {
            get
            {
                if (ViewState["pStuBuilding"] != null && Regex.IsMatch(ViewState["pStuBuilding"].ToString(), @"^-?\d+$"))
                    return (ViewState["pStuBuilding"].ToString());
                else
                    return (String.Empty);
            }
            set
            {
                ViewState["pStuBuilding"] = value;
            }
        }
        /// <summary>
        /// The online-student DataTable copied from session into view state, so it travels with the
        /// page in its hidden view-state field. Returns null when it was never set.
        /// </summary>
        public DataTable p_studentDt
        {
            get
            {
                DataTable pHolder;
                pHolder = (DataTable)ViewState["OnlineStudentDT"];
                if (pHolder != null) return pHolder;
                else return null;
            }
            set
            {
                ViewState["OnlineStudentDT"] = value;
            }
        }
        /// <summary>
        /// Builds and streams the report card. The order matters. Term names, the student table,
        /// the form templates, course grades with translated names, period end days, attendance
        /// splits and the standards lookups are all placed in fields or locals before CreatePDF
        /// draws, because the drawing code reads them. The response ends here with the PDF, or with
        /// an alert when no student row was found.
        /// </summary>
        public void btn_print_Click(Object sender, EventArgs e)
        {
            // Paper size chosen on the page. CreatePDF lets Legal or Letter here override each
            // template's own FormSize.
            string overrideFormSize = this.rbl_paper_size.SelectedValue;

            // Refills the static term-name arrays. GetTermCode reads condTermNames when a course
            // grade or comment field resolves its term label.
            ElsaVo.Courses.BuildConstTermNames(ref termNames_dummy, ref condTermNames, ref yearCondTermNames_dummy);
            // Must come before CreatePDF, which runs once for each row of this table, and before
            // any GetDisplayString call, which reads its columns.
            _dtStudents = GetMasterStudentTable();
            //
            ///////////////////////////////////////////
            // Obtain Standards & Benchmarks forms that are attached to this student.
            string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.student_sb_forms, Convert.ToInt32(pStuBuilding));
            string strTemplateTableName = "Templates_StandardsBenchmarkForms";
            // Joins the template table to the building's attachment table, so only forms attached
            // to some student are loaded. GROUP BY Name leaves one template per name, and
            // CreatePDF picks from these by Name.
            string strSQLForms = "SELECT sbf.Name, sbf.Content FROM " + strTemplateTableName + " sbf JOIN " + strTableName +
                " ssbf ON ssbf.FormName = sbf.Name GROUP BY sbf.Name ORDER BY sbf.Name;";
            dt_Forms_Templates = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLForms);
            //
            ///////////////////////////////////////////
            // Obtain needed student data for reporting.
            string strStuTableName = SqlTableDefinitions.GetAYearTablename(TblYrNames.Students);
            string strScheduleGradesTablename = SqlTableDefinitions.GetAYearTablename(TblYrNames.ScheduleGrades);
            string strScheduleGradesOtherTablename = SqlTableDefinitions.GetAYearTablename(TblYrNames.ScheduleGradesOther);
            string strCourseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.Courses, Convert.ToInt32(pStuBuilding));
            string strCourseSectionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.CourseSections, Convert.ToInt32(pStuBuilding));
            string strGradeValueTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SysInfo_GradeValues, Convert.ToInt32(pStuBuilding));
            string strGradeSchemeTablename = "static_gradingschemes";
            string strTeacherTablename = SqlTableDefinitions.GetAYearTablename(TblYrNames.SysInfo_Teachers);
            string strEndingDaysTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.EndingDays, Convert.ToInt32(pStuBuilding));
            string strAttendanceTableName = SqlTableDefinitions.GetAYearTablename(TblYrNames.Attendance_View);
            string strCommentTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SysInfo_Comments, Convert.ToInt32(pStuBuilding));
            string strSBStandardResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_StandardResults, Convert.ToInt32(pStuBuilding));
            string strSBStandardResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_StandardResultsCalculated, Convert.ToInt32(pStuBuilding));
            string strSBBenchmarkResultsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_BenchmarkResults, Convert.ToInt32(pStuBuilding));
            string strSBBenchmarkResultsCalculatedTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_BenchmarkResultsCalculated, Convert.ToInt32(pStuBuilding));
            string strSBStandardsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_Standards, Convert.ToInt32(pStuBuilding));
            string strSBBenchmarksTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_Benchmarks, Convert.ToInt32(pStuBuilding));
            string strSQL = "";
            //
            DataTable dt_grade_vals_sb = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + strGradeValueTableName + ";");
            //
            int iTermTypeId; iTermTypeId = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
            //
            int iTerm; iTerm = 0;
            // Only the radio list for the chosen term type is read. Term types other than these
            // five leave iTerm at 0.
            switch (iTermTypeId)
            {
                case 4:
                    iTerm = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                    break;
                case 2:
                    iTerm = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                    break;
                case 8:
                    iTerm = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                    break;
                case 11:
                    iTerm = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                    break;
                case 35:
                    iTerm = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                    break;
            }
            //
            DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT s.StuRefNum " +
                ", s.StudentID " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                ", s.Grade " +
                ", s.IsInHonorRoll " +
                ", t.Teacher " +
                ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
                ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
                ", sgo.Earned AS PrevCreditEarned " +
                ", sgo.Attempted AS PrevCreditAttempted " +
                ", sgo.GradePoints AS PrevGradePoints  " +
                ", sgo.PrevNumRaisedGrades  " +
                "FROM " + strStuTableName + " s " +
                "JOIN " + strScheduleGradesOtherTablename + " sgo ON s.StuRefNum = sgo.StuRefNum " +
                "LEFT JOIN " + strTeacherTablename + " t ON t.TeacherNumber = s.Homeroom " +
                "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                "AND s.StuRefNum = " + pStuRefNum + ";");
            //
            ///////////////////////////////////////////
            // Build Student Attendance Data table.
            DataColumn auto = new DataColumn();
            // A new page instance is created for each request, so these column definitions go into
            // a fresh, empty table on each print click. The column names are the ones
            // GetAttendanceField maps from form term labels. Total holds the sum over the term
            // type chosen in GetStudentAttendance.
            auto.DataType = System.Type.GetType("System.Int64");
            auto.ColumnName = "StuRefNum";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.String");
            auto.ColumnName = "RowName";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Sem1";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Sem2";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Qtr1";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Qtr2";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Qtr3";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Qtr4";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Tri1";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Tri2";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Tri3";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex1";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex2";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex3";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex4";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex5";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Hex6";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Summer";
            _dtAttendance.Columns.Add(auto);
            //
            auto = new DataColumn();
            auto.DataType = System.Type.GetType("System.Double");
            auto.ColumnName = "Total";
            _dtAttendance.Columns.Add(auto);
            //
            ////////////////////////////////////////////
            // Obtain Grading Periods' Last Day #s for calculations.
            DataTable dt_EndDays = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + strEndingDaysTablename + ";");
            //
            for(int i = 0; i < dt_EndDays.Rows.Count; i++)
            {
                // LineNumber selects which grading periods end on this day. One line can close
                // several term types at once; for example, LineNumber 8 closes semester 2, quarter
                // 4, trimester 3 and hex 6.
                Int16 lineNum = Convert.ToInt16(dt_EndDays.Rows[i]["LineNumber"]);
                Int16 endDayNum = Convert.ToInt16(dt_EndDays.Rows[i]["Value"]);
                // Each period's lower bound is the field holding the previous period's end at the
                // moment this row is read. If the row for that earlier period has not been
                // processed yet, the field is still 0, and the check uses 0 as the bound.
                if (lineNum == 1)
                {
                    // LineNumber 1 closes only hex 1. As a first period, its lower bound is 0.
                    this.end_day_hex_1 = this.GetValidatedEndDay(0, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 2)
                {
                    // LineNumber 2 is the end of quarter 1, so it is also the lower bound for
                    // quarter 2 at LineNumber 4.
                    this.end_day_qtr_1 = this.GetValidatedEndDay(0, endDayNum, ref continue_validating_qtr);
                }
                if (lineNum == 3)
                {
                    // LineNumber 3 ends trimester 1 and hex 2. Hex 2 is kept only if it falls
                    // after hex 1's end day.
                    this.end_day_tri_1 = this.GetValidatedEndDay(0, endDayNum, ref continue_validating_tri);
                    this.end_day_hex_2 = this.GetValidatedEndDay(this.end_day_hex_1, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 4)
                {
                    // LineNumber 4 ends semester 1, quarter 2 and hex 3. Each is checked against
                    // the period before it within its own term type.
                    this.end_day_sem_1 = this.GetValidatedEndDay(0, endDayNum, ref continue_validating_sem);
                    this.end_day_qtr_2 = this.GetValidatedEndDay(this.end_day_qtr_1, endDayNum, ref continue_validating_qtr);
                    this.end_day_hex_3 = this.GetValidatedEndDay(this.end_day_hex_2, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 5)
                {
                    // LineNumber 5 ends trimester 2 and hex 4.
                    this.end_day_tri_2 = this.GetValidatedEndDay(this.end_day_tri_1, endDayNum, ref continue_validating_tri);
                    this.end_day_hex_4 = this.GetValidatedEndDay(this.end_day_hex_3, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 6)
                {
                    // LineNumber 6 ends quarter 3.
                    this.end_day_qtr_3 = this.GetValidatedEndDay(this.end_day_qtr_2, endDayNum, ref continue_validating_qtr);
                }
                if (lineNum == 7)
                {
                    // LineNumber 7 ends hex 5.
                    this.end_day_hex_5 = this.GetValidatedEndDay(this.end_day_hex_4, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 8)
                {
                    // LineNumber 8 is the end point shared by the final period of every term type.
                    this.end_day_sem_2 = this.GetValidatedEndDay(this.end_day_sem_1, endDayNum, ref continue_validating_sem);
                    this.end_day_qtr_4 = this.GetValidatedEndDay(this.end_day_qtr_3, endDayNum, ref continue_validating_qtr);
                    this.end_day_tri_3 = this.GetValidatedEndDay(this.end_day_tri_2, endDayNum, ref continue_validating_tri);
                    this.end_day_hex_6 = this.GetValidatedEndDay(this.end_day_hex_5, endDayNum, ref continue_validating_hex);
                }
                if (lineNum == 9)
                {
                    // Summer is checked against its own field, which is 0 unless set earlier. Any
                    // positive end day up to the year's last school day is therefore kept.
                    this.end_day_summer = this.GetValidatedEndDay(this.end_day_summer, endDayNum, ref continue_validating_summer);
                }
            }
            //
            ////////////////////////////////////////////
            // Get Student Grades for terms selected.
            string strTermListSQL;
            // Limits the course query to the TermCode list for the term picked in the visible
            // radio list. The fragment starts with AND and is appended directly after the
            // StuRefNum condition of the query below.
            strTermListSQL = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(iTerm) + ")";
            //
            DataTable dt_comments2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT CommentNumber, Comment " +
                "FROM " + strCommentTablename + ";");
            //
            strSQL = "SELECT " +
                "s.StuRefnum" +
                ", CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " +
                ", c.CourseNum " +
                ", c.CourseName " +
                ", c.Weight " +
                ", c.GradCreditVal " +
                ", c.GpaVal " +
                ", c.CourseTermType " +
                ", c.GradingSchemeID " +
                ", c.IsReportCard " +
                ", c.IsTermExam " +
                ", c.IsHonorRoll " +
                ", c.GradingScale " +
                ", cs.SectionID " +
                ", cs.Period " +
                ", cs.TermCode " +
                ", t.Teacher " +
                ", gs.IsYearSem1Gr  " +
                ", gs.IsTermGrade " +
                ", gs.IsSubTerm1Gr " +
                ", gs.IsSubTerm2Gr " +
                ", gs.IsSubTerm3Gr " +
                ", gs.Divisor  " +
                ", sg.ExamGrade  " +
                ", SPACE(2) AS ExamGradeName " +
                ", 0 AS Qtr1ExamGrade " +
                ", SPACE(2) AS Qtr1ExamGradeName " +
                ", sg.Qtr1Grade  " +
                ", SPACE(2) AS Qtr1GradeName " +
                ", 0 AS Qtr2ExamGrade " +
                ", SPACE(2) AS Qtr2ExamGradeName " +
                ", sg.Qtr2Grade  " +
                ", SPACE(2) AS Qtr2GradeName " +
                ", 0 AS Qtr3ExamGrade " +
                ", SPACE(2) AS Qtr3ExamGradeName " +
                ", sg.Qtr3Grade " +
                ", SPACE(2) AS Qtr3GradeName " +
                ", 0 AS Qtr4ExamGrade " +
                ", SPACE(2) AS Qtr4ExamGradeName " +
                ", sg.Qtr4Grade  " +
                ", SPACE(2) AS Qtr4GradeName " +
                ", 0 AS Sem1ExamGrade " +
                ", SPACE(2) AS Sem1ExamGradeName " +
                ", sg.Sem1Grade  " +
                ", SPACE(2) AS Sem1GradeName " +
                ", 0 AS Sem2ExamGrade " +
                ", SPACE(2) AS Sem2ExamGradeName " +
                ", sg.Sem2Grade  " +
                ", SPACE(2) AS Sem2GradeName " +
                ", 0 AS Tri1ExamGrade " +
                ", SPACE(2) AS Tri1ExamGradeName " +
                ", sg.Tri1Grade  " +
                ", SPACE(2) AS Tri1GradeName " +
                ", 0 AS Tri2ExamGrade " +
                ", SPACE(2) AS Tri2ExamGradeName " +
                ", sg.Tri2Grade  " +
                ", SPACE(2) AS Tri2GradeName " +
                ", 0 AS Tri3ExamGrade " +
                ", SPACE(2) AS Tri3ExamGradeName " +
                ", sg.Tri3Grade  " +
                ", SPACE(2) AS Tri3GradeName " +
                ", 0 AS Hex1ExamGrade " +
                ", SPACE(2) AS Hex1ExamGradeName " +
                ", sg.Hex1Grade  " +
                ", SPACE(2) AS Hex1GradeName " +
                ", 0 AS Hex2ExamGrade " +
                ", SPACE(2) AS Hex2ExamGradeName " +
                ", sg.Hex2Grade  " +
                ", SPACE(2) AS Hex2GradeName " +
                ", 0 AS Hex3ExamGrade " +
                ", SPACE(2) AS Hex3ExamGradeName " +
                ", sg.Hex3Grade  " +
                ", SPACE(2) AS Hex3GradeName " +
                ", 0 AS Hex4ExamGrade " +
                ", SPACE(2) AS Hex4ExamGradeName " +
                ", sg.Hex4Grade  " +
                ", SPACE(2) AS Hex4GradeName " +
                ", 0 AS Hex5ExamGrade " +
                ", SPACE(2) AS Hex5ExamGradeName " +
                ", sg.Hex5Grade  " +
                ", SPACE(2) AS Hex5GradeName " +
                ", 0 AS Hex6ExamGrade " +
                ", SPACE(2) AS Hex6ExamGradeName " +
                ", sg.Hex6Grade " +
                ", SPACE(2) AS Hex6GradeName " +
                ", 0 AS SummerExamGrade " +
                ", SPACE(2) AS SummerExamGradeName " +
                ", sg.SummerGrade " +
                ", SPACE(2) AS SummerGradeName " +
                ", 0 AS YearExamGrade " +
                ", SPACE(2) AS YearExamGradeName " +
                ", sg.YearGrade " +
                ", SPACE(2) AS YearGradeName " +
                ", sg.TermComment " +
                ", SPACE(40) AS TheComment " +
                ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride  " +
                ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride  " +
                "FROM " + strStuTableName + " s " +
                "JOIN " + strScheduleGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + strCourseSectionTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + strCourseTablename + " c ON c.CourseNum = cs.CourseNum " +
                "LEFT JOIN " + strTeacherTablename + " t ON t.TeacherNumber = cs.Teacher " +
                "JOIN " + strGradeSchemeTablename + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                "AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL AND cs.Period<>255 AND cs.Period IS NOT NULL " +
                "AND s.StuRefNum = " + pStuRefNum + " " +
                strTermListSQL +
                "ORDER BY s.StuRefNum;";
            //
            dt_course_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
            // For each course row, fills the blank columns the query created with SPACE() and 0.
            // These are the grade name for every period, the comment text, and the exam grade
            // copied into the column for the section's term. GetClassNameDisplayText and
            // GetClassGradeDisplayText later read these columns from dt_course_info.
            for (int j = 0; j < dt_course_info.Rows.Count; j++)
            {
                Int32 stuCommentNumber;
                // TermComment holds a comment number. It is matched below against the comment
                // table to fill TheComment.
                stuCommentNumber = Convert.ToInt32(dt_course_info.Rows[j]["TermComment"]);
                //
                ////////////////////////////////////////////////////
                // Save Name from Grade Value File in memory table
                for (int gvTemp = 0; gvTemp < dt_grade_vals_sb.Rows.Count; gvTemp++)
                {
                    Int32 my_line_number;
                    string my_name;

                    // Each grade column stores a grade-value LineNumber, and a column equal to
                    // this line receives the value's Name. For example, Qtr1Grade 4 and a grade
                    // value on LineNumber 4 named B+ give Qtr1GradeName B+. A column with no
                    // matching line keeps its two spaces from the query.
                    my_line_number = Convert.ToInt32(dt_grade_vals_sb.Rows[gvTemp]["LineNumber"]);
                    my_name = dt_grade_vals_sb.Rows[gvTemp]["Name"].ToString();
                    // All 18 grade columns of the row are compared with each grade value. The exam
                    // name set here is copied below into the exam column for the section's term.
                    if (Convert.ToInt32(dt_course_info.Rows[j]["ExamGrade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["ExamGradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["YearGrade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["YearGradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Qtr1Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Qtr1GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Qtr2Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Qtr2GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Qtr3Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Qtr3GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Qtr4Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Qtr4GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Sem1Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Sem1GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Sem2Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Sem2GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Tri1Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Tri1GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Tri2Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Tri2GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Tri3Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Tri3GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex1Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex1GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex2Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex2GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex3Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex3GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex4Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex4GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex5Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex5GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["Hex6Grade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["Hex6GradeName"] = my_name;
                    }
                    if (Convert.ToInt32(dt_course_info.Rows[j]["SummerGrade"]) == my_line_number)
                    {
                        dt_course_info.Rows[j]["SummerGradeName"] = my_name;
                    }
                }
                //
                /////////////////////////////////////////////////////////////
                // Obtain Comment text, using output recordset from above
                for (int cTemp = 0; cTemp < dt_comments2.Rows.Count; cTemp++)
                {
                    Int32 my_comment_number;
                    string my_comment;

                    my_comment_number = Convert.ToInt32(dt_comments2.Rows[cTemp]["CommentNumber"]);
                    my_comment = dt_comments2.Rows[cTemp]["Comment"].ToString();
                    // A later comment row with the same number would overwrite an earlier one.
                    // When no number matches, TheComment keeps the 40 spaces from the query.
                    if (stuCommentNumber == my_comment_number)
                    {
                        dt_course_info.Rows[j]["TheComment"] = my_comment;
                    }
                }
                //
                /////////////////////////////////////////////////////////////
                // Translate Grade Data
                Class_Globals.en_terms my_term;
                Class_Globals.en_term_types my_course_term_type;
                Int32 my_exam_grade;
                string my_exam_grade_name;
                bool my_is_year_sem1_grade;
                //
                my_term = (Class_Globals.en_terms)Convert.ToInt32(dt_course_info.Rows[j]["TermCode"]);
                my_course_term_type = (Class_Globals.en_term_types)Convert.ToInt32(dt_course_info.Rows[j]["CourseTermType"]);
                my_exam_grade = Convert.ToInt32(dt_course_info.Rows[j]["ExamGrade"]);
                my_exam_grade_name = dt_course_info.Rows[j]["ExamGradeName"].ToString();
                // IsYearSem1Gr comes from the course's grading scheme. For year-long courses it
                // sends the exam to the Year columns instead of the period columns.
                my_is_year_sem1_grade = Convert.ToBoolean(dt_course_info.Rows[j]["IsYearSem1Gr"]);
                //
                /////////////////////////////////////////////////////////////
                // Determine if Year or Semester the grade
                if (my_course_term_type == Class_Globals.en_term_types.YEAR || my_course_term_type == Class_Globals.en_term_types.YEAR_SINGLE)
                {
                    // For year courses with this scheme flag, the exam counts as the year exam and
                    // is recorded only from a section in the second semester or third trimester.
                    // Sections in other terms leave every exam column at 0.
                    if (my_is_year_sem1_grade == true)
                    {
                        if (my_term == Class_Globals.en_terms.S2 || my_term == Class_Globals.en_terms.T3)
                        {
                            dt_course_info.Rows[j]["YearExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["YearExamGradeName"] = my_exam_grade_name;
                        }
                    }
                    else
                    {
                        // A full-year term code records no exam here. Semester, trimester and
                        // summer codes go to their own exam columns.
                        if (my_term == Class_Globals.en_terms.YEAR) { }
                        else if (my_term == Class_Globals.en_terms.S1)
                        {
                            dt_course_info.Rows[j]["Sem1ExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["Sem1ExamGradeName"] = my_exam_grade_name;
                        }
                        else if (my_term == Class_Globals.en_terms.S2)
                        {
                            dt_course_info.Rows[j]["Sem2ExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["Sem2ExamGradeName"] = my_exam_grade_name;
                        }
                        else if (my_term == Class_Globals.en_terms.T1)
                        {
                            dt_course_info.Rows[j]["Tri1ExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["Tri1ExamGradeName"] = my_exam_grade_name;
                        }
                        else if (my_term == Class_Globals.en_terms.T2)
                        {
                            dt_course_info.Rows[j]["Tri2ExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["Tri2ExamGradeName"] = my_exam_grade_name;
                        }
                        else if (my_term == Class_Globals.en_terms.T3)
                        {
                            dt_course_info.Rows[j]["Tri3ExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["Tri3ExamGradeName"] = my_exam_grade_name;
                        }
                        else if (my_term == Class_Globals.en_terms.SUMMER)
                        {
                            dt_course_info.Rows[j]["SummerExamGrade"] = my_exam_grade;
                            dt_course_info.Rows[j]["SummerExamGradeName"] = my_exam_grade_name;
                        }
                    }
                }
                else
                {
                    // Courses that are not year-long map the term code one to one onto the
                    // matching period exam column. YEAR, and any code not listed, leave the exam
                    // columns at 0.
                    if (my_term == Class_Globals.en_terms.YEAR) { }
                    else if (my_term == Class_Globals.en_terms.S1)
                    {
                        dt_course_info.Rows[j]["Sem1ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Sem1ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.S2)
                    {
                        dt_course_info.Rows[j]["Sem2ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Sem2ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.Q1)
                    {
                        dt_course_info.Rows[j]["Qtr1ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Qtr1ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.Q2)
                    {
                        dt_course_info.Rows[j]["Qtr2ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Qtr2ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.Q3)
                    {
                        dt_course_info.Rows[j]["Qtr3ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Qtr3ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.Q4)
                    {
                        dt_course_info.Rows[j]["Qtr4ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Qtr4ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.T1)
                    {
                        dt_course_info.Rows[j]["Tri1ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Tri1ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.T2)
                    {
                        dt_course_info.Rows[j]["Tri2ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Tri2ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.T3)
                    {
                        dt_course_info.Rows[j]["Tri3ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Tri3ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H1)
                    {
                        dt_course_info.Rows[j]["Hex1ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex1ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H2)
                    {
                        dt_course_info.Rows[j]["Hex2ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex2ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H3)
                    {
                        dt_course_info.Rows[j]["Hex3ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex3ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H4)
                    {
                        dt_course_info.Rows[j]["Hex4ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex4ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H5)
                    {
                        dt_course_info.Rows[j]["Hex5ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex5ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.H6)
                    {
                        dt_course_info.Rows[j]["Hex6ExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["Hex6ExamGradeName"] = my_exam_grade_name;
                    }
                    else if (my_term == Class_Globals.en_terms.SUMMER)
                    {
                        dt_course_info.Rows[j]["SummerExamGrade"] = my_exam_grade;
                        dt_course_info.Rows[j]["SummerExamGradeName"] = my_exam_grade_name;
                    }
                }
            } // For i = 0 To dt_course_info.Rows.Count - 1
            //
            ////////////////////////////////////////////
            // Obtain Student Attendance Data
            strSQL = "SELECT " +
                "s.StuRefNum " +
                ", s.Grade " +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                ", a.DayNumber " +
                ", a.AmCode " +
                ", a.PmCode " +
                "FROM " + strStuTableName + " s " +
                "JOIN " + strAttendanceTableName + " a ON s.StuRefNum = a.StuRefNum " +
                "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND s.StuRefNum = " + pStuRefNum + ";";
            // Attendance day rows for this student come back through CalcAttendanceSpecialDays for
            // the building. The resulting dt is split by period below.
            DataTable dt = RalraTo.Attendance.CalcAttendanceSpecialDays(strSQL, Convert.ToInt32(pStuBuilding));
            //
            /////////////////////////////////////////////////
            // Load attendance data into structures for semester processing
            DataTable dt_attendance_sem1a, dt_attendance_sem2a, dt_attendance_qtr1a;
            DataTable dt_attendance_qtr2a, dt_attendance_qtr3a, dt_attendance_qtr4a;
            DataTable dt_attendance_tri1a, dt_attendance_tri2a, dt_attendance_tri3a;
            DataTable dt_attendance_hex1a, dt_attendance_hex2a, dt_attendance_hex3a;
            DataTable dt_attendance_hex4a, dt_attendance_hex5a, dt_attendance_hex6a;
            DataTable dt_attendance_suummera;
            DataTable dt_attendance_sem_dummy1, dt_attendance_sem_dummy2, dt_attendance_sem_dummy3, dt_attendance_sem_dummy4;
            DataTable dt_attendance_qtr_dummy1, dt_attendance_qtr_dummy2;
            DataTable dt_attendance_tri_dummy1, dt_attendance_tri_dummy2, dt_attendance_tri_dummy3;
            //
            dt_attendance_sem1a = null;
            dt_attendance_sem2a = null;
            dt_attendance_qtr1a = null;
            dt_attendance_qtr2a = null;
            dt_attendance_qtr3a = null;
            dt_attendance_qtr4a = null;
            dt_attendance_tri1a = null;
            dt_attendance_tri2a = null;
            dt_attendance_tri3a = null;
            dt_attendance_hex1a = null;
            dt_attendance_hex2a = null;
            dt_attendance_hex3a = null;
            dt_attendance_hex4a = null;
            dt_attendance_hex5a = null;
            dt_attendance_hex6a = null;
            dt_attendance_suummera = null;
            dt_attendance_sem_dummy1 = null;
            dt_attendance_sem_dummy2 = null;
            dt_attendance_sem_dummy3 = null;
            dt_attendance_sem_dummy4 = null;
            dt_attendance_qtr_dummy1 = null;
            dt_attendance_qtr_dummy2 = null;
            dt_attendance_tri_dummy1 = null;
            dt_attendance_tri_dummy2 = null;
            dt_attendance_tri_dummy3 = null;
            // Reused buffer of six end days. Before each ObtainAttendanceByTerm call it is loaded
            // with the end days of one term type, in period order starting with the first period.
            int[] daylist = new int[6];
            daylist[0] = this.end_day_sem_1;
            daylist[1] = this.end_day_sem_2;
            daylist[2] = this.end_day_sem_3_dummy;
            daylist[3] = this.end_day_sem_4_dummy;
            daylist[4] = this.end_day_sem_5_dummy;
            daylist[5] = this.end_day_sem_6_dummy;
            // Splits dt into per-period tables through the ref parameters, using the end days in
            // daylist as boundaries. Semesters fill the first two outputs. The same dt is passed
            // to every later call.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(2, 3, daylist, ref dt, ref dt_attendance_sem1a, ref dt_attendance_sem2a, 
                ref dt_attendance_sem_dummy1, ref dt_attendance_sem_dummy2, ref dt_attendance_sem_dummy3, ref dt_attendance_sem_dummy4);
            daylist[0] = this.end_day_qtr_1;
            daylist[1] = this.end_day_qtr_2;
            daylist[2] = this.end_day_qtr_3;
            daylist[3] = this.end_day_qtr_4;
            daylist[4] = this.end_day_qtr_5_dummy;
            daylist[5] = this.end_day_qtr_6_dummy;
            // Quarters fill four outputs from the four quarter end days.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(4, 7, daylist, ref dt, ref dt_attendance_qtr1a, ref dt_attendance_qtr2a,
                ref dt_attendance_qtr3a, ref dt_attendance_qtr4a, ref dt_attendance_qtr_dummy1, ref dt_attendance_qtr_dummy2);
            daylist[0] = this.end_day_tri_1;
            daylist[1] = this.end_day_tri_2;
            daylist[2] = this.end_day_tri_3;
            daylist[3] = this.end_day_tri_4_dummy;
            daylist[4] = this.end_day_tri_5_dummy;
            daylist[5] = this.end_day_tri_6_dummy;
            // Trimesters fill three outputs from the three trimester end days.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(8, 10, daylist, ref dt, ref dt_attendance_tri1a, ref dt_attendance_tri2a,
                ref dt_attendance_tri3a, ref dt_attendance_tri_dummy1, ref dt_attendance_tri_dummy2, ref dt_attendance_tri_dummy3);
            daylist[0] = this.end_day_hex_1;
            daylist[1] = this.end_day_hex_2;
            daylist[2] = this.end_day_hex_3;
            daylist[3] = this.end_day_hex_4;
            daylist[4] = this.end_day_hex_5;
            daylist[5] = this.end_day_hex_6;
            // Hex periods use all six end days and all six outputs.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(11, 16, daylist, ref dt, ref dt_attendance_hex1a, ref dt_attendance_hex2a, 
                ref dt_attendance_hex3a, ref dt_attendance_hex4a, ref dt_attendance_hex5a, ref dt_attendance_hex6a);
            daylist[0] = this.end_day_summer;
            daylist[1] = this.end_day_summer_dummy;
            daylist[2] = this.end_day_summer_dummy;
            daylist[3] = this.end_day_summer_dummy;
            daylist[4] = this.end_day_summer_dummy;
            daylist[5] = this.end_day_summer_dummy;
            // Summer has a single end day in slot 0, and its table comes back in
            // dt_attendance_suummera. The remaining ref slots reuse locals from the earlier calls.
            RalraTo.Attendance_thread_safe.ObtainAttendanceByTerm(35, 35, daylist, ref dt, ref dt_attendance_suummera, ref dt_attendance_tri_dummy1,
                ref dt_attendance_tri_dummy2, ref dt_attendance_tri_dummy3, ref dt_attendance_qtr_dummy1, ref dt_attendance_qtr_dummy2);
            //
            ////////////////////////////////////////////
            // Obtain S&B Result Defs/Grade Scales
            DataTable dt_calcresults = new DataTable();
            // Only licensed buildings load the result cutoffs and the standard and benchmark
            // names. Otherwise dt_calcresults stays an empty table and the two description tables
            // stay as they were created.
            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_StdsAndBenchmarks == true)
            {
                string strSBResultsDefsTablename; strSBResultsDefsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_ResultDefs,Convert.ToInt32(pStuBuilding));
                // Cutoffs per subject area, highest first. CreatePDF picks the first cutoff that a
                // calculated result reaches.
                dt_calcresults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + strSBResultsDefsTablename + " ORDER BY SubjectAreaID, Cutoff DESC;");
                //
                string strSQLSB; strSQLSB = "SELECT SubjectAreaID, ID, Name FROM " + strSBStandardsTablename + ";";
                _dtStandardsDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLSB);
                // CaseSensitive makes DataView filters on this table compare IDs exactly, so
                // subject or standard IDs that differ only in letter case are kept apart.
                _dtStandardsDesc.CaseSensitive = true;
                //
                strSQLSB = "SELECT SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name FROM " + strSBBenchmarksTablename + ";";
                _dtBenchmarksDesc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLSB);
                _dtBenchmarksDesc.CaseSensitive = true;
            }
            //
            ////////////////////////////////////////////////////////////////
            // Initial PDF Layout
            Document document = new Document();
            Font bfTimes8 = this.GetCurrentFont("Arial", 8, false, false, false);
            iTextSharp.text.pdf.draw.LineSeparator solidline = new iTextSharp.text.pdf.draw.LineSeparator() { Offset = -6f };
            string tempFile;
            FileStream fs;

            // The PDF is written to a temporary file first and streamed to the client once the
            // document is closed.
            tempFile = Path.GetTempFileName();
            fs = new FileStream(tempFile, FileMode.Create);
            // Binds the document to the file stream. Everything CreatePDF draws through
            // writer.DirectContent ends up in this file.
            PdfWriter writer = PdfWriter.GetInstance(document, fs);
            //
            ////////////////////////////////////////////////////////////////
            // data needed for 'special' fields
            Lic_Base lic = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding);
            string buildingInfo;
            buildingInfo = lic.lic_City + " " + lic.lic_State+ "  " + lic.lic_Zip;
            string schoolYear;
            schoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" +
                ( Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1 ).ToString();
            string currentDate;
            currentDate = System.DateTime.Now.Date.Month.ToString() + "/" + 
                System.DateTime.Now.Date.Day.ToString() + "/" +
                System.DateTime.Now.Date.Year.ToString();
            //
            ////////////////////////////////////////////////////////////////
            // For each student create a stationary page based upon selected 
            // service type and report contents.
            if (_dtStudents.Rows.Count > 0)
            {
                // Registers the fonts folder under the application, so FontFactory.GetFont in
                // GetCurrentFont can find fonts by the names that
                // MelveTor.FormsSettings.Determine_Font returns.
                FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
                bool BlnData = false;
                string theFileName = "Standards_Benchmarks_Report_Card.pdf";
                // The document is opened once. Each attached form then starts its own page inside
                // CreatePDF.
                document.Open();
                foreach (DataRow dr in _dtStudents.Rows)
                {
                    // Each call passes the page's pStuRefNum rather than the row's value; the
                    // student table is already filtered to that student. A true result means at
                    // least one element was drawn.
                    if (this.CreatePDF(this.pStuRefNum, dt_calcresults, ref document, writer, overrideFormSize, 
                        dt_attendance_sem1a, dt_attendance_sem2a, dt_attendance_qtr1a, dt_attendance_qtr2a, 
                        dt_attendance_qtr3a, dt_attendance_qtr4a, dt_attendance_tri1a, dt_attendance_tri2a, 
                        dt_attendance_tri3a, dt_attendance_hex1a, dt_attendance_hex2a, dt_attendance_hex3a, 
                        dt_attendance_hex4a, dt_attendance_hex5a, dt_attendance_hex6a, dt_attendance_suummera))
                    {
                        BlnData = true;
                    }
                }
                // When nothing was drawn, a message paragraph is written instead, so the returned
                // PDF still has content that explains the empty report.
                if (!BlnData)
                {
                    document.Add(new Paragraph("No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students."));
                }
                // Closing the document also closes the writer and, by iText's default, the file
                // stream, so the file is complete before it is sent below.
                document.Close();
                ///////////////
                // Display files
                FileInfo theFactSheetFile = new FileInfo(tempFile);
                // Clears anything already buffered so the response body is only the PDF. It is
                // sent as an attachment named Standards_Benchmarks_Report_Card.pdf.
                Response.Clear();
                Response.AppendHeader("content-disposition", "attachment;filename=" + theFileName);
                Response.ContentType = "application/pdf";
                Response.WriteFile(theFactSheetFile.FullName);
                Response.Flush();
                // The temporary file is deleted after Flush has pushed its bytes to the client.
                // Response.End then stops the request so no page markup follows the PDF.
                theFactSheetFile.Delete();
                Response.End();
            }
            else
            {
                // No student row matched, so the browser gets an alert instead of a file.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this,
                    typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No forms are attached to the selected students.  Please adjust your selection criteria or attach forms to students.'); </script>", false);
            }
        }
        #endregion

        #region Query Routines
        //////////////////////////////////////////
        protected void GetStudentAttendance(string StuRefNum,
            DataTable dt_attendance_sem1, DataTable dt_attendance_sem2, DataTable dt_attendance_qtr1,
            DataTable dt_attendance_qtr2, DataTable dt_attendance_qtr3, DataTable dt_attendance_qtr4,
            DataTable dt_attendance_tri1, DataTable dt_attendance_tri2, DataTable dt_attendance_tri3, 
            DataTable dt_attendance_hex1, DataTable dt_attendance_hex2, DataTable dt_attendance_hex3, 
            DataTable dt_attendance_hex4, DataTable dt_attendance_hex5, DataTable dt_attendance_hex6, DataTable dt_attendance_summer)
        {
            // Counts excused, unexcused and total absences and tardies, plus days present, for
            // each grading period the current form asks about. It then appends seven summary rows
            // to _dtAttendance for GetAttendanceField to read. The form's <<Attendance>> nodes in
            // arrStuInfo choose the term types, and the building's ParentReportCardTerm limits how
            // many periods are counted. Each period is counted by CalculateStudentAttendanceCounts
            // over its own day range, and each result is read from the first row it returns.
            DataRow drAbsentUnexcused;
            DataRow drAbsentExcused;
            DataRow drAbsentTotal;
            DataRow drTardyTotal;
            DataRow drTardyUnexcused;
            DataRow drTardyExcused;
            DataRow drPresent;
            // termType picks which period columns are summed into Total at the end: 2 for
            // semesters, 4 for quarters, 8 for trimesters, 11 for hex and 35 for summer. If it
            // stays 0, Total is left unset, and GetAttendanceField shows an empty string for it.
            int termType = 0;
            // One flag per term-type letter found in the form's attendance nodes. Several can be
            // true when a form shows more than one term type.
            bool blnYear = false;
            bool blnSem = false;
            bool blnQtr = false;
            bool blnTri = false;
            bool blnHex = false;
            bool blnSummer = false;
            //
            //
            // Semester
            double doubleAttS1AbsentExc = 0;
            double doubleAttS2AbsentExc = 0;
            double doubleAttS1AbsentTotal = 0;
            double doubleAttS2AbsentTotal = 0;
            double doubleAttS1TardyTotal = 0;
            double doubleAttS2TardyTotal = 0;
            double doubleAttS1TardyExc = 0;
            double doubleAttS2TardyExc = 0;
            double doubleAttS1AbsentUn = 0;
            double doubleAttS2AbsentUn = 0;
            double doubleAttS1TardyUn = 0;
            double doubleAttS2TardyUn = 0;
            double doubleAttS1Pres = 0;
            double doubleAttS2Pres = 0;
            // Quarters
            double doubleAttQ1AbsentExc = 0;
            double doubleAttQ2AbsentExc = 0;
            double doubleAttQ3AbsentExc = 0;
            double doubleAttQ4AbsentExc = 0;
            double doubleAttQ1AbsentTotal = 0;
            double doubleAttQ2AbsentTotal = 0;
            double doubleAttQ3AbsentTotal = 0;
            double doubleAttQ4AbsentTotal = 0;
            double doubleAttQ1TardyTotal = 0;
            double doubleAttQ2TardyTotal = 0;
            double doubleAttQ3TardyTotal = 0;
            double doubleAttQ4TardyTotal = 0;
            double doubleAttQ1TardyExc = 0;
            double doubleAttQ2TardyExc = 0;
            double doubleAttQ3TardyExc = 0;
            double doubleAttQ4TardyExc = 0;
            double doubleAttQ1AbsentUn = 0;
            double doubleAttQ2AbsentUn = 0;
            double doubleAttQ3AbsentUn = 0;
            double doubleAttQ4AbsentUn = 0;
            double doubleAttQ1TardyUn = 0;
            double doubleAttQ2TardyUn = 0;
            double doubleAttQ3TardyUn = 0;
            double doubleAttQ4TardyUn = 0;
            double doubleAttQ1Pres = 0;
            double doubleAttQ2Pres = 0;
            double doubleAttQ3Pres = 0;
            double doubleAttQ4Pres = 0;
            // Trimesters
            double doubleAttT1AbsentExc = 0;
            double doubleAttT2AbsentExc = 0;
            double doubleAttT3AbsentExc = 0;
            double doubleAttT1AbsentTotal = 0;
            double doubleAttT2AbsentTotal = 0;
            double doubleAttT3AbsentTotal = 0;
            double doubleAttT1TardyTotal = 0;
            double doubleAttT2TardyTotal = 0;
            double doubleAttT3TardyTotal = 0;
            double doubleAttT1TardyExc = 0;
            double doubleAttT2TardyExc = 0;
            double doubleAttT3TardyExc = 0;
            double doubleAttT1AbsentUn = 0;
            double doubleAttT2AbsentUn = 0;
            double doubleAttT3AbsentUn = 0;
            double doubleAttT1TardyUn = 0;
            double doubleAttT2TardyUn = 0;
            double doubleAttT3TardyUn = 0;
            double doubleAttT1Pres = 0;
            double doubleAttT2Pres = 0;
            double doubleAttT3Pres = 0;
            // Hex's
            double doubleAttH1AbsentExc = 0;
            double doubleAttH2AbsentExc = 0;
            double doubleAttH3AbsentExc = 0;
            double doubleAttH4AbsentExc = 0;
            double doubleAttH5AbsentExc = 0;
            double doubleAttH6AbsentExc = 0;
            double doubleAttH1AbsentTotal = 0;
            double doubleAttH2AbsentTotal = 0;
            double doubleAttH3AbsentTotal = 0;
            double doubleAttH4AbsentTotal = 0;
            double doubleAttH5AbsentTotal = 0;
            double doubleAttH6AbsentTotal = 0;
            double doubleAttH1TardyTotal = 0;
            double doubleAttH2TardyTotal = 0;
            double doubleAttH3TardyTotal = 0;
            double doubleAttH4TardyTotal = 0;
            double doubleAttH5TardyTotal = 0;
            double doubleAttH6TardyTotal = 0;
            double doubleAttH1TardyExc = 0;
            double doubleAttH2TardyExc = 0;
            double doubleAttH3TardyExc = 0;
            double doubleAttH4TardyExc = 0;
            double doubleAttH5TardyExc = 0;
            double doubleAttH6TardyExc = 0;
            double doubleAttH1AbsentUn = 0;
            double doubleAttH2AbsentUn = 0;
            double doubleAttH3AbsentUn = 0;
            double doubleAttH4AbsentUn = 0;
            double doubleAttH5AbsentUn = 0;
            double doubleAttH6AbsentUn = 0;
            double doubleAttH1TardyUn = 0;
            double doubleAttH2TardyUn = 0;
            double doubleAttH3TardyUn = 0;
            double doubleAttH4TardyUn = 0;
            double doubleAttH5TardyUn = 0;
            double doubleAttH6TardyUn = 0;
            double doubleAttH1Pres = 0;
            double doubleAttH2Pres = 0;
            double doubleAttH3Pres = 0;
            double doubleAttH4Pres = 0;
            double doubleAttH5Pres = 0;
            double doubleAttH6Pres = 0;
            // Summer
            double doubleAttMAbsentExc = 0;
            double doubleAttMAbsentTotal = 0;
            double doubleAttMTardyTotal = 0;
            double doubleAttMTardyExc = 0;
            double doubleAttMAbsentUn = 0;
            double doubleAttMTardyUn = 0;
            double doubleAttMPres = 0;
            //
            foreach (VelleLor.SnBReportNodes stuNode in arrStuInfo)
            {
                // Only attendance nodes count. The first letter of their Term label marks the term
                // type to compute.
                if (stuNode.Type == "<<Attendance>>")
                {
                    // When there are several attendance nodes, termType ends up with the letter of
                    // the last non-year node, unless the year branch below resets it.
                    switch (stuNode.AttTerm.Substring(0, 1))
                    {
                        case "Y":
                            blnYear = true;
                            break;
                        case "S":
                            termType = 2;
                            blnSem = true;
                            break;
                        case "Q":
                            termType = 4;
                            blnQtr = true;
                            break;
                        case "T":
                            termType = 8;
                            blnTri = true;
                            break;
                        case "H":
                            termType = 11;
                            blnHex = true;
                            break;
                        case "Smr":
                            termType = 35;
                            blnSummer = true;
                            break;
                    }
                }
            }
            //
            // Determine Length of School Year, by calculation of end date
            string strTableName; strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SysInfo_AdminInfo, 0);

            int totDaysInSchoolYear;
            // This reads FirstSchoolDayNumber from the building-0 admin table. Despite its name,
            // the variable holds the first school day and is used as the start day of every first
            // period below.
            totDaysInSchoolYear = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + strTableName + ";").Rows[0]["FirstSchoolDayNumber"]);
            //
            // Determine Parent Reportcard Term for the 'Current' date
            strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SysInfo_AdminInfo, Convert.ToInt32(pStuBuilding));

            int reportcardTerm;
            // ParentReportCardTerm, read from this building's admin table, says how far into the
            // year to count. Going by the branches below: 2 and 3 are semesters 1 and 2, 4 to 7
            // are quarters 1 to 4, 8 to 10 are trimesters 1 to 3, and 11 to 16 are hex 1 to 6.
            // Periods after it stay at 0.
            reportcardTerm = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParentReportCardTerm FROM " + strTableName + ";").Rows[0]["ParentReportCardTerm"]);
            // Resets every counter to 0, so periods after the report-card term, and term types the
            // form does not use, read as 0.
            doubleAttS1AbsentExc = 0;
            doubleAttS2AbsentExc = 0;
            doubleAttS1AbsentTotal = 0;
            doubleAttS2AbsentTotal = 0;
            doubleAttS1TardyTotal = 0;
            doubleAttS2TardyTotal = 0;
            doubleAttS1TardyExc = 0;
            doubleAttS2TardyExc = 0;
            doubleAttS1AbsentUn = 0;
            doubleAttS2AbsentUn = 0;
            doubleAttS1TardyUn = 0;
            doubleAttS2TardyUn = 0;
            doubleAttS1Pres = 0;
            doubleAttS2Pres = 0;
            doubleAttQ1AbsentExc = 0;
            doubleAttQ2AbsentExc = 0;
            doubleAttQ3AbsentExc = 0;
            doubleAttQ4AbsentExc = 0;
            doubleAttQ1AbsentTotal = 0;
            doubleAttQ2AbsentTotal = 0;
            doubleAttQ3AbsentTotal = 0;
            doubleAttQ4AbsentTotal = 0;
            doubleAttQ1TardyTotal = 0;
            doubleAttQ2TardyTotal = 0;
            doubleAttQ3TardyTotal = 0;
            doubleAttQ4TardyTotal = 0;
            doubleAttQ1TardyExc = 0;
            doubleAttQ2TardyExc = 0;
            doubleAttQ3TardyExc = 0;
            doubleAttQ4TardyExc = 0;
            doubleAttQ1AbsentUn = 0;
            doubleAttQ2AbsentUn = 0;
            doubleAttQ3AbsentUn = 0;
            doubleAttQ4AbsentUn = 0;
            doubleAttQ1TardyUn = 0;
            doubleAttQ2TardyUn = 0;
            doubleAttQ3TardyUn = 0;
            doubleAttQ4TardyUn = 0;
            doubleAttQ1Pres = 0;
            doubleAttQ2Pres = 0;
            doubleAttQ3Pres = 0;
            doubleAttQ4Pres = 0;
            doubleAttT1AbsentExc = 0;
            doubleAttT2AbsentExc = 0;
            doubleAttT3AbsentExc = 0;
            doubleAttT1AbsentTotal = 0;
            doubleAttT2AbsentTotal = 0;
            doubleAttT3AbsentTotal = 0;
            doubleAttT1TardyTotal = 0;
            doubleAttT2TardyTotal = 0;
            doubleAttT3TardyTotal = 0;
            doubleAttT1TardyExc = 0;
            doubleAttT2TardyExc = 0;
            doubleAttT3TardyExc = 0;
            doubleAttT1AbsentUn = 0;
            doubleAttT2AbsentUn = 0;
            doubleAttT3AbsentUn = 0;
            doubleAttT1TardyUn = 0;
            doubleAttT2TardyUn = 0;
            doubleAttT3TardyUn = 0;
            doubleAttT1Pres = 0;
            doubleAttT2Pres = 0;
            doubleAttT3Pres = 0;
            doubleAttH1AbsentExc = 0;
            doubleAttH2AbsentExc = 0;
            doubleAttH3AbsentExc = 0;
            doubleAttH4AbsentExc = 0;
            doubleAttH5AbsentExc = 0;
            doubleAttH6AbsentExc = 0;
            doubleAttH1AbsentTotal = 0;
            doubleAttH2AbsentTotal = 0;
            doubleAttH3AbsentTotal = 0;
            doubleAttH4AbsentTotal = 0;
            doubleAttH5AbsentTotal = 0;
            doubleAttH6AbsentTotal = 0;
            doubleAttH1TardyTotal = 0;
            doubleAttH2TardyTotal = 0;
            doubleAttH3TardyTotal = 0;
            doubleAttH4TardyTotal = 0;
            doubleAttH5TardyTotal = 0;
            doubleAttH6TardyTotal = 0;
            doubleAttH1TardyExc = 0;
            doubleAttH2TardyExc = 0;
            doubleAttH3TardyExc = 0;
            doubleAttH4TardyExc = 0;
            doubleAttH5TardyExc = 0;
            doubleAttH6TardyExc = 0;
            doubleAttH1AbsentUn = 0;
            doubleAttH2AbsentUn = 0;
            doubleAttH3AbsentUn = 0;
            doubleAttH4AbsentUn = 0;
            doubleAttH5AbsentUn = 0;
            doubleAttH6AbsentUn = 0;
            doubleAttH1TardyUn = 0;
            doubleAttH2TardyUn = 0;
            doubleAttH3TardyUn = 0;
            doubleAttH4TardyUn = 0;
            doubleAttH5TardyUn = 0;
            doubleAttH6TardyUn = 0;
            doubleAttH1Pres = 0;
            doubleAttH2Pres = 0;
            doubleAttH3Pres = 0;
            doubleAttH4Pres = 0;
            doubleAttH5Pres = 0;
            doubleAttH6Pres = 0;
            doubleAttMAbsentExc = 0;
            doubleAttMAbsentTotal = 0;
            doubleAttMTardyTotal = 0;
            doubleAttMTardyExc = 0;
            doubleAttMAbsentUn = 0;
            doubleAttMTardyUn = 0;
            doubleAttMPres = 0;
            //
            if (blnYear == true)
            {
                // A year node follows the report-card term. For example, reportcardTerm 6 counts
                // quarters 1 to 3 and sets termType to 4, so Total becomes Q1 + Q2 + Q3 + Q4 with
                // Q4 still 0.
                if (reportcardTerm == 2)
                {
                    // Semester 1 only, counted from the first school day to the semester 1 end
                    // day.
                    termType = 2;
                    // Semester 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_sem1, totDaysInSchoolYear, this.end_day_sem_1);
                    doubleAttS1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttS1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttS1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttS1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttS1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttS1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttS1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                // Both semesters. Semester 2 starts the day after semester 1 ends; for example,
                // end_day_sem_1 of 90 gives a range of 91 to end_day_sem_2.
                if (reportcardTerm == 3)
                {
                    termType = 2;
                    // Semester 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_sem1, totDaysInSchoolYear, this.end_day_sem_1);
                    doubleAttS1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttS1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttS1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttS1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttS1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttS1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttS1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Semester 2  
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_sem2, this.end_day_sem_1 + 1, this.end_day_sem_2);
                    doubleAttS2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttS2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttS2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttS2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttS2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttS2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttS2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 4)
                {
                    termType = 4;
                    // Quarter 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, totDaysInSchoolYear, this.end_day_qtr_1);
                    doubleAttQ1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 5)
                {
                    termType = 4;
                    // Quarter 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, totDaysInSchoolYear, this.end_day_qtr_1);
                    doubleAttQ1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Quarter 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, this.end_day_qtr_1 + 1, this.end_day_qtr_2);
                    doubleAttQ2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 6)
                {
                    termType = 4;
                    // Quarter 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, totDaysInSchoolYear, this.end_day_qtr_1);
                    doubleAttQ1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Quarter 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, this.end_day_qtr_1 + 1, this.end_day_qtr_2);
                    doubleAttQ2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, this.end_day_qtr_2 + 1, this.end_day_qtr_3);
                    doubleAttQ3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 7)
                {
                    termType = 4;
                    // Quarter 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, totDaysInSchoolYear, this.end_day_qtr_1);
                    doubleAttQ1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Quarter 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, this.end_day_qtr_1 + 1, this.end_day_qtr_2);
                    doubleAttQ2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Quarter 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, this.end_day_qtr_2 + 1, this.end_day_qtr_3);
                    doubleAttQ3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr4, this.end_day_qtr_3 + 1, this.end_day_qtr_4);
                    doubleAttQ4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 8)
                {
                    termType = 8;
                    // Trimester 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri1, totDaysInSchoolYear, this.end_day_tri_1);
                    doubleAttT1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 9)
                {
                    termType = 8;
                    // Trimester 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri1, totDaysInSchoolYear, this.end_day_tri_1);
                    doubleAttT1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Trimester 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri2, this.end_day_tri_1 + 1, this.end_day_tri_2);
                    doubleAttT2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 10)
                {
                    termType = 8;
                    // Trimester 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri1, totDaysInSchoolYear, this.end_day_tri_1);
                    doubleAttT1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Trimester 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri2, this.end_day_tri_1 + 1, this.end_day_tri_2);
                    doubleAttT2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Trimester 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri3, this.end_day_tri_2 + 1, this.end_day_tri_3);
                    doubleAttT3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 11)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 12)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 13)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex3, this.end_day_hex_2 + 1, this.end_day_hex_3);
                    doubleAttH3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 14)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex3, this.end_day_hex_2 + 1, this.end_day_hex_3);
                    doubleAttH3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 4
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex4, this.end_day_hex_3 + 1, this.end_day_hex_4);
                    doubleAttH4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 15)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex3, this.end_day_hex_2 + 1, this.end_day_hex_3);
                    doubleAttH3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 4
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex4, this.end_day_hex_3 + 1, this.end_day_hex_4);
                    doubleAttH4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 5
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex5, this.end_day_hex_4 + 1, this.end_day_hex_5);
                    doubleAttH5AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH5AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH5AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH5TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH5TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH5TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH5Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm == 16)
                {
                    termType = 11;
                    // Hex 1
                    DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                    doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex3, this.end_day_hex_2 + 1, this.end_day_hex_3);
                    doubleAttH3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 4
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex4, this.end_day_hex_3 + 1, this.end_day_hex_4);
                    doubleAttH4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 5
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex5, this.end_day_hex_4 + 1, this.end_day_hex_5);
                    doubleAttH5AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH5AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH5AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH5TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH5TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH5TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH5Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                    // Hex 6
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex6, this.end_day_hex_5 + 1, this.end_day_hex_6);
                    doubleAttH6AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH6AbsentUn= Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH6AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH6TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH6TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH6TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH6Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
            }
            // A semester node always counts semester 1 and adds semester 2 once reportcardTerm is
            // 3 or more. The comparison uses the raw number, so reportcardTerm 7, for example,
            // also counts semester 2.
            if (blnSem == true)
            {
                // Semester 1
                DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                    Convert.ToInt64(pStuRefNum), dt_attendance_sem1, totDaysInSchoolYear, this.end_day_sem_1);
                doubleAttS1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                doubleAttS1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                doubleAttS1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                doubleAttS1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                doubleAttS1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                doubleAttS1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                doubleAttS1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                if (reportcardTerm >= 3)
                {
                    // Semester 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_sem2, this.end_day_sem_1 + 1, this.end_day_sem_2);
                    doubleAttS2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttS2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttS2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttS2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttS2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttS2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttS2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
            }
            // A quarter node always counts quarter 1. It adds quarter 2 at reportcardTerm 5 or
            // more, quarter 3 at 6 or more and quarter 4 at 7 or more; for example, 6 fills Q1 to
            // Q3.
            if (blnQtr == true)
            {
                // Quarter 1
                DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                    Convert.ToInt64(pStuRefNum), dt_attendance_qtr1, totDaysInSchoolYear, this.end_day_qtr_1);
                doubleAttQ1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                doubleAttQ1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                doubleAttQ1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                doubleAttQ1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                doubleAttQ1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                doubleAttQ1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                doubleAttQ1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                if (reportcardTerm >= 5)
                {
                    // Quarter 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr2, this.end_day_qtr_1 + 1, this.end_day_qtr_2);
                    doubleAttQ2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 6)
                {
                    // Quarter 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr3, this.end_day_qtr_2 + 1, this.end_day_qtr_3);
                    doubleAttQ3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 7)
                {
                    // Quarter 4
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_qtr4, this.end_day_qtr_3 + 1, this.end_day_qtr_4);
                    doubleAttQ4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttQ4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttQ4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttQ4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttQ4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttQ4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttQ4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
            }
            // A trimester node always counts trimester 1, adds trimester 2 at reportcardTerm 9 or
            // more and adds trimester 3 at 10 or more.
            if (blnTri == true)
            {
                // Trimester 1
                DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                    Convert.ToInt64(pStuRefNum), dt_attendance_tri1, totDaysInSchoolYear, this.end_day_tri_1);
                doubleAttT1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                doubleAttT1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                doubleAttT1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                doubleAttT1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                doubleAttT1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                doubleAttT1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                doubleAttT1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                if (reportcardTerm >= 9)
                {
                    // Trimester 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri2, this.end_day_tri_1 + 1, this.end_day_tri_2);
                    doubleAttT2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 10)
                {
                    // Trimester 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_tri3, this.end_day_tri_2 + 1, this.end_day_tri_3);
                    doubleAttT3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttT3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttT3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttT3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttT3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttT3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttT3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
            }
            // A hex node always counts hex 1 and adds one more hex period at each step from 12 to
            // 16; for example, reportcardTerm 14 fills hex 1 to 4.
            if (blnHex == true)
            {
                // Hex 1
                DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                    Convert.ToInt64(pStuRefNum), dt_attendance_hex1, totDaysInSchoolYear, this.end_day_hex_1);
                doubleAttH1AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                doubleAttH1AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                doubleAttH1AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                doubleAttH1TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                doubleAttH1TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                doubleAttH1TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                doubleAttH1Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                if (reportcardTerm >= 12)
                {
                    // Hex 2
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex2, this.end_day_hex_1 + 1, this.end_day_hex_2);
                    doubleAttH2AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH2AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH2AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH2TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH2TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH2TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH2Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 13)
                {
                    // Hex 3
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex3, this.end_day_hex_2 + 1, this.end_day_hex_3);
                    doubleAttH3AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH3AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH3AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH3TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH3TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH3TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH3Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 14)
                {
                    // Hex 4
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex4, this.end_day_hex_3 + 1, this.end_day_hex_4);
                    doubleAttH4AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH4AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH4AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH4TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH4TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH4TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH4Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 15)
                {
                    // Hex 5
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex5, this.end_day_hex_4 + 1, this.end_day_hex_5);
                    doubleAttH5AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH5AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH5AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH5TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH5TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH5TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH5Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
                if (reportcardTerm >= 16)
                {
                    // Hex 6
                    dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                        Convert.ToInt64(pStuRefNum), dt_attendance_hex6, this.end_day_hex_5 + 1, this.end_day_hex_6);
                    doubleAttH6AbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                    doubleAttH6AbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                    doubleAttH6AbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                    doubleAttH6TardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                    doubleAttH6TardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                    doubleAttH6TardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                    doubleAttH6Pres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
                }
            }
            if (blnSummer == true)
            {
                // Summer starts on the day of its term start date
                string strDayNamesTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
                string strTermDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
                // Summer starts on the day number of term 35's start date, found through the
                // DayNames table. IFNULL gives 0 when the date has no day row, and the query must
                // return at least one row.
                int summerStartDay = Convert.ToInt16(TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT td.TermCode , IFNULL(d.DayNumber, 0) AS DayNumber FROM " + strTermDatesTablename + " td " +
                    "LEFT JOIN " + strDayNamesTablename + " d ON td.StartDate = d.DayDate WHERE td.TermCode = 35;").Rows[0]["DayNumber"]);
                // Summer
                DataTable dtAtt = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(
                    Convert.ToInt64(pStuRefNum), dt_attendance_summer, summerStartDay, this.end_day_summer);
                doubleAttMAbsentExc = Convert.ToDouble(dtAtt.Rows[0]["AbsentExcused"]);
                doubleAttMAbsentUn = Convert.ToDouble(dtAtt.Rows[0]["AbsentUnexcused"]);
                doubleAttMAbsentTotal = Convert.ToDouble(dtAtt.Rows[0]["AbsentTotal"]);
                doubleAttMTardyExc = Convert.ToDouble(dtAtt.Rows[0]["TardyExcused"]);
                doubleAttMTardyUn = Convert.ToDouble(dtAtt.Rows[0]["TardyUnexcused"]);
                doubleAttMTardyTotal = Convert.ToDouble(dtAtt.Rows[0]["TardyTotal"]);
                doubleAttMPres = Convert.ToDouble(dtAtt.Rows[0]["PresentTotal"]);
            }
            //
            /////////////////////////////////////////////
            // Abs Un
            drAbsentUnexcused = _dtAttendance.NewRow();
            // Each row holds one kind of count across all periods. RowName is the key
            // GetAttendanceField builds from a field's absence and excuse choices, so these labels
            // must match its mapping exactly.
            drAbsentUnexcused["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drAbsentUnexcused["RowName"] = "Abs Un";
            drAbsentUnexcused["Sem1"] = doubleAttS1AbsentUn;
            drAbsentUnexcused["Sem2"] = doubleAttS2AbsentUn;
            drAbsentUnexcused["Qtr1"] = doubleAttQ1AbsentUn;
            drAbsentUnexcused["Qtr2"] = doubleAttQ2AbsentUn;
            drAbsentUnexcused["Qtr3"] = doubleAttQ3AbsentUn;
            drAbsentUnexcused["Qtr4"] = doubleAttQ4AbsentUn;
            drAbsentUnexcused["Tri1"] = doubleAttT1AbsentUn;
            drAbsentUnexcused["Tri2"] = doubleAttT2AbsentUn;
            drAbsentUnexcused["Tri3"] = doubleAttT3AbsentUn;
            drAbsentUnexcused["Hex1"] = doubleAttH1AbsentUn;
            drAbsentUnexcused["Hex2"] = doubleAttH2AbsentUn;
            drAbsentUnexcused["Hex3"] = doubleAttH3AbsentUn;
            drAbsentUnexcused["Hex4"] = doubleAttH4AbsentUn;
            drAbsentUnexcused["Hex5"] = doubleAttH5AbsentUn;
            drAbsentUnexcused["Hex6"] = doubleAttH6AbsentUn;
            drAbsentUnexcused["Summer"] = doubleAttMAbsentUn;
            //
            drAbsentExcused = _dtAttendance.NewRow();
            drAbsentExcused["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drAbsentExcused["RowName"] = "Abs Ex";
            drAbsentExcused["Sem1"] = doubleAttS1AbsentExc;
            drAbsentExcused["Sem2"] = doubleAttS2AbsentExc;
            drAbsentExcused["Qtr1"] = doubleAttQ1AbsentExc;
            drAbsentExcused["Qtr2"] = doubleAttQ2AbsentExc;
            drAbsentExcused["Qtr3"] = doubleAttQ3AbsentExc;
            drAbsentExcused["Qtr4"] = doubleAttQ4AbsentExc;
            drAbsentExcused["Tri1"] = doubleAttT1AbsentExc;
            drAbsentExcused["Tri2"] = doubleAttT2AbsentExc;
            drAbsentExcused["Tri3"] = doubleAttT3AbsentExc;
            drAbsentExcused["Hex1"] = doubleAttH1AbsentExc;
            drAbsentExcused["Hex2"] = doubleAttH2AbsentExc;
            drAbsentExcused["Hex3"] = doubleAttH3AbsentExc;
            drAbsentExcused["Hex4"] = doubleAttH4AbsentExc;
            drAbsentExcused["Hex5"] = doubleAttH5AbsentExc;
            drAbsentExcused["Hex6"] = doubleAttH6AbsentExc;
            drAbsentExcused["Summer"] = doubleAttMAbsentExc;
            //
            drAbsentTotal = _dtAttendance.NewRow();
            drAbsentTotal["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drAbsentTotal["RowName"] = "AbsTtl";
            drAbsentTotal["Sem1"] = doubleAttS1AbsentTotal;
            drAbsentTotal["Sem2"] = doubleAttS2AbsentTotal;
            drAbsentTotal["Qtr1"] = doubleAttQ1AbsentTotal;
            drAbsentTotal["Qtr2"] = doubleAttQ2AbsentTotal;
            drAbsentTotal["Qtr3"] = doubleAttQ3AbsentTotal;
            drAbsentTotal["Qtr4"] = doubleAttQ4AbsentTotal;
            drAbsentTotal["Tri1"] = doubleAttT1AbsentTotal;
            drAbsentTotal["Tri2"] = doubleAttT2AbsentTotal;
            drAbsentTotal["Tri3"] = doubleAttT3AbsentTotal;
            drAbsentTotal["Hex1"] = doubleAttH1AbsentTotal;
            drAbsentTotal["Hex2"] = doubleAttH2AbsentTotal;
            drAbsentTotal["Hex3"] = doubleAttH3AbsentTotal;
            drAbsentTotal["Hex4"] = doubleAttH4AbsentTotal;
            drAbsentTotal["Hex5"] = doubleAttH5AbsentTotal;
            drAbsentTotal["Hex6"] = doubleAttH6AbsentTotal;
            drAbsentTotal["Summer"] = doubleAttMAbsentTotal;
            //
            drTardyTotal = _dtAttendance.NewRow();
            drTardyTotal["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drTardyTotal["RowName"] = "TdyTot";
            drTardyTotal["Sem1"] = doubleAttS1TardyTotal;
            drTardyTotal["Sem2"] = doubleAttS2TardyTotal;
            drTardyTotal["Qtr1"] = doubleAttQ1TardyTotal;
            drTardyTotal["Qtr2"] = doubleAttQ2TardyTotal;
            drTardyTotal["Qtr3"] = doubleAttQ3TardyTotal;
            drTardyTotal["Qtr4"] = doubleAttQ4TardyTotal;
            drTardyTotal["Tri1"] = doubleAttT1TardyTotal;
            drTardyTotal["Tri2"] = doubleAttT2TardyTotal;
            drTardyTotal["Tri3"] = doubleAttT3TardyTotal;
            drTardyTotal["Hex1"] = doubleAttH1TardyTotal;
            drTardyTotal["Hex2"] = doubleAttH2TardyTotal;
            drTardyTotal["Hex3"] = doubleAttH3TardyTotal;
            drTardyTotal["Hex4"] = doubleAttH4TardyTotal;
            drTardyTotal["Hex5"] = doubleAttH5TardyTotal;
            drTardyTotal["Hex6"] = doubleAttH6TardyTotal;
            drTardyTotal["Summer"] = doubleAttMTardyTotal;
            //
            drTardyUnexcused = _dtAttendance.NewRow();
            drTardyUnexcused["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drTardyUnexcused["RowName"] = "Tdy Un";
            drTardyUnexcused["Sem1"] = doubleAttS1TardyUn;
            drTardyUnexcused["Sem2"] = doubleAttS2TardyUn;
            drTardyUnexcused["Qtr1"] = doubleAttQ1TardyUn;
            drTardyUnexcused["Qtr2"] = doubleAttQ2TardyUn;
            drTardyUnexcused["Qtr3"] = doubleAttQ3TardyUn;
            drTardyUnexcused["Qtr4"] = doubleAttQ4TardyUn;
            drTardyUnexcused["Tri1"] = doubleAttT1TardyUn;
            drTardyUnexcused["Tri2"] = doubleAttT2TardyUn;
            drTardyUnexcused["Tri3"] = doubleAttT3TardyUn;
            drTardyUnexcused["Hex1"] = doubleAttH1TardyUn;
            drTardyUnexcused["Hex2"] = doubleAttH2TardyUn;
            drTardyUnexcused["Hex3"] = doubleAttH3TardyUn;
            drTardyUnexcused["Hex4"] = doubleAttH4TardyUn;
            drTardyUnexcused["Hex5"] = doubleAttH5TardyUn;
            drTardyUnexcused["Hex6"] = doubleAttH6TardyUn;
            drTardyUnexcused["Summer"] = doubleAttMTardyUn;
            //
            drTardyExcused = _dtAttendance.NewRow();
            drTardyExcused["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drTardyExcused["RowName"] = "Tdy Ex";
            drTardyExcused["Sem1"] = doubleAttS1TardyExc;
            drTardyExcused["Sem2"] = doubleAttS2TardyExc;
            drTardyExcused["Qtr1"] = doubleAttQ1TardyExc;
            drTardyExcused["Qtr2"] = doubleAttQ2TardyExc;
            drTardyExcused["Qtr3"] = doubleAttQ3TardyExc;
            drTardyExcused["Qtr4"] = doubleAttQ4TardyExc;
            drTardyExcused["Tri1"] = doubleAttT1TardyExc;
            drTardyExcused["Tri2"] = doubleAttT2TardyExc;
            drTardyExcused["Tri3"] = doubleAttT3TardyExc;
            drTardyExcused["Hex1"] = doubleAttH1TardyExc;
            drTardyExcused["Hex2"] = doubleAttH2TardyExc;
            drTardyExcused["Hex3"] = doubleAttH3TardyExc;
            drTardyExcused["Hex4"] = doubleAttH4TardyExc;
            drTardyExcused["Hex5"] = doubleAttH5TardyExc;
            drTardyExcused["Hex6"] = doubleAttH6TardyExc;
            drTardyExcused["Summer"] = doubleAttMTardyExc;
            //
            drPresent = _dtAttendance.NewRow();
            drPresent["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drPresent["RowName"] = "Present";
            drPresent["Sem1"] = doubleAttS1Pres;
            drPresent["Sem2"] = doubleAttS2Pres;
            drPresent["Qtr1"] = doubleAttQ1Pres;
            drPresent["Qtr2"] = doubleAttQ2Pres;
            drPresent["Qtr3"] = doubleAttQ3Pres;
            drPresent["Qtr4"] = doubleAttQ4Pres;
            drPresent["Tri1"] = doubleAttT1Pres;
            drPresent["Tri2"] = doubleAttT2Pres;
            drPresent["Tri3"] = doubleAttT3Pres;
            drPresent["Hex1"] = doubleAttH1Pres;
            drPresent["Hex2"] = doubleAttH2Pres;
            drPresent["Hex3"] = doubleAttH3Pres;
            drPresent["Hex4"] = doubleAttH4Pres;
            drPresent["Hex5"] = doubleAttH5Pres;
            drPresent["Hex6"] = doubleAttH6Pres;
            drPresent["Summer"] = doubleAttMPres;
            //
            if (termType == 2)
            {
                // Total sums the periods of the chosen term type. For example, quarters with
                // unexcused absences Q1 3, Q2 1.5, Q3 0 and Q4 0 give a Total of 4.5. Periods that
                // were not counted add their 0.
                drAbsentUnexcused["Total"] = doubleAttS1AbsentUn + doubleAttS2AbsentUn;
                drAbsentExcused["Total"] = doubleAttS1AbsentExc + doubleAttS2AbsentExc;
                drAbsentTotal["Total"] = doubleAttS1AbsentTotal + doubleAttS2AbsentTotal;
                drTardyTotal["Total"] = doubleAttS1TardyTotal + doubleAttS2TardyTotal;
                drTardyUnexcused["Total"] = doubleAttS1TardyUn + doubleAttS2TardyUn;
                drTardyExcused["Total"] = doubleAttS1TardyExc + doubleAttS2TardyExc;
                drPresent["Total"] = doubleAttS1Pres + doubleAttS2Pres;
            }
            else if (termType == 4)
            {
                drAbsentUnexcused["Total"] = doubleAttQ1AbsentUn + doubleAttQ2AbsentUn + doubleAttQ3AbsentUn + doubleAttQ4AbsentUn;
                drAbsentExcused["Total"] = doubleAttQ1AbsentExc + doubleAttQ2AbsentExc + doubleAttQ3AbsentExc + doubleAttQ4AbsentExc;
                drAbsentTotal["Total"] = doubleAttQ1AbsentTotal + doubleAttQ2AbsentTotal + doubleAttQ3AbsentTotal + doubleAttQ4AbsentTotal;
                drTardyTotal["Total"] = doubleAttQ1TardyTotal + doubleAttQ2TardyTotal + doubleAttQ3TardyTotal + doubleAttQ4TardyTotal;
                drTardyUnexcused["Total"] = doubleAttQ1TardyUn + doubleAttQ2TardyUn + doubleAttQ3TardyUn + doubleAttQ4TardyUn;
                drTardyExcused["Total"] = doubleAttQ1TardyExc + doubleAttQ2TardyExc + doubleAttQ3TardyExc + doubleAttQ4TardyExc;
                drPresent["Total"] = doubleAttQ1Pres + doubleAttQ2Pres + doubleAttQ3Pres + doubleAttQ4Pres;
            }
            else if (termType == 8)
            {
                drAbsentUnexcused["Total"] = doubleAttT1AbsentUn + doubleAttT2AbsentUn + doubleAttT3AbsentUn;
                drAbsentExcused["Total"] = doubleAttT1AbsentExc + doubleAttT2AbsentExc + doubleAttT3AbsentExc;
                drAbsentTotal["Total"] = doubleAttT1AbsentTotal + doubleAttT2AbsentTotal + doubleAttT3AbsentTotal;
                drTardyTotal["Total"] = doubleAttT1TardyTotal + doubleAttT2TardyTotal + doubleAttT3TardyTotal;
                drTardyUnexcused["Total"] = doubleAttT1TardyUn + doubleAttT2TardyUn + doubleAttT3TardyUn;
                drTardyExcused["Total"] = doubleAttT1TardyExc + doubleAttT2TardyExc + doubleAttT3TardyExc;
                drPresent["Total"] = doubleAttT1Pres + doubleAttT2Pres + doubleAttT3Pres;
            }
            else if (termType == 11)
            {
                drAbsentUnexcused["Total"] = doubleAttH1AbsentUn + doubleAttH2AbsentUn + doubleAttH3AbsentUn
                    + doubleAttH4AbsentUn + doubleAttH5AbsentUn + doubleAttH6AbsentUn;
                drAbsentExcused["Total"] = doubleAttH1AbsentExc + doubleAttH2AbsentExc + doubleAttH3AbsentExc
                    + doubleAttH4AbsentExc + doubleAttH5AbsentExc + doubleAttH6AbsentExc;
                drAbsentTotal["Total"] = doubleAttH1AbsentTotal + doubleAttH2AbsentTotal + doubleAttH3AbsentTotal
                    + doubleAttH4AbsentTotal + doubleAttH5AbsentTotal + doubleAttH6AbsentTotal;
                drTardyTotal["Total"] = doubleAttH1TardyTotal + doubleAttH2TardyTotal + doubleAttH3TardyTotal
                    + doubleAttH4TardyTotal + doubleAttH5TardyTotal + doubleAttH6TardyTotal;
                drTardyUnexcused["Total"] = doubleAttH1TardyUn + doubleAttH2TardyUn + doubleAttH3TardyUn
                    + doubleAttH4TardyUn + doubleAttH5TardyUn + doubleAttH6TardyUn;
                drTardyExcused["Total"] = doubleAttH1TardyExc + doubleAttH2TardyExc + doubleAttH3TardyExc
                    + doubleAttH4TardyExc + doubleAttH5TardyExc + doubleAttH6TardyExc;
                drPresent["Total"] = doubleAttH1Pres + doubleAttH2Pres + doubleAttH3Pres + 
                    doubleAttH4Pres + doubleAttH5Pres + doubleAttH6Pres;
            }
            else if (termType == 35)
            {
                drAbsentUnexcused["Total"] = doubleAttMAbsentUn;
                drAbsentExcused["Total"] = doubleAttMAbsentExc;
                drAbsentTotal["Total"] = doubleAttMAbsentTotal;
                drTardyTotal["Total"] = doubleAttMTardyTotal;
                drTardyUnexcused["Total"] = doubleAttMTardyUn;
                drTardyExcused["Total"] = doubleAttMTardyExc;
                drPresent["Total"] = doubleAttMPres;
            }
            //
            _dtAttendance.Rows.Add(drAbsentUnexcused);
            // Rows are appended, not replaced, so each form CreatePDF handles adds another seven
            // rows for the same student.
            _dtAttendance.Rows.Add(drAbsentExcused);
            _dtAttendance.Rows.Add(drAbsentTotal);
            _dtAttendance.Rows.Add(drTardyTotal);
            _dtAttendance.Rows.Add(drTardyUnexcused);
            _dtAttendance.Rows.Add(drTardyExcused);
            _dtAttendance.Rows.Add(drPresent);
        }
        //////////////////////////////////////
        // Create Actual PDF File
        protected bool CreatePDF(string StuRefNum, DataTable dt_calcresults, 
            ref Document document, PdfWriter writer, string overrideFormSize, 
            DataTable dt_attendance_sem1, DataTable dt_attendance_sem2, DataTable dt_attendance_qtr1, 
            DataTable dt_attendance_qtr2, DataTable dt_attendance_qtr3, DataTable dt_attendance_qtr4, 
            DataTable dt_attendance_tri1, DataTable dt_attendance_tri2, DataTable dt_attendance_tri3, 
            DataTable dt_attendance_hex1, DataTable dt_attendance_hex2, DataTable dt_attendance_hex3, 
            DataTable dt_attendance_hex4, DataTable dt_attendance_hex5, DataTable dt_attendance_hex6, 
            DataTable dt_attendance_summer)
        {
            // Adds one page per form attached to the student and draws that form's rectangles,
            // lines, text and data fields. It returns true when any of those lists had an entry
            // and false when the student has no attached forms. For each form it parses the XML
            // into the arr lists, recomputes attendance and the standards and benchmarks, and only
            // then draws, because the drawing reads those fields.
            bool bStdBenEl = false;
            //
            /////////////////////////////////
            // Determine which forms are attached to this student.
            string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.student_sb_forms, Convert.ToInt32(pStuBuilding));
            // Forms come back in name order, which becomes the page order of the PDF.
            string strSQLTemplate = "SELECT AutoSequenceID , FormName As Name FROM " + strTableName + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY FormName;";
            DataTable dt_TemplateRef = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQLTemplate);
            // A student with no attached forms adds no page and returns false.
            if (dt_TemplateRef.Rows.Count > 0)
            {
                ////////////////////////////////
                // Format Separate Query
                string SBstr_table_name_a = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_StandardResults, Convert.ToInt32(pStuBuilding));
                string SB_str_table_name_a_calc = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_StandardResultsCalculated, Convert.ToInt32(pStuBuilding));
                string SB_str_table_name_b = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_BenchmarkResults, Convert.ToInt32(pStuBuilding));
                string SB_str_table_name_b_calc = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_BenchmarkResultsCalculated, Convert.ToInt32(pStuBuilding));
                //
                Lic_Base lic = Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding);
                //
                ////////////////////////
                // Extract Document
                for (int tmpTempRef = 0; tmpTempRef < dt_TemplateRef.Rows.Count; tmpTempRef++)
                {
                    // Finds the template with the attached form's name. The name is placed inside
                    // single quotes in the filter text.
                    DataRow[] drFormData = dt_Forms_Templates.Select("Name ='" + dt_TemplateRef.Rows[tmpTempRef]["Name"].ToString() + "'");
                    string formContent = "";
                    byte[] byteContent = null;
                    try
                    {
                        // If no template matched, indexing the empty result throws. The catch
                        // below then registers an alert, and formContent stays empty.
                        byteContent = (byte[])drFormData[0]["content"];
                        // Encoding.Convert re-encodes the stored bytes from ISO-8859-1 to UTF-8,
                        // and the next line decodes them, so each stored byte becomes one
                        // character; for example, byte 0xE9 becomes é.
                        byteContent = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, byteContent);
                        formContent = System.Text.Encoding.UTF8.GetString(byteContent);
                    }
                    catch (Exception exx)
                    {
                        // The error text reaches the user through a client-side alert, and
                        // processing of the form continues.
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.HttpContext.Current.Handler as Page),
                        typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exx.Message + "'); </script>", false);
                    }
                    //
                    // Clear Memory
                    arrLines = new ArrayList();
                    // The arr lists are rebuilt for each form, so one template's elements are
                    // never drawn on another template's page.
                    arrRectangles = new ArrayList();
                    arrMailingLabel = new ArrayList();
                    arrText = new ArrayList();
                    arrStuInfo = new ArrayList();
                    arrContacts = new ArrayList();
                    arrContactTypes = new ArrayList();
                    //
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver set, LoadXml does not fetch external DTDs or entities that
                    // the template refers to.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(formContent);
                    // FormItem nodes hold every drawable element. MailingLabel, PageOrientation
                    // and FormSize are read separately.
                    XmlNodeList nodes = xmldoc.GetElementsByTagName("FormItem");
                    XmlNodeList nodes_mailing = xmldoc.GetElementsByTagName("MailingLabel");
                    XmlNodeList nodes_pagerOrientation = xmldoc.GetElementsByTagName("PageOrientation");
                    XmlNodeList nodes_formSize = xmldoc.GetElementsByTagName("FormSize");
                    //
                    /////////////////////////////////////////////////////////
                    // Cycle through nodes, time to draw.
                    foreach (XmlNode xn in nodes)
                    {
                        // Only the type attribute steers the dispatch. The chosen Process method
                        // then reads all of the node's attributes itself.
                        XmlAttributeCollection xac = xn.Attributes;
                        if (xac.Count > 0)
                        {
                            foreach (XmlAttribute xa in xac)
                            {
                                // Type ties back to the ddl_Toolbar that contains 'type Idx'.  Not saved in the XML hierarchy
                                if (xa.Name == "type")
                                {
                                    // Line, Rectangle and Text are plain drawing elements. Every
                                    // other type is a data field handled by ProcessSnBInfoNodes.
                                    switch (xa.Value)
                                    {
                                        case "Line":
                                            this.ProcessLine(xn);
                                            break;
                                        case "Rectangle":
                                            this.ProcessRectangle(xn);
                                            break;
                                        case "Text":
                                            this.ProcessText(xn);
                                            break;
                                        default:
                                            this.ProcessSnBInfoNodes(xn);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // Mailing labels are separate elements rather than FormItem nodes, and each
                    // one is parsed into arrMailingLabel.
                    foreach (XmlNode xn in nodes_mailing)
                    {
                        this.ProcessMailingLabel(xn);
                    }
                    //
                    // Obtain Student Attendance and store attendance info in memory.
                    this.GetStudentAttendance(pStuRefNum, dt_attendance_sem1, dt_attendance_sem2, 
                        dt_attendance_qtr1, dt_attendance_qtr2, dt_attendance_qtr3, dt_attendance_qtr4, 
                        dt_attendance_tri1, dt_attendance_tri2, dt_attendance_tri3, dt_attendance_hex1, 
                        dt_attendance_hex2, dt_attendance_hex3, dt_attendance_hex4, dt_attendance_hex5, 
                        dt_attendance_hex6, dt_attendance_summer);
                    //
                    ////////////////////////////////////////////////////
                    // Determine Page Orientation with override
                    string strPage = "Portrait";
                    // When several PageOrientation elements exist, the last one wins, and an empty
                    // one means Portrait.
                    foreach (XmlNode xn in nodes_pagerOrientation)
                    {
                        strPage = (xn.InnerText == "" ? "Portrait" : xn.InnerText);
                    }
                    string strForm = "Letter";
                    foreach (XmlNode xn in nodes_formSize)
                    {
                        strForm = (xn.InnerText == "" ? "Letter" : xn.InnerText);
                    }
                    // The page's paper-size choice overrides the template only when it is exactly
                    // Legal or Letter. Any other value keeps the template's FormSize.
                    if(overrideFormSize.Equals("Legal"))
                    {
                        strForm = "Legal";
                    }
                    else if (overrideFormSize.Equals("Letter"))
                    {
                        strForm = "Letter";
                    }
                    //
                    if (strForm == "Legal")
                        document.SetPageSize(PageSize.LEGAL);
                    else
                        document.SetPageSize(PageSize.LETTER);
                    // Landscape rotates whichever size was chosen; for example, Letter at 612 by
                    // 792 points becomes 792 by 612.
                    if (strPage == "Landscape")
                    {
                        if (strForm == "Legal")
                            document.SetPageSize(PageSize.LEGAL.Rotate());
                        else
                            document.SetPageSize(PageSize.LETTER.Rotate());
                    }
                    //
                    document.NewPage();
                    // SetPageSize only applies to the next page, so NewPage has to follow it. The
                    // flush pushes content already written out to the file stream.
                    writer.Flush();
                    //
                    PdfContentByte cb = writer.DirectContent;
                    // pageSize is measured in PDF points with the origin at the bottom left.
                    // GetTop(y) gives the page top minus y, which converts the form's top-down
                    // coordinates into PDF coordinates.
                    iTextSharp.text.Rectangle pageSize = document.PageSize;
                    // Line spacing is 1.2 times the font size, so 10pt text gets 12pt leading.
                    // Text boxes are inset 2 points on each side.
                    Single iFactor = 1.2F;
                    Int32 iHPadding = 2;
                    //
                    //
                    //////////////////////////////////
                    // Calculate S&B Data
                    if (lic.lic_StdsAndBenchmarks == true)
                    {
                        string strTableNameStandard = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_Standards, Convert.ToInt32(pStuBuilding));
                        string strTableNameBenchmark = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SB_Benchmarks, Convert.ToInt32(pStuBuilding));
                        // Combines the manually entered results (Calculated 0) with the calculated
                        // percentages (Calculated 1) for this student. UNION drops exact duplicate
                        // rows, but the Calculated column differs between the two sources, so only
                        // duplicates within one source collapse. Term is uppercased to match the
                        // uppercased term that GetStdBenValue filters on.
                        string strSQL_SB = "SELECT 0 AS Calculated " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", StandardInstanceID " +
                            ", Date " +
                            ", 0 AS ResultPercent " +
                            ", ResultID " +
                            ", Comment " +
                            ", UPPER(Term) AS Term " +
                            "FROM " + SBstr_table_name_a + " " +
                            "WHERE StuRefNum = " + pStuRefNum + " " +
                            "UNION " +
                            "SELECT 1 AS Calculated " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", StandardInstanceID " +
                            ", Date " +
                            ", ResultPercent " +
                            ", SPACE(5) AS ResultID " +
                            ", Comment " +
                            ", UPPER(Term) AS Term " +
                            "FROM " + SB_str_table_name_a_calc + " " +
                            "WHERE StuRefNum = " + pStuRefNum + ";";
                        _dtStandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL_SB);
                        // Case-sensitive filtering works here because both the stored Term and the
                        // filter term are uppercased.
                        _dtStandards.CaseSensitive = true;
                        foreach (DataRow dr in _dtStandards.Rows)
                        {
                            // Only calculated rows need a ResultID assigned; manual rows already
                            // carry one.
                            if (dr["Calculated"].ToString() == "1")
                            {
                                // The percent is rounded to one decimal, divided by ten and
                                // rounded to a whole number, and negative values become 0. For
                                // example, 87.46 becomes 874.6, rounds to 875, then 87.5, then
                                // 8.75, and rounds to 9. A value of 85 gives 8.5, which rounds
                                // away from zero to 9.
                                double tresP = Convert.ToDouble(dr["ResultPercent"]);
                                tresP = tresP * 10;
                                double tresR = Math.Round(tresP, 0, MidpointRounding.AwayFromZero);
                                tresR = tresR / 10;
                                tresP = tresR / 10;
                                if (tresP < 0)
                                    tresP = 0;
                                tresR = Math.Round(tresP, 0, MidpointRounding.AwayFromZero);
                                string strCleanedSubjectAreaID = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(dr["SubjectAreaID"].ToString());
                                // Cutoffs for the row's subject area, highest first. The first
                                // cutoff the rounded score reaches supplies the ResultID. For
                                // example, with cutoffs 8, 5 and 0, a score of 9 gives the ID of
                                // cutoff 8 and a score of 6 gives the ID of cutoff 5.
                                DataRow[] drsCalcResults = dt_calcresults.Select("SubjectAreaID='" +
                                    strCleanedSubjectAreaID + "'", "CutoffMod DESC");
                                string tresID = "";
                                string tempID = "";
                                foreach (DataRow drCalcResult in drsCalcResults)
                                {
                                    tempID = drCalcResult["ID"].ToString();
                                    if (tresR >= Convert.ToDouble(drCalcResult["CutoffMod"]))
                                    {
                                        tresID = tempID;
                                        break;
                                    }
                                }
                                // When no cutoff is reached, the ID of the last and lowest cutoff
                                // is used. With no cutoffs for the subject, the ResultID becomes
                                // empty.
                                if (tresID.Length < 1)
                                    tresID = tempID;
                                dr["ResultID"] = tresID;
                            }
                        }
                        // Rows with neither a result nor a comment are marked for deletion, so
                        // they never become the latest entry that GetStdBenValue picks.
                        for (int iDel = 0; iDel < _dtStandards.Rows.Count; iDel++)
                        {
                            if (_dtStandards.Rows[iDel]["ResultID"].ToString().Trim() == "" &&
                                _dtStandards.Rows[iDel]["Comment"].ToString().Trim() == "")
                            {
                                _dtStandards.Rows[iDel].Delete();
                            }
                        }
                        // AcceptChanges removes the rows marked as deleted and commits the
                        // ResultID values filled in above.
                        _dtStandards.AcceptChanges();
                        // Repeat Above Routine for the Benchmark Values
                        strSQL_SB = "SELECT 0 AS Calculated " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", BenchmarkGroupID " +
                            ", BenchmarkID " +
                            ", BenchmarkInstanceID " +
                            ", Date " +
                            ", 0 AS ResultPercent " +
                            ", ResultID " +
                            ", Comment " +
                            ", UPPER(Term) AS Term " +
                            "FROM " + SB_str_table_name_b + " " +
                            "WHERE StuRefNum = " + pStuRefNum + " " +
                            "UNION " +
                            "SELECT 1 AS Calculated " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", BenchmarkGroupID " +
                            ", BenchmarkID " +
                            ", BenchmarkInstanceID " +
                            ", Date " +
                            ", ResultPercent " +
                            ", SPACE(5) AS ResultID " +
                            ", Comment " +
                            ", UPPER(Term) AS Term " +
                            "FROM " + SB_str_table_name_b_calc + " " +
                            "WHERE StuRefNum = " + pStuRefNum + ";";
                        // Same scheme as the standards query, with the benchmark group, benchmark
                        // and benchmark-instance IDs added.
                        _dtBenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL_SB);
                        _dtBenchmarks.CaseSensitive = true;
                        // Calculated benchmark percents go through the same rounding and cutoff
                        // choice as the standards.
                        foreach (DataRow dr in _dtBenchmarks.Rows)
                        {
                            if (dr["Calculated"].ToString() == "1")
                            {
                                double tresP = Convert.ToDouble(dr["ResultPercent"]);
                                tresP = tresP * 10;
                                double tresR = Math.Round(tresP, 0, MidpointRounding.AwayFromZero);
                                tresR = tresR / 10;
                                tresP = tresR / 10;
                                if (tresP < 0)
                                    tresP = 0;
                                tresR = Math.Round(tresP, 0, MidpointRounding.AwayFromZero);
                                string strCleanedSubjectAreaID = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(dr["SubjectAreaID"].ToString());
                                DataRow[] drsCalcResults = dt_calcresults.Select("SubjectAreaID='" +
                                    strCleanedSubjectAreaID + "'", "CutoffMod DESC");
                                string tresID = "";
                                string tempID = "";
                                foreach (DataRow drCalcResult in drsCalcResults)
                                {
                                    tempID = drCalcResult["ID"].ToString();
                                    if (tresR >= Convert.ToDouble(drCalcResult["CutoffMod"]))
                                    {
                                        tresID = tempID;
                                        break;
                                    }
                                }
                                if (tresID.Length < 1)
                                    tresID = tempID;
                                dr["ResultID"] = tresID;
                            }
                        }
                        // Benchmarks with no result and no comment are removed the same way.
                        for (int iDel = 0; iDel < _dtBenchmarks.Rows.Count; iDel++)
                        {
                            if (_dtBenchmarks.Rows[iDel]["ResultID"].ToString().Trim() == "" &&
                                _dtBenchmarks.Rows[iDel]["Comment"].ToString().Trim() == "")
                            {
                                _dtBenchmarks.Rows[iDel].Delete();
                            }
                        }
                        _dtBenchmarks.AcceptChanges();
                    }
                    //
                    //////////////////////////////////
                    // Draw Rectangles
                    if (arrRectangles.Count > 0)
                    {
                        // Rectangles are stroked outlines shifted one point to the left. The
                        // lower-left corner sits at GetTop(top + height), and the drawn height
                        // equals the stored height. For example, on a Letter page 792 points tall,
                        // top 100 and height 50 give a box spanning y 642 to 692.
                        foreach (VelleLor.Rectangles rect in arrRectangles)
                        {
                            cb.Rectangle((float)rect.Left - 1f, pageSize.GetTop((float)(rect.Top + rect.Height)),
                                      ((float)(rect.Left + rect.Width) - (float)rect.Left),
                                      (pageSize.GetTop((float)rect.Top) - pageSize.GetTop((float)(rect.Top + rect.Height))));
                            cb.Stroke();
                            bStdBenEl = true;
                        }
                    }
                    //
                    //////////////////////////////////
                    // Draw Solid Lines
                    if (arrLines.Count > 0)
                    {
                        bStdBenEl = true;
                        // Recordset
                        foreach (VelleLor.Lines line in arrLines)
                        {
                            // Lines are drawn as filled rectangles one point shorter than their
                            // stored height, so a height of 2 gives a 1-point bar.
                            cb.Rectangle((float)line.Left, pageSize.GetTop((float)(line.Top + line.Height)), (float)line.Width, (float)(line.Height - 1.0));
                            cb.FillStroke();
                        }
                        bStdBenEl = true;
                    }
                    //
                    //////////////////////////////////
                    // Normal Student Text 
                    if (arrText.Count > 0)
                    {
                        string theText;
                        ColumnText ct;
                        iTextSharp.text.Font font;
                        float dsc;
                        foreach (VelleLor.TextNodes txt in arrText)
                        {
                            theText = txt.DisplayText;
                            //
                            ct = new ColumnText(cb);
                            // The font comes from the node's family, size and style flags through
                            // GetCurrentFont.
                            font = GetCurrentFont(txt.FontFamily, txt.FontPtSize, txt.FontStyleBold, txt.FontStyleItalic, txt.FontStyleUnderline);
                            // The font's descent for the lowercase alphabet at this size is
                            // subtracted from both vertical edges of the column box below.
                            dsc = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", txt.FontPtSize);
                            // ColumnText wraps the text between the node's left and right edges
                            // minus the padding, aligned by GetElementAlignment. Text that does
                            // not fit above the box bottom is not drawn.
                            ct.SetSimpleColumn(new Phrase(theText, font), (float)txt.Left + iHPadding,
                                pageSize.GetTop((float)(txt.Top + txt.Height)) - dsc, (float)(txt.Left + txt.Width) - iHPadding,
                                pageSize.GetTop((float)txt.Top) - dsc, ((float)iFactor * (float)Convert.ToDouble(txt.FontPtSize)),
                                GetElementAlignment(txt.FontAlignment));
                            ct.Go();
                            // Frame Y draws an outline exactly on the box bounds, independent of
                            // the text padding.
                            if (txt.Frame == "Y")
                            {
                                cb.Rectangle((float)txt.Left, pageSize.GetTop((float)(txt.Top + txt.Height)), (float)txt.Width, (float)txt.Height);
                                cb.Stroke();
                            }
                        }
                        bStdBenEl = true;
                    }
                    //
                    ////////////////////////////////////
                    // Info Nodes
                    if (arrStuInfo.Count > 0)
                    {
                        string theText;
                        ColumnText ct;
                        iTextSharp.text.Font font;
                        float dsc;
                        foreach (VelleLor.SnBReportNodes stuNode in arrStuInfo)
                        {
                            // Data fields get their text from GetDisplayText, which looks up the
                            // value by the node's type.
                            theText = this.GetDisplayText(stuNode);
                            //
                            ct = new ColumnText(cb);
                            font = GetCurrentFont(stuNode.FontFamily, stuNode.FontPtSize, stuNode.FontStyleBold, stuNode.FontStyleItalic, stuNode.FontStyleUnderline);
                            dsc = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", stuNode.FontPtSize);
                            // Checkbox style draws a square and, when the data is not blank, an X
                            // inside it instead of the text.
                            if (stuNode.StdBenchStyle == "Checkbox")
                            {
                                // All checkbox sizes scale with the font size. At 10pt the box is
                                // 8 points square and inset 2 points, and it is drawn only when
                                // the node is both wider and taller than 10 points, the inset plus
                                // the box side.
                                float pCHWidth = (float)stuNode.FontPtSize;
                                float tdP20 = .80F * pCHWidth;
                                float tdP10 = .50F * tdP20;
                                float Xpos = (float).25F * tdP20;
                                float Ypst = pCHWidth / 2;
                                //
                                if ((stuNode.Width > (Xpos + (2 * tdP10))) &&
                                    (stuNode.Height > (Xpos + (2 * tdP10))))
                                {
                                    // The square spans from GetTop(top + Ypst + tdP10) up to
                                    // GetTop(top + Ypst - tdP10), shifted by the descent. At 10pt
                                    // that runs from form position top + 9 to top + 1.
                                    cb.Rectangle((float)(stuNode.Left + Xpos),
                                                    pageSize.GetTop((float)(stuNode.Top + Ypst + tdP10)) + dsc,
                                                    2 * tdP10, 2 * tdP10);
                                    cb.Stroke();
                                    // Any non-blank value ticks the box with two diagonals drawn
                                    // corner to corner.
                                    if (theText.Trim() != "")
                                    {
                                        cb.MoveTo((float)(stuNode.Left + Xpos),
                                                    pageSize.GetTop((float)(stuNode.Top + Ypst - tdP10)) + dsc);
                                        cb.LineTo((float)(stuNode.Left + Xpos) + 2 * tdP10,
                                                    pageSize.GetTop((float)(stuNode.Top + Ypst + tdP10)) + dsc);
                                        cb.MoveTo((float)(stuNode.Left + Xpos),
                                                    pageSize.GetTop((float)(stuNode.Top + Ypst + tdP10)) + dsc);
                                        cb.LineTo((float)(stuNode.Left + Xpos) + 2 * tdP10,
                                                    pageSize.GetTop((float)(stuNode.Top + Ypst - tdP10)) + dsc);
                                        cb.Stroke();
                                    }
                                }
                            }
                            else
                            {
                                ct.SetSimpleColumn(new Phrase(theText, font), (float)stuNode.Left + iHPadding,
                                    pageSize.GetTop((float)(stuNode.Top + stuNode.Height)) - dsc, (float)(stuNode.Left + stuNode.Width) - iHPadding,
                                    pageSize.GetTop((float)stuNode.Top) - dsc, ((float)iFactor * (float)Convert.ToDouble(stuNode.FontPtSize)),
                                    GetElementAlignment(stuNode.FontAlignment));
                                ct.Go();
                            }
                            if (stuNode.Frame == "Y")
                            {
                                cb.Rectangle((float)stuNode.Left, pageSize.GetTop((float)(stuNode.Top + stuNode.Height)), (float)stuNode.Width, (float)stuNode.Height);
                                cb.Stroke();
                            }
                        }
                        bStdBenEl = true;
                    }
                }
            }
            //
            ////////////////////////
            // Pass back whether anything was drawn
            return (bStdBenEl);
        }
        #endregion

        #region Helper Routines
        ///////////////
        // PDF: Get Font Information
        protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
        {
            // Resolves the form's font family name through MelveTor.FormsSettings.Determine_Font
            // before asking FontFactory, which finds fonts registered from the application's fonts
            // folder.
            currentFontName = MelveTor.FormsSettings.Determine_Font(currentFontName);

            iTextSharp.text.Font stylishFont = FontFactory.GetFont(currentFontName);
            // The style flags are OR-ed together, so bold with underline gives BOLD | UNDERLINE.
            // SetStyle replaces whatever style the returned font had.
            int style = 0;
            if (bold == true)
                style |= iTextSharp.text.Font.BOLD;
            if (italic == true)
                style |= iTextSharp.text.Font.ITALIC;
            if (underline == true)
                style |= iTextSharp.text.Font.UNDERLINE;

            stylishFont.SetStyle(style);
            stylishFont.Size = currentFontSize;
            return stylishFont;
        }
        ///////////////////////
        // Lookup Attendance Codes
        protected string GetPeriodAttCode(int attCode)
        {
            string strTrans = "";
            // Scans every row, so the last row with this code wins. An unknown code returns an
            // empty string.
            foreach (DataRow dr in _dsAttendence.Tables[4].Rows)
            {
                if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
                {
                    strTrans = dr["AMPMShortDesc"].ToString();
                }
            }
            return (strTrans);
        }
        ///////////////////////
        // Class Grade/Name Data
        protected void DrawClassGradeData(string theText, ColumnText ct, iTextSharp.text.Font font, float descent, float leading,
            iTextSharp.text.Rectangle pageSize, VelleLor.ClassNodes clsNode, int hPad, double xPos, double yPos)
        {
            // Draws text in a box offset by xPos and yPos from the class node, using the same
            // top-down conversion, descent shift and padding as the text drawing in CreatePDF.
            ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad,
                pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent, (float)(clsNode.Left + clsNode.Width + xPos) - hPad,
                pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, leading,
                GetElementAlignment(clsNode.FontAlignment));
            ct.Go();
        }
        ///////////////
        // PDF: Get Element Alignment
        protected int GetElementAlignment(string fontAlignment)
        {
            int retAlign = 0;
            // Anything other than Right or Center, including null, falls to the default and aligns
            // left.
            switch (fontAlignment)
            {
                case "Right":
                    retAlign = Element.ALIGN_RIGHT;
                    break;
                case "Center":
                    retAlign = Element.ALIGN_CENTER;
                    break;
                default:
                case "Left":
                    retAlign = Element.ALIGN_LEFT;
                    break;
            }
            return (retAlign);
        }
        ///////////////////////////
        // Process Line
        protected void ProcessLine(XmlNode node)
        {
            // Reads the position, size and style attributes of a Line FormItem. Attributes not
            // listed are ignored, and missing ones keep the Lines defaults.
            VelleLor.Lines ln = new VelleLor.Lines();
            foreach (XmlAttribute xa in node.Attributes)
            {
                switch (xa.Name)
                {
                    case "top":
                        ln.Top = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "left":
                        ln.Left = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "height":
                        ln.Height = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "width":
                        ln.Width = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "fontAlignment":
                        ln.FontAlignment = xa.Value;
                        break;
                    case "frame":
                        ln.Frame = xa.Value;
                        break;
                    case "fontFamily":
                        ln.FontFamily = xa.Value;
                        break;
                    case "fontPtSize":
                        // The point size is parsed as a 16-bit number and then stored as Int32.
                        ln.FontPtSize = (Int32)Convert.ToInt16(xa.Value);
                        break;
                    case "fontStyleBold":
                        // Only the exact value N turns a style off. Y, an empty value or any other
                        // text turns it on.
                        ln.FontStyleBold = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleItalic":
                        ln.FontStyleItalic = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleUnderline":
                        ln.FontStyleUnderline = (xa.Value == "N" ? false : true);
                        break;
                }
            }
            arrLines.Add(ln);
        }
        /////////////////////////////
        // Process Rectangle
        protected void ProcessRectangle(XmlNode node)
        {
            // Reads the same attributes as ProcessLine and stores them as a rectangle for
            // CreatePDF to stroke.
            VelleLor.Rectangles rect = new VelleLor.Rectangles();
            foreach (XmlAttribute xa in node.Attributes)
            {
                switch (xa.Name)
                {
                    case "top":
                        rect.Top = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "left":
                        rect.Left = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "height":
                        rect.Height = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "width":
                        rect.Width = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "fontAlignment":
                        rect.FontAlignment = xa.Value;
                        break;
                    case "frame":
                        rect.Frame = xa.Value;
                        break;
                    case "fontFamily":
                        rect.FontFamily = xa.Value;
                        break;
                    case "fontPtSize":
                        rect.FontPtSize = (Int32)Convert.ToInt16(xa.Value);
                        break;
                    case "fontStyleBold":
                        rect.FontStyleBold = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleItalic":
                        rect.FontStyleItalic = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleUnderline":
                        rect.FontStyleUnderline = (xa.Value == "N" ? false : true);
                        break;
                }
            }
            arrRectangles.Add(rect);
        }
        //////////////////////////
        // Determine Mailing Label
        protected void ProcessMailingLabel(XmlNode node)
        {
            // Reads the same attributes for a MailingLabel element and stores them in
            // arrMailingLabel.
            VelleLor.MailingLabel ml = new VelleLor.MailingLabel();
            foreach (XmlAttribute xa in node.Attributes)
            {
                switch (xa.Name)
                {
                    case "top":
                        ml.Top = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "left":
                        ml.Left = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "height":
                        ml.Height = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "width":
                        ml.Width = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "fontAlignment":
                        ml.FontAlignment = xa.Value;
                        break;
                    case "frame":
                        ml.Frame = xa.Value;
                        break;
                    case "fontFamily":
                        ml.FontFamily = xa.Value;
                        break;
                    case "fontPtSize":
                        ml.FontPtSize = (Int32)Convert.ToInt16(xa.Value);
                        break;
                    case "fontStyleBold":
                        ml.FontStyleBold = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleItalic":
                        ml.FontStyleItalic = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleUnderline":
                        ml.FontStyleUnderline = (xa.Value == "N" ? false : true);
                        break;
                }
            }
            arrMailingLabel.Add(ml);
        }
        //////////////////////////////
        // Process Text
        protected void ProcessText(XmlNode node)
        {
            // Reads a Text FormItem. Its first child's inner text is the literal text that gets
            // drawn.
            VelleLor.TextNodes txt = new VelleLor.TextNodes();
            foreach (XmlAttribute xa in node.Attributes)
            {
                switch (xa.Name)
                {
                    case "top":
                        txt.Top = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "left":
                        txt.Left = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "height":
                        txt.Height = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "width":
                        txt.Width = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "fontAlignment":
                        txt.FontAlignment = xa.Value;
                        break;
                    case "frame":
                        txt.Frame = xa.Value;
                        break;
                    case "fontFamily":
                        txt.FontFamily = xa.Value;
                        break;
                    case "fontPtSize":
                        txt.FontPtSize = (Int32)Convert.ToInt16(xa.Value);
                        break;
                    case "fontStyleBold":
                        txt.FontStyleBold = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleItalic":
                        txt.FontStyleItalic = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleUnderline":
                        txt.FontStyleUnderline = (xa.Value == "N" ? false : true);
                        break;
                }
            }
            XmlNode n = node.FirstChild;
            // A Text node without children is dropped entirely, so nothing is drawn for it, not
            // even its frame.
            if (n != null)
            {
                txt.DisplayText = n.InnerText;
                arrText.Add(txt);
            }
        }
        ///////////////////////////////////////////////////////////////
        // Process Student Information Nodes.
        protected void ProcessSnBInfoNodes(XmlNode node)
        {
            // Builds one data-field node from a FormItem. The type attribute, such as <<Grade>> or
            // <<Benchmark Result>>, later becomes the key GetDisplayText switches on, and the
            // child elements read below carry per-type settings.
            VelleLor.SnBReportNodes stuNode = new VelleLor.SnBReportNodes();
            foreach (XmlAttribute xa in node.Attributes)
            {
                switch (xa.Name)
                {
                    case "type":
                        stuNode.Type = xa.Value;
                        break;
                    case "top":
                        stuNode.Top = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "left":
                        stuNode.Left = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "height":
                        stuNode.Height = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "width":
                        stuNode.Width = (double)Convert.ToDouble(xa.Value);
                        break;
                    case "fontAlignment":
                        stuNode.FontAlignment = xa.Value;
                        break;
                    case "frame":
                        stuNode.Frame = xa.Value;
                        break;
                    case "fontFamily":
                        stuNode.FontFamily = xa.Value;
                        break;
                    case "fontPtSize":
                        stuNode.FontPtSize = (Int32)Convert.ToInt16(xa.Value);
                        break;
                    case "fontStyleBold":
                        stuNode.FontStyleBold = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleItalic":
                        stuNode.FontStyleItalic = (xa.Value == "N" ? false : true);
                        break;
                    case "fontStyleUnderline":
                        stuNode.FontStyleUnderline = (xa.Value == "N" ? false : true);
                        break;
                }
            }
            //
            ////////////////////////////////////////////////////
            // Record Information from Honor Roll Routine
            if (stuNode.Type == "Honor Roll Status")
            {
                // Honor-roll fields keep the node's whole inner text as a template.
                stuNode.Template = node.InnerText;
            }//if (stuNode.Type == "Honor Roll Status" 
            //
            ////////////////////////////////////////////////////
            // Record Information from Attendance Routine
            if (stuNode.Type == "<<Attendance>>")
            {
                // Attendance fields carry three settings: the absence kind (Absent, Tardy or
                // Present), the excuse choice (Exc, Unex or Both) and the Term label.
                // GetAttendanceField turns these into a row and a column of _dtAttendance.
                foreach (XmlNode xn in node.ChildNodes)
                {
                    switch (xn.Name)
                    {
                        case "AbsenceChoice":
                            stuNode.AttAbsChoice = xn.InnerText;
                            break;
                        case "ExcusedChoice":
                            stuNode.AttExcChoice = xn.InnerText;
                            break;
                        case "Term":
                            stuNode.AttTerm = xn.InnerText;
                            break;
                    }
                }
            }//if (stuNode.Type == "<<Attendance>>"
            //
            ////////////////////////////////////////////////////
            // Record Information from Class Nodes
            if (stuNode.Type == "<<Course Name>>" || stuNode.Type == "<<Course Grade>>" ||
                stuNode.Type == "<<Course Teacher>>" || stuNode.Type == "<<Course Comment>>")
            {
                // Course fields list their course numbers. They are joined into DisplayText with a
                // trailing comma, such as 101,205, and later used as the IN list of a DataView
                // filter.
                string s = "";
                foreach (XmlNode xn in node.ChildNodes)
                {
                    switch (xn.Name)
                    {
                        case "Term":
                            stuNode.Term = xn.InnerText;
                            break;
                        case "CourseNums":
                            foreach (XmlNode xn1 in xn.ChildNodes)
                            {
                                if (xn1.Name == "CourseNum")
                                {
                                    s = s + xn1.InnerText + ",";
                                }
                            }
                            break;
                    }
                }
                stuNode.DisplayText = s;
            }//if (stuNode.Type == "<<Course Name>>"...
            //
            ////////////////////////////////////////////////////
            // Record Information from Standards and Benchmarks Nodes
            if (stuNode.Type == "<<Benchmark>>" || stuNode.Type == "<<Benchmark Result>>" || stuNode.Type == "<<Benchmark Comment>>")
            {
                // Benchmark and standard fields read their IDs, term, instance and style through
                // ProcessStdBenchmarkNode.
                ProcessStdBenchmarkNode(stuNode, node);

            }
            if (stuNode.Type == "<<Standard>>" || stuNode.Type == "<<Standard Result>>" || stuNode.Type == "<<Standard Comment>>")
            {
                ProcessStdBenchmarkNode(stuNode, node);
            }
            //
            arrStuInfo.Add(stuNode);
        }
        /// <summary>
        /// Copies the known child elements of a standard or benchmark field onto the node. Term and
        /// the instance IDs may hold ANY, which GetStdBenValue treats as matching everything.
        /// </summary>
        protected void ProcessStdBenchmarkNode(VelleLor.SnBReportNodes cn, XmlNode xn)
        {
            foreach (XmlNode xn1 in xn.ChildNodes)
            {
                switch (xn1.Name)
                {
                    case "SubjectAreaID":
                        cn.SubjectAreaID = xn1.InnerText;
                        break;
                    case "StandardID":
                        cn.StandardID = xn1.InnerText;
                        break;
                    case "BenchmarkGroupID":
                        cn.BenchmarkGroupID = xn1.InnerText;
                        break;
                    case "BenchmarkID":
                        cn.BenchmarkID = xn1.InnerText;
                        break;
                    case "BenchmarkInstanceID":
                        cn.BenchmarkInstanceID = xn1.InnerText;
                        break;
                    case "Term":
                        cn.Term = xn1.InnerText;
                        break;
                    case "Style":
                        cn.StdBenchStyle = xn1.InnerText;
                        break;
                    case "StandardInstanceID":
                        cn.StandardInstanceID = xn1.InnerText;
                        break;
                    default:
                        // Any other child element puts its element name into DisplayText; when
                        // there are several, the last one wins.
                        cn.DisplayText = xn1.Name;
                        break;
                }
            }
        }
        ////////////////////////////////
        // Get Master Student Table
        protected DataTable GetMasterStudentTable()
        {
            // Loads the single row of student details that GetDisplayString serves to text fields.
            // Each alias, such as LFName, GradeName or StateID, is a key used there.
            string strStuTableName = SqlTableDefinitions.GetAYearTablename(TblYrNames.Students);
            string strKgTypesTableName = "static_kindergartengroups";
            string strTeacherTablename = SqlTableDefinitions.GetAYearTablename(TblYrNames.SysInfo_Teachers);
            string strLanguageTableNameNces = "static_languages_nces";
            string strLanguageTableNameIso = "static_languages_iso";
            string strContactsOtherTableName = "StuContactRefOther";
            string strLunchTablename = SqlTableDefinitions.GetAYearTablename(TblYrNames.StudentLunch);
            // Restricts the query to the page's student within its building.
            string strSQL_Add = "AND s.StuRefNum = " + pStuRefNum + " ";
            string studentInfoTemp = "";
            //
            // For states that have a different Primary Language structure
            string strJoinPriLang = "";
            string strSelectPriLang = "";
            // Iowa buildings look up the primary language by ISO code and other buildings by NCES
            // code. Both paths produce the same PriL_Num and PriL_Txt columns.
            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State == "IA")
            {
                strJoinPriLang = " LEFT JOIN " + strLanguageTableNameIso + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
                strSelectPriLang = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
            }
            else
            {
                strJoinPriLang = " LEFT JOIN " + strLanguageTableNameNces + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
                strSelectPriLang = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
            }
            //
            string strSelectStateID = "";
            // Ralsavio buildings show the MARSS alternate ID as the state ID, and the others show
            // the general state ID.
            if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("MN"))
            {
                strSelectStateID = ", scro.MarssAlternateID AS StateID";
            }
            else
            {
                strSelectStateID = ", s.GeneralStateID AS StateID";
            }
            //
            DataTable dt_return_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber AS Building" +
                ", s.BusNumber AS Bus" +
                ", s.LockerNumber as Locker" +
                ", s.LockerCombination AS Combination" +
                ", s.Grade" +
                ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName" +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS LFName" +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName" +
                ", scro.MarssAlternateID AS ID" +
                ", s.StudentID AS StudentID" +
                ", s.ResidentStatus AS ResidentStatus" +
                ", s.Gender AS Sex" +
                ", s.Transported AS Transported" +
                strSelectStateID +
                ", s.Race AS Ethnicity" +
                ", s.County" +
                ", s.ResidentDistrict AS ResidentDist" +
                ", t.Teacher AS Advisor" +
                ", t.Email AS AdvisorEmail" +
                ", s.IsMember " +
                strSelectPriLang +
                ", scro.Comments AS Comment" +
                ", DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate" +
                ", scro.BirthCountry AS BirthCountry" +
                ", scro.Birthplace AS Birthplace" +
                ", DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist" +
                ", DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch" +
                ", scro.LastSchoolAttended AS LastSchAttend" +
                ", (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd" +
                ", (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian" +
                ", (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black" +
                ", (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl" +
                ", (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp" +
                ", (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White" +
                ", (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus " +
                "FROM " + strStuTableName + " s " +
                "LEFT JOIN " + strTeacherTablename + " t ON s.Homeroom = t.TeacherNumber " +
                strJoinPriLang +
                "LEFT JOIN " + strContactsOtherTableName + " scro ON s.StuRefNum = scro.StuRefNum " +
                "LEFT JOIN " + strKgTypesTableName + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                "LEFT JOIN " + strLunchTablename + " sl ON s.StuRefNum = sl.StuRefNum " +
                "WHERE s.DbBuildingNumber = " + pStuBuilding + " " +
                strSQL_Add + studentInfoTemp);
            //
            return dt_return_table;
        }
        ////////////////////////////
        // Get Student data
        protected string GetDisplayString(string nType)
        {
            // Returns one column of the student row as text, or an empty string when the student
            // is not in _dtStudents. The named column must exist in the table.
            string strReturn = "";
            //
            DataView dv_temp = new DataView(this._dtStudents);
            dv_temp.RowFilter = "StuRefNum=" + pStuRefNum;
            if (dv_temp.Count > 0)
            {
                // If several rows match, the value from the last one is returned.
                foreach (DataRowView dr in dv_temp)
                {
                    strReturn = dr.Row[nType].ToString();
                }
            }
            //
            return (strReturn);
        }
        ///////////////////////////////
        // Get Class Names
        protected string GetClassNameDisplayText(VelleLor.SnBReportNodes node)
        {
            // Resolves a <<Course Name>> field from dt_course_info using the node's course-number
            // list. An empty list returns an empty string straight away.
            string strReturn = "";
            //
            if (node.DisplayText.Trim() == "") return strReturn;
            // The filter and sort are reset on the shared default view on every call, so nothing
            // carries over from a previous field.
            this.dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum = " + pStuRefNum;
            // When several listed courses match, the row with the highest course number comes
            // first and supplies the name, so 205 wins over 101.
            this.dt_course_info.DefaultView.Sort = "CourseNum DESC";
            DataTable dt_output = this.dt_course_info.DefaultView.ToTable();
            if (dt_output.Rows.Count > 0)
            {
                strReturn = dt_output.Rows[0]["CourseName"].ToString();
            }
            return (strReturn);

        }
        ////////////////////////////////
        // Get Class Grades
        protected string GetClassGradeDisplayText(VelleLor.SnBReportNodes node)
        {
            // Serves teacher, comment and grade fields for the listed courses. It walks all
            // matching rows and keeps the last value set, so the row order below decides the
            // result.
            string tempCType = node.Type;
            string strRet = "";
            // The node's Term label, such as Q2, becomes its index in condTermNames and is cast to
            // the term enum.
            Class_Globals.en_terms termReport = (Class_Globals.en_terms)this.GetTermCode(node.Term);
            // An empty course list returns an empty string before any filtering happens.
            if (node.DisplayText.Trim() == "") return strRet;
            //
            this.dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + pStuRefNum;
            // Rows are ordered by course number descending, then term code ascending. For teacher
            // fields, the last row is the lowest listed course number with its highest term code.
            this.dt_course_info.DefaultView.Sort = "CourseNum DESC, TermCode ASC";
            DataTable dt_output = this.dt_course_info.DefaultView.ToTable();
            for (int iDt = 0; iDt < dt_output.Rows.Count; iDt++)
            {
                DataRow dr = dt_output.Rows[iDt];
                switch (tempCType)
                {
                    // Teacher fields take the teacher of the last row.
                    case "<<Course Teacher>>":
                        strRet = dr["Teacher"].ToString();
                        break;
                    case "<<Course Comment>>":
                        // A comment is shown only when the row has a grade above 0 for the report
                        // term; for Q2, for example, the row needs a Qtr2Grade above 0.
                        if (dr["TheComment"].ToString().Trim() != "")
                        {
                            if (termReport == Class_Globals.en_terms.Q1 && Convert.ToInt16(dr["Qtr1Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.Q2 && Convert.ToInt16(dr["Qtr2Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.Q3 && Convert.ToInt16(dr["Qtr3Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.Q4 && Convert.ToInt16(dr["Qtr4Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.S1 && Convert.ToInt16(dr["Sem1Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.S2 && Convert.ToInt16(dr["Sem2Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.T1 && Convert.ToInt16(dr["Tri1Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.T2 && Convert.ToInt16(dr["Tri2Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.T3 && Convert.ToInt16(dr["Tri3Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H1 && Convert.ToInt16(dr["Hex1Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H2 && Convert.ToInt16(dr["Hex2Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H3 && Convert.ToInt16(dr["Hex3Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H4 && Convert.ToInt16(dr["Hex4Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H5 && Convert.ToInt16(dr["Hex5Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.H6 && Convert.ToInt16(dr["Hex6Grade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.YEAR && Convert.ToInt16(dr["YearGrade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                            if (termReport == Class_Globals.en_terms.YEAR_SINGLE && Convert.ToInt16(dr["YearGrade"]) > 0)
                            {
                                strRet = dr["TheComment"].ToString();
                            }
                        }
                        break;
                    case "<<Course Grade>>":
                        // Sections whose term code does not fall within the report term are
                        // skipped. The continue here moves on to the next row of the for loop, not
                        // just out of the switch.
                        if (!DorneNia.Grades.IsTermInEnvelopeTerm((Int32)Convert.ToInt16(dr["TermCode"]), (Int32)termReport))
                            continue;
                        // The grade-name column is picked from the raw Term label, so T2 reads
                        // Tri2GradeName and Yr reads YearGradeName.
                        switch (node.Term)
                        {
                            case "Yr":
                                strRet = dr["YearGradeName"].ToString();
                                break;
                            case "Q1":
                                strRet = dr["Qtr1GradeName"].ToString();
                                break;
                            case "Q2":
                                strRet = dr["Qtr2GradeName"].ToString();
                                break;
                            case "Q3":
                                strRet = dr["Qtr3GradeName"].ToString();
                                break;
                            case "Q4":
                                strRet = dr["Qtr4GradeName"].ToString();
                                break;
                            case "H1":
                                strRet = dr["Hex1GradeName"].ToString();
                                break;
                            case "H2":
                                strRet = dr["Hex2GradeName"].ToString();
                                break;
                            case "H3":
                                strRet = dr["Hex3GradeName"].ToString();
                                break;
                            case "H4":
                                strRet = dr["Hex4GradeName"].ToString();
                                break;
                            case "H5":
                                strRet = dr["Hex5GradeName"].ToString();
                                break;
                            case "H6":
                                strRet = dr["Hex6GradeName"].ToString();
                                break;
                            case "T1":
                                strRet = dr["Tri1GradeName"].ToString();
                                break;
                            case "T2":
                                strRet = dr["Tri2GradeName"].ToString();
                                break;
                            case "T3":
                                strRet = dr["Tri3GradeName"].ToString();
                                break;
                            case "S1":
                                strRet = dr["Sem1GradeName"].ToString();
                                break;
                            case "S2":
                                strRet = dr["Sem2GradeName"].ToString();
                                break;
                            case "Smr":
                                strRet = dr["SummerGradeName"].ToString();
                                break;
                        }
                        break;
                }
            }
            //
            return (strRet);
        }
        ////////////////////////////////////////
        // Get Term Code Numbers
        protected short GetTermCode(string theStr)
        {
            short i;
            short sRetVal;

            sRetVal = 0;
            // Linear search of the 37 term labels. The first exact match gives the code, and a
            // label that is not found gives 0, the same as the label at index 0.
            for (i = 0; i < 37; i++)
            {

                if (condTermNames[i].Equals(theStr) == true)
                {
                    sRetVal = i;
                    break;
                }
            }
            return sRetVal;
        }
        ////////////////////////////////////
        // Obtain Standard or Benchmark Report Cards
        protected string GetStdBenValue(VelleLor.SnBReportNodes node)
        {
            // Serves the six standard and benchmark field types, each returning a name, a result
            // or a comment. Both kinds follow the same steps: filter the result table, take the
            // newest row, then look up the name in the matching description table.
            string strRet = "";
            string strRetType = node.Type;
            //
            string strStandardId = node.StandardID;
            string strSubjectAreaID = node.SubjectAreaID;
            string strStandardInstanceID = node.StandardInstanceID;
            string strBenchmarkInstanceID = node.BenchmarkInstanceID;
            string strBenchmarkGroupID = node.BenchmarkGroupID;
            string strBenchmarkID = node.BenchmarkID;
            string strDataFilter1 = "";
            string strDataFilter2 = "";
            string strDataOrder = "";
            //
            string strDataResultId = "";
            string strDataComment = "";
            string strLookupName = "";
            string strDataName = "";
            //
            string strDataTerm = node.Term.ToUpper();
            //
            if (strRetType.Substring(0, 7) == "<<Stand")
            {
                // SubjectAreaID and StandardID pass through CleanDataTableSelectLiterals before
                // being placed inside quotes in the filter text.
                strDataFilter1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strSubjectAreaID) + "'";
                strDataFilter2 = " AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strStandardId) + "'";
                strLookupName = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strStandardId) + "'";
                // An instance of ANY, in any letter case, matches every instance.
                if (strStandardInstanceID.ToUpper() != "ANY")
                {
                    strDataFilter2 = strDataFilter2 + " AND StandardInstanceID='" + strStandardInstanceID + "'";
                }
                // A term of ANY, or an empty term, matches every term. Otherwise only rows of that
                // uppercased term are kept.
                if (strDataTerm == "ANY" || strDataTerm == "")
                {
                    strDataOrder = "Date DESC, Term, ResultID DESC";
                }
                else
                {
                    strDataFilter2 = strDataFilter2 + "AND Term='" + strDataTerm + "'";
                    strDataOrder = "Date DESC, Term, ResultID DESC";
                }
                //
                ///////////////////////////
                // Obtain A "Regular" Standard Routine
                this._dtStandards.DefaultView.RowFilter = strDataFilter1 + strDataFilter2;
                // After sorting, the first row has the newest date. Ties are broken by Term order
                // and then by the highest ResultID text.
                this._dtStandards.DefaultView.Sort = strDataOrder;
                DataTable dt_std = this._dtStandards.DefaultView.ToTable();
                // When no result matches, the result and comment stay empty while the name may
                // still be found.
                if (dt_std.Rows.Count > 0)
                {
                    strDataResultId = dt_std.Rows[0]["ResultID"].ToString();
                    strDataComment = dt_std.Rows[0]["Comment"].ToString();
                }
                //
                /////////////////////////////
                // Obtain the Standard Description
                this._dtStandardsDesc.DefaultView.RowFilter = strDataFilter1 + strLookupName;
                // Standard names are found by subject area and an ID equal to the field's
                // StandardID.
                DataTable dt_std_desc = this._dtStandardsDesc.DefaultView.ToTable();
                if (dt_std_desc.Rows.Count > 0)
                {
                    strDataName = dt_std_desc.Rows[0]["Name"].ToString();
                }
            }
            else
            {
                // Benchmarks are narrowed by subject, standard and benchmark group before the
                // benchmark ID itself is applied.
                strDataFilter1 = "SubjectAreaID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strSubjectAreaID) + "'" + 
                    " AND StandardID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strStandardId) + "'" +
                    " AND BenchmarkGroupID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkGroupID) + "'";
                strDataFilter2 = " AND BenchmarkID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkID) + "'";
                strLookupName = " AND ID='" + GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(strBenchmarkID) + "'";
                if (strBenchmarkInstanceID.ToUpper() != "ANY")
                {
                    strDataFilter2 = strDataFilter2 + " AND BenchmarkInstanceID='" + strBenchmarkInstanceID + "'";
                }
                if (strDataTerm == "ANY" || strDataTerm == "")
                {
                    strDataOrder = "Date DESC, Term, ResultID DESC";
                }
                else
                {
                    strDataFilter2 = strDataFilter2 + "AND Term='" + strDataTerm + "'";
                    strDataOrder = "Date DESC, Term, ResultID DESC";
                }
                //
                ////////////////////////////
                // Obtain a "Regular" Benchmark Routine
                this._dtBenchmarks.DefaultView.RowFilter = strDataFilter1 + strDataFilter2;
                this._dtBenchmarks.DefaultView.Sort = strDataOrder;
                DataTable dt_std = this._dtBenchmarks.DefaultView.ToTable();
                if (dt_std.Rows.Count > 0)
                {
                    strDataResultId = dt_std.Rows[0]["ResultID"].ToString();
                    strDataComment = dt_std.Rows[0]["Comment"].ToString();
                }
                //
                //////////////////////////////
                // Obtain the Benchmark Description
                this._dtBenchmarksDesc.DefaultView.RowFilter = strDataFilter1 + strLookupName;
                DataTable dt_std_desc = this._dtBenchmarksDesc.DefaultView.ToTable();
                if (dt_std_desc.Rows.Count > 0)
                {
                    strDataName = dt_std_desc.Rows[0]["Name"].ToString();
                }
            }
            ///////////////////////////////////
            // Pass Back Selections
            switch (strRetType)
            {
                // Only one of the three looked-up values is returned, chosen by the field type.
                case "<<Benchmark Comment>>":
                    strRet = strDataComment;
                    break;
                case "<<Benchmark Result>>":
                    strRet = strDataResultId;
                    break;
                case "<<Benchmark>>":
                    strRet = strDataName;
                    break;
                case "<<Standard Comment>>":
                    strRet = strDataComment;
                    break;
                case "<<Standard Result>>":
                    strRet = strDataResultId;
                    break;
                case "<<Standard>>":
                    strRet = strDataName;
                    break;
            }
            return (strRet);
        }
        ////////////////////////////////////////
        // Determine Instance Formal Display
        protected string DetermineInstanceName(string s1, string s2)
        {
            // Prefers s1 when it is longer than one character. Otherwise an s2 starting with G or
            // C becomes Grade or Course plus its number, so G05 gives Grade 5 and C12 gives Course
            // 12. Any other s2 comes back unchanged, and two short inputs give an empty string.
            string myReturn = "";
            //
            if (s1.Length > 1)
                myReturn = s1;
            else if (s2.Length > 1)
            {
                if (s2.Substring(0, 1) == "G")
                {
                    // Convert.ToInt16 drops leading zeros, which is why G05 reads as Grade 5.
                    myReturn = "Grade " + Convert.ToInt16(s2.Substring(1)).ToString();
                }
                else if (s2.Substring(0, 1) == "C")
                {
                    myReturn = "Course " + Convert.ToInt16(s2.Substring(1)).ToString();
                }
                else
                {
                    myReturn = s2;
                }
            }
            return (myReturn);
        }
        /////////////////////////////
        // Get Display Text
        protected string GetDisplayText(VelleLor.SnBReportNodes stunode)
        {
            // Maps a data field's type to its text, with each case handing off to the lookup for
            // its data source.
            string tempCType = stunode.Type;
            int nCustomFieldNum = 0;
            //
            if (tempCType.IndexOf("<<Custom Field ") == 0)
            {
                // A type such as <<Custom Field 12>> is reduced to 12, parsed as the field number,
                // and then handled under the shared <<Custom Field>> case.
                tempCType = tempCType.Replace("<<Custom Field ", "");
                tempCType = tempCType.Replace(">>", "");
                try
                {
                    nCustomFieldNum = Convert.ToInt32(tempCType);
                }
                catch (Exception exx)
                {
                    // If the number does not parse, an alert is registered and field number 0 is
                    // used.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.HttpContext.Current.Handler as Page),
                    typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exx.Message + "'); </script>", false);
                }
                tempCType = "<<Custom Field>>";
            }
            //
            //
            string strRetList = "";
            //
            switch (tempCType)
            {
                //Current Date
                case "<<Current Date>>":
                    // The short date format follows the server's current culture.
                    strRetList = System.DateTime.Now.ToShortDateString();
                    break;
                //School Year
                case "<<School Year>>":
                    strRetList = PrireTia.Common.GetTwoPartSchoolYear();
                    break;
                //Student ID
                case "<<Student ID>>":
                    strRetList = this.GetDisplayString("StudentID");
                    break;
                //Last Name, First Name
                case "<<Name (L,F)>>":
                    strRetList = this.GetDisplayString("LFName");
                    break;
                //Last Name First Name Middle Name
                case "<<Name (L,FM)>>":
                    strRetList = this.GetDisplayString("LFMName");
                    break;
                //Grade Level
                case "<<Grade>>":
                    strRetList = this.GetDisplayString("GradeName");
                    break;
                //Sex
                case "<<Sex>>":
                    strRetList = this.GetDisplayString("Sex");
                    break;
                //Locker #
                case "<<Locker>>":
                    strRetList = this.GetDisplayString("Locker");
                    break;
                //Bus #
                case "<<Bus #>>":
                    strRetList = this.GetDisplayString("Bus");
                    break;
                //Birth Date
                case "<<Birth Date>>":
                    strRetList = this.GetDisplayString("BirthDate");
                    break;
                //State ID#
                case "<<State ID>>":
                    strRetList = this.GetDisplayString("StateID");
                    break;
                case "<<Building #>>":
                    strRetList = this.GetDisplayString("Building");
                    break;
                //Iowa 2200 or 2225 State Resident District of Enrollment
                case "<<Resident Dist>>":
                    // Iowa buildings take the resident district from the student's newest
                    // enrollment-history row; other buildings read it from the student table.
                    if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("IA"))
                    {
                        strRetList = this.GetIowaEnrollmentHistory("ResidentDistrict");
                    }
                    else
                    {
                        strRetList = this.GetDisplayString("ResidentDist");
                    }
                    break;
                //Advisor fName or SchoolAlpha
                case "<<Advisor>>":
                    strRetList = this.GetDisplayString("Advisor");
                    break;
                //Advisor email or SchoolAlpha
                case "<<Advisor Email>>":
                    strRetList = this.GetDisplayString("AdvisorEmail");
                    break;
                //Iowa 2200 or 2225 State Resident County of Enrollment
                case "<<County>>":
                    if (Lic_Specs.GetABuildingSpecsByBldgNum(pStuBuilding).lic_State.Equals("IA"))
                    {
                        strRetList = this.GetIowaEnrollmentHistory("ResidentCounty");
                    }
                    else
                    {
                        strRetList = this.GetDisplayString("County");
                    }
                    break;
                //Standards and Benchmarks
                case "<<Benchmark>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                case "<<Benchmark Result>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                case "<<Benchmark Comment>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                case "<<Standard>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                case "<<Standard Result>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                case "<<Standard Comment>>":
                    strRetList = this.GetStdBenValue(stunode);
                    break;
                //Course Names/Grades/Teachers
                case "<<Course Name>>":
                    strRetList = this.GetClassNameDisplayText(stunode);
                    break;
                case "<<Course Teacher>>":
                    strRetList = this.GetClassGradeDisplayText(stunode);
                    break;
                case "<<Course Grade>>":
                    strRetList = this.GetClassGradeDisplayText(stunode);
                    break;
                case "<<Course Comment>>":
                    strRetList = this.GetClassGradeDisplayText(stunode);
                    break;
                //Attendance
                case "<<Attendance>>":
                    // Attendance uses the three settings that ProcessSnBInfoNodes read from the
                    // node's children.
                    strRetList = this.GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                    break;
                //Custom Fields
                case "<<Custom Field>>":
                    strRetList = this.GetCustomField(nCustomFieldNum);
                    break;
                default:
                    // An unknown type is shown as its own name in parentheses, such as
                    // (<<Unknown>>).
                    strRetList = '(' + tempCType + ')';
                    break;
            }
            return (strRetList);
        }
        ////////////////////////////
        // Determine Attendance
        protected string GetAttendanceField(string abschc, string excchc, string term)
        {
            // Turns the field's settings into a _dtAttendance row name and column. For example,
            // Tardy, Both, Q2 reads row TdyTot, column Qtr2, and Absent, Unex, Yr reads row Abs
            // Un, column Total.
            string strRetAbsChc = "";
            string strRet = "";
            string strRetTerm = "";
            // An unrecognized absence or excuse choice leaves the row name empty, which matches no
            // row, so the result is an empty string.
            switch (abschc)
            {
                case "Absent":
                    switch (excchc)
                    {
                        case "Exc":
                            strRetAbsChc = "Abs Ex";
                            break;
                        case "Unex":
                            strRetAbsChc = "Abs Un";
                            break;
                        case "Both":
                            strRetAbsChc = "AbsTtl";
                            break;
                    }
                    break;
                case "Tardy":
                    switch (excchc)
                    {
                        case "Exc":
                            strRetAbsChc = "Tdy Ex";
                            break;
                        case "Unex":
                            strRetAbsChc = "Tdy Un";
                            break;
                        case "Both":
                            strRetAbsChc = "TdyTot";
                            break;
                    }
                    break;
                case "Present":
                    strRetAbsChc = "Present";
                    break;
            }
            switch (term)
            {
                case "S1":
                    strRetTerm = "Sem1";
                    break;
                case "S2":
                    strRetTerm = "Sem2";
                    break;
                case "Q1":
                    strRetTerm = "Qtr1";
                    break;
                case "Q2":
                    strRetTerm = "Qtr2";
                    break;
                case "Q3":
                    strRetTerm = "Qtr3";
                    break;
                case "Q4":
                    strRetTerm = "Qtr4";
                    break;
                case "T1":
                    strRetTerm = "Tri1";
                    break;
                case "T2":
                    strRetTerm = "Tri2";
                    break;
                case "T3":
                    strRetTerm = "Tri3";
                    break;
                case "H1":
                    strRetTerm = "Hex1";
                    break;
                case "H2":
                    strRetTerm = "Hex2";
                    break;
                case "H3":
                    strRetTerm = "Hex3";
                    break;
                case "H4":
                    strRetTerm = "Hex4";
                    break;
                case "H5":
                    strRetTerm = "Hex5";
                    break;
                case "H6":
                    strRetTerm = "Hex6";
                    break;
                case "Yr":
                    strRetTerm = "Total";
                    break;
                case "Smr":
                    strRetTerm = "Summer";
                    break;
            }
            DataView dv_temp = new DataView(this._dtAttendance);
            // The filter uses the page's student. When several forms have appended rows, the last
            // matching row supplies the value.
            dv_temp.RowFilter = "StuRefNum=" + pStuRefNum + " AND RowName='" + strRetAbsChc + "'";
            if (dv_temp.Count > 0)
            {
                foreach (DataRowView dr in dv_temp)
                {
                    // The values are doubles, so 3 shows as 3 and 0.5 as 0.5, and an unset Total
                    // shows as an empty string.
                    strRet = dr.Row[strRetTerm].ToString();
                }
            }
            return (strRet);
        }
        ///////////////////////////////
        // Custom Fields
        protected string GetCustomField(int fieldNum)
        {
            // Returns a custom field's value for the page's student. The first call loads every
            // row of the building's custom-field table into _dsCustomStuData, and later calls
            // reuse it.
            string strRetVal = "";
            //
            if (this._dsCustomStuData.Tables.Count == 0)
            {
                string strTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(TblBldgNames.CustomFields_StudentData, Convert.ToInt32(pStuBuilding));
                string strSQL = "SELECT * FROM " + strTableName + ";";
                string[] aTable = new string[] { strTableName };
                string[] aSQL = new string[] { strSQL };
                this._dsCustomStuData = TelmeLio.DataAccess.RunSqlQuerywithDataSet(aSQL, aTable);
            }
            //
            foreach (DataRow drCSD in this._dsCustomStuData.Tables[0].Rows)
            {
                // StuRefNum is compared as text, so the stored value must match pStuRefNum's
                // digits exactly. The last matching row wins.
                if (drCSD["StuRefNum"].ToString() == pStuRefNum &&
                    Convert.ToInt32(drCSD["CustomFieldNum"]) == fieldNum)
                {
                    strRetVal = drCSD["DataField"].ToString();
                }
            }
            return (strRetVal);
        }
        //////////////////////////////
        // IOWA Residence Information
        protected string GetIowaEnrollmentHistory(string fieldName)
        {
            string strRetVal;

            // Loaded once per request, for all students, with the newest SequenceID first.
            if (this._dsIowaEnrollmentHistory.Tables.Count == 0)
            {
                string strTableName = SqlTableDefinitions.GetAYearTablename(TblYrNames.EnrollmentHistoryV3);
                string strSQL = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty FROM " + strTableName + " e ORDER BY e.SequenceID DESC;";
                string[] aTable = new string[] { strTableName };
                string[] aSQL = new string[] { strSQL };
                this._dsIowaEnrollmentHistory = TelmeLio.DataAccess.RunSqlQuerywithDataSet(aSQL, aTable);
            }
            //
            strRetVal = "";
            foreach (DataRow drEH in this._dsIowaEnrollmentHistory.Tables[0].Rows)
            {
                if (drEH["StuRefNum"].ToString() == pStuRefNum)
                {
                    strRetVal = drEH[fieldName].ToString();
                    // Stops at the first match, which, given the ordering, is the student's newest
                    // history row.
                    break;
                }
            }
            return (strRetVal);
        }
        #endregion

        #region Combobox Routines
        /// <summary>
        /// Keeps the radio lists in step with the chosen term type on each change.
        /// </summary>
        protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ManageTerms();
        }
        /// <summary>
        /// Shows only the radio list for the selected term type: quarters for 4, semesters for 2,
        /// trimesters for 8, weeks for 11 and summer for 35. Any other value leaves the lists'
        /// visibility as it was.
        /// </summary>
        protected void ManageTerms()
        {
            switch (Convert.ToInt32(this.ddl_term_types.SelectedItem.Value))
            {
                case 4:
                    //Quarters
                    this.rbl_Quarters.Visible = true;
                    this.rbl_Semesters.Visible = false;
                    this.rbl_Trimesters.Visible = false;
                    this.rbl_Weeks.Visible = false;
                    this.rbl_Summer.Visible = false;
                    break;
                case 2:
                    //Semesters
                    this.rbl_Quarters.Visible = false;
                    this.rbl_Semesters.Visible = true;
                    this.rbl_Trimesters.Visible = false;
                    this.rbl_Weeks.Visible = false;
                    this.rbl_Summer.Visible = false;
                    break;
                case 8:
                    //Trimesters
                    this.rbl_Quarters.Visible = false;
                    this.rbl_Semesters.Visible = false;
                    this.rbl_Trimesters.Visible = true;
                    this.rbl_Weeks.Visible = false;
                    this.rbl_Summer.Visible = false;
                    break;
                case 11:
                    //Weeks
                    this.rbl_Quarters.Visible = false;
                    this.rbl_Semesters.Visible = false;
                    this.rbl_Trimesters.Visible = false;
                    this.rbl_Weeks.Visible = true;
                    this.rbl_Summer.Visible = false;
                    break;
                case 35:
                    //Summer
                    this.rbl_Quarters.Visible = false;
                    this.rbl_Semesters.Visible = false;
                    this.rbl_Trimesters.Visible = false;
                    this.rbl_Weeks.Visible = false;
                    this.rbl_Summer.Visible = true;
                    break;
            }
        }
        #endregion
        //
        //
        // Validate Last Day of a specific Grading Period's Date
        // Key to the algorithm is that if the setting being validated is less than the 
        // prior period's setting, all subsequent attempts to calculate the periods aborted.
        protected short GetValidatedEndDay(int prior_term_end_day_number, short set_end_day_number, ref bool continue_validating_term)
        {
            // Reads LastSchoolDayNumber from the building-0 admin table on every call. It is the
            // upper bound for every end day.
            string strTableName; strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(TblYrBldgNames.SysInfo_AdminInfo, 0);
            int yearEndDayNum = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastSchoolDayNumber FROM " + strTableName + ";").Rows[0]["LastSchoolDayNumber"]);
            //
            if (continue_validating_term == true)
            {
                // Example with a last school day of 180. Prior 45 and set 90 returns 90. Prior 45
                // and set 40 returns 0 and turns the flag off, so later periods of that term type
                // also return 0. Set 0 returns 0 but leaves the flag on.
                if (set_end_day_number < prior_term_end_day_number)
                {
                    continue_validating_term = false;
                }
                else if ((set_end_day_number > 0) && (set_end_day_number <= yearEndDayNum) && (set_end_day_number > prior_term_end_day_number))
                {
                    // A value equal to the prior end day, or past the year's last school day, also
                    // returns 0 without turning the flag off.
                    return (set_end_day_number);
                }
            }
            return ((short)0);
        }

    }
}
