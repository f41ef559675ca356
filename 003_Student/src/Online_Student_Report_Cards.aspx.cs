/*
 * Builds an online report card for the student held in session. Page_Load checks two session
 * flags, reads the student's row and calls LoadReportCard. LoadReportCard queries grades,
 * comments, attendance, GPA, class rank and honor roll data and returns a DataSet: one summary
 * table plus five child tables linked by StuRefNum. The repeater rpt_student is bound to the
 * summary table, and rpt_student_ItemDataBound labels and binds each student's grids through the
 * relations StuRefNum1 to StuRefNum5. The building's ParentReportCardTerm drives both halves:
 * which terms and attendance periods get filled, and which columns are shown.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Data.SqlTypes;
using TelmeLioTables;
using PrireTia;
using TelmeLio;
using DorneNia;
using RalraTo;
using ObveRel;

public partial class Online_Student_Report_Cards : Page
{
    #region State Variables

    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks. The getter returns an
    /// empty string, not null, until Page_Load stores the value read from the session student row.
    /// </summary>
    public string str_StuRefNum

    {
        get
        {
            if (ViewState["str_StuRefNum"] != null)
                return (string)ViewState["str_StuRefNum"];

            return string.Empty;
        }
        set { ViewState["str_StuRefNum"] = value; }
    }

    /// <summary>
    /// Copy of the session's OnlineStudentDT table kept in ViewState. The getter yields null when
    /// nothing was stored, and Page_Load treats that as an expired session.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            if (ViewState["OnlineStudentDT"] != null)
                return (DataTable)ViewState["OnlineStudentDT"];

            return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }

    #endregion

    #region Protected Events

    #region Page_Init

    /// <summary>
    /// Chooses the master page per request from whether PrireTia.Common.DetermineMobile reports a
    /// mobile client. ASP.NET accepts a MasterPageFile change only in PreInit or earlier, so this
    /// choice cannot move to Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }

    #endregion

    #region Page_Load

    /// <summary>
    /// All work happens on the first request only. Postbacks leave the repeater as ASP.NET restores
    /// it rather than rebuilding the report card.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Convert.ToBoolean of a missing session value gives false, so an absent flag denies
            // access the same way an explicit false does.
            bool permission = Convert.ToBoolean(Session["IsStudentReportCardCheck"]);
            bool scheduleEnabled = Convert.ToBoolean(Session["IsScheduleCheck"]);

            // Both the report card flag and the schedule flag must be true. Otherwise the access
            // placeholder is hidden and a message says which setting blocked it.
            if (permission && scheduleEnabled)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                // The student table is read from session, not from the ViewState property, and is
                // then stored through the property so it also lands in ViewState.
                p_studentDt = (DataTable)Student.GetSessionObj("OnlineStudentDT");

                if (p_studentDt != null)
                {
                    // Only the first row of the session table is used. Its StuRefNum and
                    // DbBuildingNumber select the student and the per-building tables that
                    // LoadReportCard queries.
                    str_StuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                    short stuBuilding = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    // Merging the returned DataSet into a fresh one carries over its tables and
                    // relations. The relations must come along, because rpt_student_ItemDataBound
                    // asks each bound row for child views named StuRefNum1 to StuRefNum5.
                    DataSet masterDS = new DataSet();
                    DataSet cardsDS = LoadReportCard(str_StuRefNum, Convert.ToString(stuBuilding));
                    masterDS.Merge(cardsDS);

                    // Table 0 is the student summary table sorted by StudentName. Each of its rows
                    // becomes one repeater item and raises rpt_student_ItemDataBound.
                    rpt_student.DataSource = masterDS.Tables[0].DefaultView;
                    rpt_student.DataBind();

                }
                else
                {
                    // A null student table is taken to mean the session ended, so the user is sent
                    // to the timeout page instead of seeing an empty card.
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                // The schedule flag is tested first, so when both flags are false the schedule
                // message is the one shown.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                if (!scheduleEnabled)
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
    
    #endregion

    #region LoadReportCard

    /// <summary>
    /// Builds the report card DataSet for one student in one building. It resolves year and
    /// building table names, reads the admin settings and picks the term layout from
    /// ParentReportCardTerm. It then queries summary and course rows, turns grade codes into names
    /// and moves exam grades into per-term columns. Per student it computes GPAs, credits,
    /// attendance, rank and honor roll. Finally it folds year-course rows together and splits
    /// course rows into child tables. stuBuilding arrives as an unpadded number string.
    /// </summary>
    protected DataSet LoadReportCard(string stu_ref, string stuBuilding)
    {
        // These table names depend only on the school year. The names built with the building
        // number give each building its own courses, sections, grade values, admin info, ending
        // days and comments.
        string sts = SqlTableDefinitions.GetAYearTablename("Students");
        string sgs = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sgo = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // The grading scheme table name is fixed rather than built by a year helper.
        string gss = "static_gradingschemes";
        string av = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        // Parsed before padding, so the integer building number goes into SQL and the table-name
        // helpers while the padded string is kept for later calls.
        int intBuildingNumber = Convert.ToInt32(stuBuilding);

        string list_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", intBuildingNumber);
        string cos_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", intBuildingNumber);
        string sig_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", intBuildingNumber);
        string sif_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", intBuildingNumber);
        string sts_tbls = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string edays_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays", intBuildingNumber);
        string comments_tbls_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", intBuildingNumber);

        // Pads to three digits, so "7" becomes "007". This padded form is what
        // CalculateClassRankMultipleGrades and CalculateHonorRollGPA receive.
        stuBuilding = stuBuilding.PadLeft(3, '0');

        // Building licence settings supply the client number. The client number selects
        // client-specific rules for the cumulative GPA term, the GPA rounding and the honor roll,
        // and myRndGPA is the number of decimal places used for every GPA shown.
        int clientNum = Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_ClientNum;
        int myRndGPA = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);
        int yearAsOfFall = Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_yearAsOfFall;
        // The school year comes from session and is handed to the rank, GPA and honor roll
        // calculations. rpt_student_ItemDataBound reads the same session value again for the
        // header label.
        int schoolSpecsYear = Convert.ToInt32(Student.GetSessionObj("schoolSpecsYear"));

        // Only the first row of the building's admin table is read. ParentReportCardTerm decides
        // which term's card is built and which attendance periods are counted; the two check flags
        // decide whether class rank and honor roll are computed.
        DataRow row = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + sif_tbls_new + " ;").Rows[0];
        int parentReportCardTerm = Convert.ToInt16(row["ParentReportCardTerm"]);
        bool isReportCardRankCheck = Convert.ToBoolean(row["IsReportCardRankCheck"]);
        bool isReportCardHonorRollCheck = Convert.ToBoolean(row["IsReportCardHonorRollCheck"]);
        // Both flags are set true and never changed. As a result each student gets an unexcused
        // absence row, an excused absence row and a Tardy row holding total tardies.
        bool absentErrTh = true;
        bool tardyErrTh = true;
        string orderByStr = "";
        //==============================

        DataTable gradeValuesDT = DataAccess.RunSqlQuerywithDataTable
        ("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM "
        + sig_tbls_new + ";");
        // These hold the day numbers where terms end, filled from endingDaysDT according to the
        // layout; any the chosen case does not set stay 0. The same variable maps to different
        // rows in different layouts: startDayofTerm1 is ending row 1 for quarters but row 0 for
        // hexmesters.
        int reportCardType = 0, startDayofTerm1 = 0, startDayofTerm2 = 0, startDayofTerm3 = 0;
        int startDayofTerm4 = 0, startDayofTerm5 = 0, startDayofTerm6 = 0, startDayofTerm7 = 0;

        // This student filter is appended to several queries. The reference number is escaped with
        // MySqlHelper.EscapeString, and a null becomes an empty string before escaping.
        string stuRefFilter = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref ?? string.Empty) + "' ";
        // Sort key applied to the summary table just before the DataSet is returned.
        orderByStr = "StudentName";

        //-----------build attReportCardDT---------------
        DataTable attReportCardDT = new DataTable();
        // attReportCardDT holds the attendance rows: one row per student and row kind (RowName), a
        // Double column per period, and a Total. Periods the current layout does not use are set
        // to 0.
        DataColumn attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Int64");
        attColumn.ColumnName = "StuRefNum";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.String");
        attColumn.ColumnName = "RowName";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Sem1";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Sem2";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Qtr1";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Qtr2";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Qtr3";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Qtr4";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Tri1";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Tri2";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Tri3";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex1";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex2";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex3";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex4";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex5";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Hex6";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Summer";
        attReportCardDT.Columns.Add(attColumn);

        attColumn = new DataColumn();
        attColumn.DataType = System.Type.GetType("System.Double");
        attColumn.ColumnName = "Total";
        attReportCardDT.Columns.Add(attColumn);
        //---------------end attReportCardDT---------------

        DataRow attReportCardDR;

        // Ending days are read by row position and the query has no ORDER BY, so the table's
        // stored order must match the indexes used in the switch below.
        DataTable endingDaysDT = DataAccess.RunSqlQuerywithDataTable
        ("SELECT LineNumber, Value FROM " + edays_tbls_new + ";");
        
        #region REPORT CARD TYPE

        // Maps ParentReportCardTerm to a layout: 4–7 quarters, 2–3 semesters, 8–10 trimesters,
        // 11–16 hexmesters, 35 summer. These values match the Q, S, T, H and Smr labels used when
        // binding. reportCardType is set only for these values and otherwise stays 0.
        switch (parentReportCardTerm)
        {
            //2 4 5 6 7
            //Term 0
            case 4:
            case 5:
            case 6:
            case 7:
                {
                    // The quarter layout takes the ends of Q1 to Q4 from ending rows 1, 3, 5 and
                    // 7. The guard only checks that the table is not empty, so at least eight rows
                    // are assumed whenever any row exists.
                    reportCardType = Convert.ToInt32(parentReportCardTerm);
                    if (endingDaysDT.Rows.Count > 0)
                    {
                        startDayofTerm1 = Convert.ToInt32(endingDaysDT.Rows[1]["Value"]);
                        startDayofTerm3 = Convert.ToInt32(endingDaysDT.Rows[3]["Value"]);
                        startDayofTerm5 = Convert.ToInt32(endingDaysDT.Rows[5]["Value"]);
                        startDayofTerm7 = Convert.ToInt32(endingDaysDT.Rows[7]["Value"]);
                    }
                    break;
                }
            // The semester layout takes ending rows 3 and 7 as the ends of S1 and S2.
            case 2:
            case 3:
                {
                    reportCardType = Convert.ToInt32(parentReportCardTerm);
                    if (endingDaysDT.Rows.Count > 0)
                    {
                        startDayofTerm3 = Convert.ToInt32(endingDaysDT.Rows[3]["Value"]);
                        startDayofTerm7 = Convert.ToInt32(endingDaysDT.Rows[7]["Value"]);
                    }
                    break;
                }
            // The trimester layout takes ending rows 2, 4 and 7 as the ends of T1, T2 and T3.
            case 8:
            case 9:
            case 10:
                {
                    reportCardType = Convert.ToInt32(parentReportCardTerm);
                    if (endingDaysDT.Rows.Count > 0)
                    {
                        startDayofTerm2 = Convert.ToInt32(endingDaysDT.Rows[2]["Value"]);
                        startDayofTerm4 = Convert.ToInt32(endingDaysDT.Rows[4]["Value"]);
                        startDayofTerm7 = Convert.ToInt32(endingDaysDT.Rows[7]["Value"]);
                    }
                    break;
                }
            // The hexmester layout takes ending rows 0, 2, 3, 4, 6 and 7. The attendance code
            // reads them in that order as term1, term2, term3, term4, term6 and term7 to bound H1
            // to H6.
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
                {
                    reportCardType = Convert.ToInt32(parentReportCardTerm);
                    if (endingDaysDT.Rows.Count > 0)
                    {
                        startDayofTerm1 = Convert.ToInt32(endingDaysDT.Rows[0]["Value"]);
                        startDayofTerm2 = Convert.ToInt32(endingDaysDT.Rows[2]["Value"]);
                        startDayofTerm3 = Convert.ToInt32(endingDaysDT.Rows[3]["Value"]);
                        startDayofTerm4 = Convert.ToInt32(endingDaysDT.Rows[4]["Value"]);
                        startDayofTerm6 = Convert.ToInt32(endingDaysDT.Rows[6]["Value"]);
                        startDayofTerm7 = Convert.ToInt32(endingDaysDT.Rows[7]["Value"]);
                    }
                    break;
                }
            // The summer layout reads only ending row 0.
            case 35:
                {
                    reportCardType = Convert.ToInt32(parentReportCardTerm);
                    if (endingDaysDT.Rows.Count > 0)
                    {
                        startDayofTerm1 = Convert.ToInt32(endingDaysDT.Rows[0]["Value"]);
                    }
                    break;
                }
        }

        #endregion

        // cumulativeGPATerm comes from the layout and the client. It drives the class rank, the
        // second CalculateYearCumGPA call and the credit total, while reportCardType drives the
        // term GPA and the first year GPA call.
        int cumulativeGPATerm = Lic_Specs.GetCumInfoGPATerm(reportCardType, clientNum);
        // Limits course sections to the term codes returned for this layout, so the card lists
        // only courses of the chosen term family.
        string reportCardTerm = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(reportCardType) + ")";

        //========================

        DataTable classRankDT = new DataTable();
        // Class rank is computed only when enabled. The grades passed in are the distinct grade
        // levels of the filtered student; the result is later filtered by StuRefNum and its
        // IsRanked flag.
        if (isReportCardRankCheck)
        {
            classRankDT = Grades.CalculateClassRankMultipleGrades(
                DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.Grade FROM "
                        + sts + " s WHERE s.DbBuildingNumber = " + intBuildingNumber + " " + stuRefFilter + ";"),
                gradeValuesDT,
                cumulativeGPATerm,
                clientNum,
                stuBuilding,
                schoolSpecsYear,
                yearAsOfFall,
                true,
                false);
        }

        //-----------build reportCardDT---------------
        DataTable reportCardDT = new DataTable();
        // reportCardDT is the summary table. Rows are added one per reportCardDT_temp row in the
        // same order, so reportCardDT.Rows[i] and reportCardDT_temp.Rows[i] are the same student
        // later in the loop. The GPA and credit columns are strings so an asterisk can be
        // appended.
        DataColumn column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "FamilyNumber";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "StudentName";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StudentID";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DbBuildingNumber";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentGrade";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TermGPA";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CumGPA";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "YearGPA";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "GradCredits";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ClassRank";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "AdvisorName";
        reportCardDT.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "HonorRollName";
        reportCardDT.Columns.Add(column);

        //---------------end reportCardDT---------------

        DataRow reportCardDR;

        // Comment texts keyed by CommentNumber. Each course row's TermComment is matched against
        // them in the course loop below.
        DataTable commentDT = DataAccess.RunSqlQuerywithDataTable
        ("SELECT CommentNumber, Comment FROM " + comments_tbls_new + ";");

        // Returns one row per matching student in the building. The inner join on
        // ScheduleGradesOther means a student without such a row gets no summary row. The homeroom
        // teacher is left-joined, and a missing teacher gives DBNull, which ToString turns into an
        // empty advisor name. Nulls in Transported and ResidentStatus become 0; the previous
        // credit and grade point columns feed the cumulative GPA and credit totals.
        DataTable reportCardDT_temp = DataAccess.RunSqlQuerywithDataTable
        ("SELECT s.StuRefNum " +
            ", s.StudentID " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
            ", s.Grade " +
            ", s.IsInHonorRoll " +
            ", t.Teacher " +
            ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported " +
            ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus " +
            ", sgo.Earned AS PrevCreditEarned " +
            ", sgo.Attempted AS PrevCreditAttempted " +
            ", sgo.GradePoints AS PrevGradePoints " +
            ", sgo.PrevNumRaisedGrades " +
        "FROM " + sts + " s " +
        "JOIN " + sgo + " sgo " +
            "ON s.StuRefNum = sgo.StuRefNum " +
        "LEFT JOIN " + sts_tbls + " t " +
            "ON t.TeacherNumber = s.Homeroom " +
        "WHERE s.DbBuildingNumber = " + intBuildingNumber + " " + stuRefFilter + ";");

        //-----------------------------MAIN----------------------------------
        string myQuery = "SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum " + 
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
            ", gs.IsYearSem1Gr " + 
            ", gs.IsTermGrade " + 
            ", gs.IsSubTerm1Gr " + 
            ", gs.IsSubTerm2Gr " + 
            ", gs.IsSubTerm3Gr " + 
            ", gs.Divisor " + 
            ", sg.ExamGrade " + 
            ", '  ' AS ExamGradeName " + 
            ", 0 AS Qtr1ExamGrade " + 
            ", '  ' AS Qtr1ExamGradeName " + 
            ", sg.Qtr1Grade " +
            ", '  ' AS Qtr1GradeName " + 
            ", 0 AS Qtr2ExamGrade " + 
            ", '  ' AS Qtr2ExamGradeName " + 
            ", sg.Qtr2Grade " + 
            ", '  ' AS Qtr2GradeName " + 
            ", 0 AS Qtr3ExamGrade " + 
            ", '  ' AS Qtr3ExamGradeName " + 
            ", sg.Qtr3Grade " + 
            ", '  ' AS Qtr3GradeName " + 
            ", 0 AS Qtr4ExamGrade " + 
            ", '  ' AS Qtr4ExamGradeName " + 
            ", sg.Qtr4Grade " + 
            ", '  ' AS Qtr4GradeName " + 
            ", 0 AS Sem1ExamGrade " + 
            ", '  ' AS Sem1ExamGradeName " + 
            ", sg.Sem1Grade " + 
            ", '  ' AS Sem1GradeName " + 
            ", 0 AS Sem2ExamGrade " + 
            ", '  ' AS Sem2ExamGradeName " + 
            ", sg.Sem2Grade " + 
            ", '  ' AS Sem2GradeName " + 
            ", 0 AS Tri1ExamGrade " + 
            ", '  ' AS Tri1ExamGradeName " + 
            ", sg.Tri1Grade " + 
            ", '  ' AS Tri1GradeName " + 
            ", 0 AS Tri2ExamGrade " + 
            ", '  ' AS Tri2ExamGradeName " + 
            ", sg.Tri2Grade " +
            ", '  ' AS Tri2GradeName " + 
            ", 0 AS Tri3ExamGrade " + 
            ", '  ' AS Tri3ExamGradeName " + 
            ", sg.Tri3Grade " + 
            ", '  ' AS Tri3GradeName " + 
            ", 0 AS Hex1ExamGrade " + 
            ", '  ' AS Hex1ExamGradeName " + 
            ", sg.Hex1Grade " + 
            ", '  ' AS Hex1GradeName " +
            ", 0 AS Hex2ExamGrade " +
            ", '  ' AS Hex2ExamGradeName " +
            ", sg.Hex2Grade " + 
            ", '  ' AS Hex2GradeName " + 
            ", 0 AS Hex3ExamGrade " + 
            ", '  ' AS Hex3ExamGradeName " + 
            ", sg.Hex3Grade " + 
            ", '  ' AS Hex3GradeName " + 
            ", 0 AS Hex4ExamGrade " + 
            ", '  ' AS Hex4ExamGradeName " + 
            ", sg.Hex4Grade " + 
            ", '  ' AS Hex4GradeName " + 
            ", 0 AS Hex5ExamGrade " + 
            ", '  ' AS Hex5ExamGradeName " + 
            ", sg.Hex5Grade " + 
            ", '  ' AS Hex5GradeName " + 
            ", 0 AS Hex6ExamGrade " + 
            ", '  ' AS Hex6ExamGradeName " + 
            ", sg.Hex6Grade " + 
            ", '  ' AS Hex6GradeName " + 
            ", 0 AS SummerExamGrade " + 
            ", '  ' AS SummerExamGradeName " + 
            ", sg.SummerGrade " + 
            ", '  ' AS SummerGradeName " +
            ", 0 AS YearExamGrade " +
            ", '  ' AS YearExamGradeName " +
            ", sg.YearGrade " + 
            ", '  ' AS YearGradeName " + 
            ", sg.TermComment " +
            ", '" + new string(' ', 39) + "' AS TheComment " + 
            ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride " + 
            ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride " + 
            ", sg.Qtr2GradeMid " + 
            ", sg.Qtr4GradeMid " + 
        "FROM " + sts + " s " + 
        "JOIN " + sgs + " sg " + 
            "ON s.StuRefNum = sg.StuRefNum " +
        "JOIN " + cos_tbls_new + " cs " +
            "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " + 
        "JOIN " + list_tbls_new + " c " + 
            "ON c.CourseNum = cs.CourseNum " + 
        "LEFT JOIN " + sts_tbls + " t " + 
            "ON t.TeacherNumber = cs.Teacher " + 
        "JOIN " + gss + " gs " + 
            "ON gs.GradingSchemeID = c.GradingSchemeID " +
        "WHERE s.DbBuildingNumber = " + intBuildingNumber + " " +
        "AND cs.Period <> 255 " +
        "AND cs.Period IS NOT NULL " + 
        "AND cs.TermCode <> 0 " +
        "AND cs.TermCode IS NOT NULL " + 
        "" + stuRefFilter + " " + reportCardTerm + " " +
        //Order of term codes (1st - 5th qtrs, 1st and 2nd semesters, 1st - 3rd trimesters, 1st - 8th, summer)
        "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), cs.Period;";

        // studentGradeDT has one row per scheduled section; every section must join to a course
        // and a grading scheme. The literal columns ('  ' names, 0 exam grades, 39-space
        // TheComment) are slots later loops fill. StuRefNum is cast to a signed integer to match
        // the summary table's Int64 key. Rows sort by the term code's FIND_IN_SET position, then
        // period: code 4 is position 1, code 3 position 10, code 35 position 19. A code missing
        // from the list gets 0 and sorts first.
        DataTable studentGradeDT = DataAccess.RunSqlQuerywithDataTable(myQuery);
        //-----------------------------MAIN----------------------------------

        for (int y = 0; y < studentGradeDT.Rows.Count; y++)
        {
            // Each course row gets three passes: grade codes become names, the comment number
            // becomes text, and the row's single exam grade is copied into the slot for its term.
            // TermComment is converted to int first, so it must be non-null.
            int commentNumber = Convert.ToInt32(studentGradeDT.Rows[y]["TermComment"]);

            //INSERT COURSE NAME
            for (int x = 0; x < gradeValuesDT.Rows.Count; x++)
            {
                // gradeValuesDT maps a grade code (LineNumber) to its display Name. Any grade
                // column whose code equals this LineNumber receives the name, so recognised codes
                // end up named and unknown codes keep the two-space placeholder.
                int lineNumber = Convert.ToInt32(gradeValuesDT.Rows[x]["LineNumber"]);
                string gradeName = gradeValuesDT.Rows[x]["Name"].ToString();

                // The exam grade name is filled regardless of layout, because it is copied into a
                // term-specific slot further down.
                if (Convert.ToInt32(studentGradeDT.Rows[y]["ExamGrade"]) == lineNumber)
                {
                    studentGradeDT.Rows[y]["ExamGradeName"] = gradeName;
                }
                // Each term's name is written only when Grades.DisplayOnReportCard allows that
                // term code for this layout. The codes passed are 1 year, 2–3 semesters, 4–7
                // quarters, 8–10 trimesters, 11–16 hexmesters and 35 summer, the same codes
                // ordered in the query.
                if (Convert.ToInt32(studentGradeDT.Rows[y]["YearGrade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 1))
                {
                    studentGradeDT.Rows[y]["YearGradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Qtr1Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 4))
                {
                    studentGradeDT.Rows[y]["Qtr1GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Qtr2Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 5))
                {
                    studentGradeDT.Rows[y]["Qtr2GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Qtr3Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 6))
                {
                    studentGradeDT.Rows[y]["Qtr3GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Qtr4Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 7))
                {
                    studentGradeDT.Rows[y]["Qtr4GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Sem1Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 2))
                {
                    studentGradeDT.Rows[y]["Sem1GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Sem2Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 3))
                {
                    studentGradeDT.Rows[y]["Sem2GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Tri1Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 8))
                {
                    studentGradeDT.Rows[y]["Tri1GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Tri2Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 9))
                {
                    studentGradeDT.Rows[y]["Tri2GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Tri3Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 10))
                {
                    studentGradeDT.Rows[y]["Tri3GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex1Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 11))
                {
                    studentGradeDT.Rows[y]["Hex1GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex2Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 12))
                {
                    studentGradeDT.Rows[y]["Hex2GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex3Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 13))
                {
                    studentGradeDT.Rows[y]["Hex3GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex4Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 14))
                {
                    studentGradeDT.Rows[y]["Hex4GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex5Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 15))
                {
                    studentGradeDT.Rows[y]["Hex5GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["Hex6Grade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 16))
                {
                    studentGradeDT.Rows[y]["Hex6GradeName"] = gradeName;
                }
                if (Convert.ToInt32(studentGradeDT.Rows[y]["SummerGrade"]) == lineNumber &&
                    Grades.DisplayOnReportCard(reportCardType, 35))
                {
                    studentGradeDT.Rows[y]["SummerGradeName"] = gradeName;
                }
            }

            //Insert Comments
            for (int z = 0; z < commentDT.Rows.Count; z++)
            {
                // Matches the course's TermComment against each comment number. If the comment
                // table held a number twice, the later row overwrites the earlier; with no match
                // TheComment keeps its 39 spaces.
                int commentNumber2 = Convert.ToInt32(commentDT.Rows[z]["CommentNumber"]);
                string commentString = commentDT.Rows[z]["Comment"].ToString();

                if (commentNumber == commentNumber2)
                {
                    studentGradeDT.Rows[y]["TheComment"] = commentString;
                }
            }


            // These values decide where the row's one ExamGrade goes. It is copied into the slot
            // for the section's term, so a term column shows an exam only for courses scheduled in
            // that term.
            int termCode = Convert.ToInt32(studentGradeDT.Rows[y]["TermCode"]);
            int courseType = Convert.ToInt32(studentGradeDT.Rows[y]["CourseTermType"]);
            int examGrade = Convert.ToInt32(studentGradeDT.Rows[y]["ExamGrade"]);
            string examGradeName = studentGradeDT.Rows[y]["ExamGradeName"].ToString();
            // IsYearSem1Gr comes from the grading scheme joined to the course in the main query.
            bool isYearSem1Grade = Convert.ToBoolean(studentGradeDT.Rows[y]["IsYearSem1Gr"]);

            //If course type is Year
            if (courseType == 1 || courseType == 17)
            {
                //The year grade is either S1 or Y
                if (isYearSem1Grade)
                {   
                    //If it's written on an S2 or on a YR
                    if (termCode == 3 || termCode == 10)
                    {
                        // Under this scheme only a row with term code 3 or 10 moves its exam into
                        // the Year slot. An S1 row (code 2) of such a course keeps its exam only
                        // in ExamGrade and gets no per-term exam.
                        studentGradeDT.Rows[y]["YearExamGrade"] = examGrade;
                        studentGradeDT.Rows[y]["YearExamGradeName"] = examGradeName;
                    }
                }
                else //It's the other course
                {
                    // Year courses without IsYearSem1Gr copy the exam into the slot of their
                    // scheduled term, but only for semester, trimester and summer codes and only
                    // when the layout shows that term. Quarter and hexmester sections of these
                    // courses get no per-term exam.
                    switch (termCode)
                    {
                        case (int)ScheduleUtils_thread_safe.eTermTypes.YEAR:
                            break; //No year grades allowed on report card

                        case (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_1:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_1))
                            {
                                //These exam grades are the ones stored in studentGradeDT.Rows[y]["ExamGrade"],
                                //and here we are just assigning them to the fields particular to their term
                                studentGradeDT.Rows[y]["Sem1ExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["Sem1ExamGradeName"] = examGradeName;
                            }
                            break;

                        case (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_2:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_2))
                            {
                                studentGradeDT.Rows[y]["Sem2ExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["Sem2ExamGradeName"] = examGradeName;
                            }
                            break;

                        case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_1:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_1))
                            {
                                studentGradeDT.Rows[y]["Tri1ExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["Tri1ExamGradeName"] = examGradeName;
                            }
                            break;

                        case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_2:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_2))
                            {
                                studentGradeDT.Rows[y]["Tri2ExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["Tri2ExamGradeName"] = examGradeName;
                            }
                            break;

                        case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_3:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_3))
                            {
                                studentGradeDT.Rows[y]["Tri3ExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["Tri3ExamGradeName"] = examGradeName;
                            }
                            break;

                        case (int)ScheduleUtils_thread_safe.eTermTypes.SUMMER:
                            if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SUMMER))
                            {
                                studentGradeDT.Rows[y]["SummerExamGrade"] = examGrade;
                                studentGradeDT.Rows[y]["SummerExamGradeName"] = examGradeName;
                            }
                            break;
                    }
                }
            }
            else //For other kind of course
            {
                // Non-year courses follow the same rule for every term code except the year code,
                // and quarters and hexmesters are included.
                switch (termCode)
                {
                    case (int)ScheduleUtils_thread_safe.eTermTypes.YEAR:
                        break; //Year course will never have an exam in a report card

                    case (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_1:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_1))
                        {
                            studentGradeDT.Rows[y]["Sem1ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Sem1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_2:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_2))
                        {
                            studentGradeDT.Rows[y]["Sem2ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Sem2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.QUART_1:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.QUART_1))
                        {
                            studentGradeDT.Rows[y]["Qtr1ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Qtr1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.QUART_2:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.QUART_2))
                        {
                            studentGradeDT.Rows[y]["Qtr2ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Qtr2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.QUART_3:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.QUART_3))
                        {
                            studentGradeDT.Rows[y]["Qtr3ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Qtr3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.QUART_4:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.QUART_4))
                        {
                            studentGradeDT.Rows[y]["Qtr4ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Qtr4ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_1:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_1))
                        {
                            studentGradeDT.Rows[y]["Tri1ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Tri1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_2:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_2))
                        {
                            studentGradeDT.Rows[y]["Tri2ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Tri2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_3:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_3))
                        {
                            studentGradeDT.Rows[y]["Tri3ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Tri3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_1:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_1))
                        {
                            studentGradeDT.Rows[y]["Hex1ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex1ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_2:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_2))
                        {
                            studentGradeDT.Rows[y]["Hex2ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex2ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_3:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_3))
                        {
                            studentGradeDT.Rows[y]["Hex3ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex3ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_4:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_4))
                        {
                            studentGradeDT.Rows[y]["Hex4ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex4ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_5:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_5))
                        {
                            studentGradeDT.Rows[y]["Hex5ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex5ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_6:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.HEXMESTER_6))
                        {
                            studentGradeDT.Rows[y]["Hex6ExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["Hex6ExamGradeName"] = examGradeName;
                        }
                        break;

                    case (int)ScheduleUtils_thread_safe.eTermTypes.SUMMER:
                        if (Grades.DisplayOnReportCard(reportCardType, (int)ScheduleUtils_thread_safe.eTermTypes.SUMMER))
                        {
                            studentGradeDT.Rows[y]["SummerExamGrade"] = examGrade;
                            studentGradeDT.Rows[y]["SummerExamGradeName"] = examGradeName;
                        }
                        break;
                }
            }//else not a year course

        }//for each course studentGradeDT.Rows.Count

        //=======COMPUTE ATTENDANCE! new way using ATT_VIEW======
        DataTable attendanceValueDT = Attendance.CalcAttendanceSpecialDays_MultipleBuildings(
            "SELECT s.StuRefNum, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, " +
            "s.DbBuildingNumber, a.DayNumber, a.AmCode, a.PmCode " +
            "FROM " + sts + " s JOIN " + av + " a ON s.StuRefNum = a.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + intBuildingNumber + " " +
            "AND (a.AmCode!=0 OR a.PmCode!=0) AND s.IncludeInAttendance = 1 " + stuRefFilter + ";");

        //Find the 1st school day number
        string administrativeInformationDB = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // attendanceValueDT, built once above, holds the day-by-day AM and PM codes of the
        // filtered student. It includes only days with a non-zero code and students marked for
        // attendance. The first school day is read from the admin table built with building number
        // 0, not the student's building table read earlier, and only its first row is used.
        int firstSchoolDayNumber = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber FROM " + administrativeInformationDB + ";")
            .Rows[0]["FirstSchoolDayNumber"]);
        //=======END COMPUTE ATTENDANCE! new way using ATT_VIEW======

        for (int i = 0; i < reportCardDT_temp.Rows.Count; i++)
        {
            // Builds this student's summary row, attendance rows, rank and honor roll in one
            // iteration. reportCardDT gains exactly one row per iteration.
            long studentRefNum = Convert.ToInt64(reportCardDT_temp.Rows[i]["StuRefNum"]);
            long studentID = Convert.ToInt64(reportCardDT_temp.Rows[i]["StudentID"]);
            string studentName = reportCardDT_temp.Rows[i]["StudentName"].ToString();
            string advisorName = reportCardDT_temp.Rows[i]["Teacher"].ToString();
            int studentGrade = Convert.ToInt32(reportCardDT_temp.Rows[i]["Grade"]);
            int isResident = Convert.ToInt32(reportCardDT_temp.Rows[i]["ResidentStatus"]);
            bool isInHonorRoll = Convert.ToBoolean(reportCardDT_temp.Rows[i]["IsInHonorRoll"]);
            // Carried-over totals are rounded to three places away from zero, so 2.0005 becomes
            // 2.001, before they reach the GPA and credit calculations.
            double creditEarned = Convert.ToDouble(reportCardDT_temp.Rows[i]["PrevCreditEarned"]); //Credit earned total
            creditEarned = Math.Round(creditEarned, 3, MidpointRounding.AwayFromZero);
            double creditAttempted = Convert.ToDouble(reportCardDT_temp.Rows[i]["PrevCreditAttempted"]); //Credit attempted total
            creditAttempted = Math.Round(creditAttempted, 3, MidpointRounding.AwayFromZero);
            double gradePoints = Convert.ToDouble(reportCardDT_temp.Rows[i]["PrevGradePoints"]);
            gradePoints = Math.Round(gradePoints, 3, MidpointRounding.AwayFromZero);
            int prevNumRaisedGrades = Convert.ToInt32(reportCardDT_temp.Rows[i]["PrevNumRaisedGrades"]);

            // Holds a copy of only this student's course rows. It is taken before the year-course
            // merge that follows the loop, so the GPA, credit and honor roll calculations see the
            // separate S1 and S2 rows of a year course.
            DataTable studentSubjectsDT = new DataView(studentGradeDT)
            { RowFilter = "StuRefNum = " + studentRefNum.ToString() }.ToTable();

            double unused_retCreditsEarned = 0;
            double unused_retCreditsAttempted = 0;
            // retTermExams is shared through ref by all three GPA calls. Its value is copied out
            // right after each call, so each GPA keeps its own exam-exclusion flag.
            bool retTermExams = false;
            bool anyExamsExcluded = false;

            //SUMMARY Row One Term GPA
            double termGPA = Grades.CalculateTermGPA(true, studentSubjectsDT, gradeValuesDT, studentGrade, reportCardType,
                clientNum, schoolSpecsYear, isResident, ref retTermExams, ref unused_retCreditsAttempted, ref unused_retCreditsEarned);

            anyExamsExcluded = retTermExams;

            //SUMMARY Row One Total Year GPA (aka Cumulative)
            //BoolIncludeCurrent is True because its calculation is figuring the total year GPA.
            double cumGPA = Grades.CalculateYearCumGPA
                (true, false, studentSubjectsDT, gradeValuesDT, studentGrade, reportCardType, clientNum, schoolSpecsYear, isResident
                , gradePoints, creditAttempted, prevNumRaisedGrades, ref retTermExams, ref unused_retCreditsAttempted, ref unused_retCreditsEarned);

            // Flag from the call using reportCardType; it marks the YearGPA column, which shows
            // that call's result.
            bool anyExamsExcludedFromYear = retTermExams;

            //SUMMARY Row One Cumulative GPA as of Year specified in School Specs. This will almost always be the same as Cum GPA (Total Year GPA)
            double yearGPA = Grades.CalculateYearCumGPA(true, true, studentSubjectsDT, gradeValuesDT, studentGrade, cumulativeGPATerm, clientNum, schoolSpecsYear, isResident
                , gradePoints, creditAttempted, prevNumRaisedGrades, ref retTermExams, ref unused_retCreditsAttempted, ref unused_retCreditsEarned);

            // Flag from the call using cumulativeGPATerm; it marks the CumGPA column, which shows
            // that call's result.
            bool anyExamsExcludedFromCumulative = retTermExams;

            // The strings cross over. cumGPAStr is formatted from yearGPA (the cumulativeGPATerm
            // call) and goes to CumGPA; yearGPAStr is formatted from cumGPA (the reportCardType
            // call) and goes to YearGPA. Each asterisk below follows the same call as the value it
            // marks.
            string cumGPAStr = "", termGPAStr = "", yearGPAStr = "";

            //Round, format and put to string
            yearGPA = Math.Round(yearGPA, myRndGPA, MidpointRounding.AwayFromZero);
            // Rounds to myRndGPA places away from zero, and the N format prints the same number of
            // places. With 2 places, 3.456 becomes 3.46 and prints as "3.46".
            cumGPAStr = yearGPA.ToString("N" + myRndGPA.ToString());

            termGPA = Math.Round(termGPA, myRndGPA, MidpointRounding.AwayFromZero);
            termGPAStr = termGPA.ToString("N" + myRndGPA.ToString());

            cumGPA = Math.Round(cumGPA, myRndGPA, MidpointRounding.AwayFromZero);
            yearGPAStr = cumGPA.ToString("N" + myRndGPA.ToString());

            // The graduation credit value is worked out by CalculateCumCredit from this student's
            // course rows, the grade values, cumulativeGPATerm and the carried-over earned
            // credits.
            double creditValue = Grades.CalculateCumCredit(studentSubjectsDT, gradeValuesDT, studentGrade, cumulativeGPATerm, creditEarned);

            //Report Card
            reportCardDR = reportCardDT.NewRow();
            reportCardDR["StuRefNum"] = studentRefNum;
            reportCardDR["AdvisorName"] = advisorName;
            reportCardDR["DbBuildingNumber"] = intBuildingNumber.ToString();
            reportCardDR["StudentGrade"] = studentGrade;
            reportCardDR["StudentName"] = studentName;
            reportCardDR["StudentID"] = studentID;
            // ClassRank starts empty and is filled later in this iteration only when ranking is on
            // and the student was ranked. HonorRollName is not set here and stays DBNull unless
            // the honor roll step runs.
            reportCardDR["ClassRank"] = "";

            // An asterisk marks a GPA whose calculation reported excluded exams, so "3.46" becomes
            // "3.46*".
            if (anyExamsExcluded)
            {
                reportCardDR["TermGPA"] = termGPAStr + "*";
            }
            else
            {
                reportCardDR["TermGPA"] = termGPAStr;
            }

            if (anyExamsExcludedFromYear)
            {
                reportCardDR["YearGPA"] = yearGPAStr + "*";
            }
            else
            {
                reportCardDR["YearGPA"] = yearGPAStr;
            }

            if (anyExamsExcludedFromCumulative)
            {
                reportCardDR["CumGPA"] = cumGPAStr + "*";
            }
            else
            {
                reportCardDR["CumGPA"] = cumGPAStr;
            }
            
            // Printed with three decimals, so 12.5 shows as "12.500".
            reportCardDR["GradCredits"] = creditValue.ToString("N3");
            // The row is added before rank and honor roll are worked out. Those steps write into
            // reportCardDT.Rows[i], which is this row because exactly one row is added per
            // iteration.
            reportCardDT.Rows.Add(reportCardDR);
            //---End of report card for single student

            //---Calculate absences and tardies

            double a1_absentExcused = 0;
            double a2_absentExcused = 0;
            double a3_absentExcused = 0;
            double a4_absentExcused = 0;
            double a5_absentExcused = 0;
            double a6_absentExcused = 0;
            double b1_absentExcused = 0;
            double b2_absentExcused = 0;
            double b3_absentExcused = 0;

            double h1_absentExcused = 0;
            double h2_absentExcused = 0;
            double h3_absentExcused = 0;
            double h4_absentExcused = 0;
            double h5_absentExcused = 0;
            double h6_absentExcused = 0;
            double summerAbsentExcused = 0;
            //
            double a1_absentUnexcused = 0;
            double a2_absentUnexcused = 0;
            double a3_absentUnexcused = 0;
            double a4_absentUnexcused = 0;
            double a5_absentUnexcused = 0;
            double a6_absentUnexcused = 0;
            double b1_absentUnexcused = 0;
            double b2_absentUnexcused = 0;
            double b3_absentUnexcused = 0;

            double h1_absentUnexcused = 0;
            double h2_absentUnexcused = 0;
            double h3_absentUnexcused = 0;
            double h4_absentUnexcused = 0;
            double h5_absentUnexcused = 0;
            double h6_absentUnexcused = 0;
            double summerAbsentUnexcused = 0;
            //
            double a1_absentTotal = 0;
            double a2_absentTotal = 0;
            double a3_absentTotal = 0;
            double a4_absentTotal = 0;
            double a5_absentTotal = 0;
            double a6_absentTotal = 0;
            double b1_absentTotal = 0;
            double b2_absentTotal = 0;
            double b3_absentTotal = 0;

            double h1_absentTotal = 0;
            double h2_absentTotal = 0;
            double h3_absentTotal = 0;
            double h4_absentTotal = 0;
            double h5_absentTotal = 0;
            double h6_absentTotal = 0;
            double summerAbsentTotal = 0;
            //@tardyExcused
            double a1_tardyExcused = 0;
            double a2_tardyExcused = 0;
            double a3_tardyExcused = 0;
            double a4_tardyExcused = 0;
            double a5_tardyExcused = 0;
            double a6_tardyExcused = 0;
            double b1_tardyExcused = 0;
            double b2_tardyExcused = 0;
            double b3_tardyExcused = 0;

            double h1_tardyExcused = 0;
            double h2_tardyExcused = 0;
            double h3_tardyExcused = 0;
            double h4_tardyExcused = 0;
            double h5_tardyExcused = 0;
            double h6_tardyExcused = 0;
            double summerTardyExcused = 0;
            //
            double a1_tardyUnexcused = 0;
            double a2_tardyUnexcused = 0;
            double a3_tardyUnexcused = 0;
            double a4_tardyUnexcused = 0;
            double a5_tardyUnexcused = 0;
            double a6_tardyUnexcused = 0;
            double b1_tardyUnexcused = 0;
            double b2_tardyUnexcused = 0;
            double b3_tardyUnexcused = 0;

            double h1_tardyUnexcused = 0;
            double h2_tardyUnexcused = 0;
            double h3_tardyUnexcused = 0;
            double h4_tardyUnexcused = 0;
            double h5_tardyUnexcused = 0;
            double h6_tardyUnexcused = 0;
            double summerTardyUnexcused = 0;
            //
            double a1_tardyTotal = 0;
            double a2_tardyTotal = 0;
            double a3_tardyTotal = 0;
            double a4_tardyTotal = 0;
            double a5_tardyTotal = 0;
            double a6_tardyTotal = 0;
            double b1_tardyTotal = 0;
            double b2_tardyTotal = 0;
            double b3_tardyTotal = 0;

            double h1_tardyTotal = 0;
            double h2_tardyTotal = 0;
            double h3_tardyTotal = 0;
            double h4_tardyTotal = 0;
            double h5_tardyTotal = 0;
            double h6_tardyTotal = 0;
            double summerTardyTotal = 0;

            // Attendance counters: a1–a4 quarters, a5–a6 semesters, b1–b3 trimesters, h1–h6
            // hexmesters, plus summer. Only periods up to and including the layout's current term
            // are filled; the rest stay 0. Each period is counted by
            // CalculateStudentAttendanceCounts over a start and end day number from
            // attendanceValueDT, and the six values come from the first row of its result.
            switch (parentReportCardTerm)
            {
                case 4:
                case 5:
                case 6:
                case 7:
                    // A Q1 card counts only from the first school day to the end of Q1.
                    if (parentReportCardTerm == 4)
                    {
                        DataTable quart1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);

                        a1_absentExcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentExcused"]);
                        a1_absentUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentUnexcused"]);
                        a1_absentTotal = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentTotal"]);
                        a1_tardyExcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyExcused"]);
                        a1_tardyUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyUnexcused"]);
                        a1_tardyTotal = Convert.ToDouble(quart1AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 5)
                    {
                        // Each later quarter starts the day after the previous quarter ends. With
                        // Q1 ending on day 45 and Q2 on day 90, Q2 counts days 46 to 90.
                        DataTable quart1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1); 
                        a1_absentExcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentExcused"]);
                        a1_absentUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentUnexcused"]);
                        a1_absentTotal = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentTotal"]);
                        a1_tardyExcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyExcused"]);
                        a1_tardyUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyUnexcused"]);
                        a1_tardyTotal = Convert.ToDouble(quart1AttDT.Rows[0]["TardyTotal"]);

                        DataTable quart2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm3);
                        a2_absentExcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentExcused"]);
                        a2_absentUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentUnexcused"]);
                        a2_absentTotal = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentTotal"]);
                        a2_tardyExcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyExcused"]);
                        a2_tardyUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyUnexcused"]);
                        a2_tardyTotal = Convert.ToDouble(quart2AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 6)
                    {
                        DataTable quart1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        a1_absentExcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentExcused"]);
                        a1_absentUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentUnexcused"]);
                        a1_absentTotal = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentTotal"]);
                        a1_tardyExcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyExcused"]);
                        a1_tardyUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyUnexcused"]);
                        a1_tardyTotal = Convert.ToDouble(quart1AttDT.Rows[0]["TardyTotal"]);

                        DataTable quart2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm3);
                        a2_absentExcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentExcused"]);
                        a2_absentUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentUnexcused"]);
                        a2_absentTotal = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentTotal"]);
                        a2_tardyExcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyExcused"]);
                        a2_tardyUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyUnexcused"]);
                        a2_tardyTotal = Convert.ToDouble(quart2AttDT.Rows[0]["TardyTotal"]);

                        // Q3 runs from the day after term3 to term5.
                        DataTable quart3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm5);
                        a3_absentExcused = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentExcused"]);
                        a3_absentUnexcused = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentUnexcused"]);
                        a3_absentTotal = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentTotal"]);
                        a3_tardyExcused = Convert.ToDouble(quart3AttDT.Rows[0]["TardyExcused"]);
                        a3_tardyUnexcused = Convert.ToDouble(quart3AttDT.Rows[0]["TardyUnexcused"]);
                        a3_tardyTotal = Convert.ToDouble(quart3AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 7)
                    {
                        DataTable quart1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        a1_absentExcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentExcused"]);
                        a1_absentUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentUnexcused"]);
                        a1_absentTotal = Convert.ToDouble(quart1AttDT.Rows[0]["AbsentTotal"]);
                        a1_tardyExcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyExcused"]);
                        a1_tardyUnexcused = Convert.ToDouble(quart1AttDT.Rows[0]["TardyUnexcused"]);
                        a1_tardyTotal = Convert.ToDouble(quart1AttDT.Rows[0]["TardyTotal"]);

                        DataTable quart2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm3);
                        a2_absentExcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentExcused"]);
                        a2_absentUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentUnexcused"]);
                        a2_absentTotal = Convert.ToDouble(quart2AttDT.Rows[0]["AbsentTotal"]);
                        a2_tardyExcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyExcused"]);
                        a2_tardyUnexcused = Convert.ToDouble(quart2AttDT.Rows[0]["TardyUnexcused"]);
                        a2_tardyTotal = Convert.ToDouble(quart2AttDT.Rows[0]["TardyTotal"]);

                        DataTable quart3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm5);
                        a3_absentExcused = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentExcused"]);
                        a3_absentUnexcused = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentUnexcused"]);
                        a3_absentTotal = Convert.ToDouble(quart3AttDT.Rows[0]["AbsentTotal"]);
                        a3_tardyExcused = Convert.ToDouble(quart3AttDT.Rows[0]["TardyExcused"]);
                        a3_tardyUnexcused = Convert.ToDouble(quart3AttDT.Rows[0]["TardyUnexcused"]);
                        a3_tardyTotal = Convert.ToDouble(quart3AttDT.Rows[0]["TardyTotal"]);

                        // Q4 runs from the day after term5 to term7, so a Q4 card fills all four
                        // quarter counters.
                        DataTable quart4AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm5 + 1, startDayofTerm7);
                        a4_absentExcused = Convert.ToDouble(quart4AttDT.Rows[0]["AbsentExcused"]);
                        a4_absentUnexcused = Convert.ToDouble(quart4AttDT.Rows[0]["AbsentUnexcused"]);
                        a4_absentTotal = Convert.ToDouble(quart4AttDT.Rows[0]["AbsentTotal"]);
                        a4_tardyExcused = Convert.ToDouble(quart4AttDT.Rows[0]["TardyExcused"]);
                        a4_tardyUnexcused = Convert.ToDouble(quart4AttDT.Rows[0]["TardyUnexcused"]);
                        a4_tardyTotal = Convert.ToDouble(quart4AttDT.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 2:
                case 3:
                    if (parentReportCardTerm == 2)
                    {
                        // S1 runs from the first school day to term3 (ending row 3).
                        DataTable sem1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm3);
                        a5_absentExcused = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentExcused"]);
                        a5_absentUnexcused = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentUnexcused"]);
                        a5_absentTotal = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentTotal"]);
                        a5_tardyExcused = Convert.ToDouble(sem1AttDT.Rows[0]["TardyExcused"]);
                        a5_tardyUnexcused = Convert.ToDouble(sem1AttDT.Rows[0]["TardyUnexcused"]);
                        a5_tardyTotal = Convert.ToDouble(sem1AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 3)
                    {
                        DataTable sem1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm3);
                        a5_absentExcused = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentExcused"]);
                        a5_absentUnexcused = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentUnexcused"]);
                        a5_absentTotal = Convert.ToDouble(sem1AttDT.Rows[0]["AbsentTotal"]);
                        a5_tardyExcused = Convert.ToDouble(sem1AttDT.Rows[0]["TardyExcused"]);
                        a5_tardyUnexcused = Convert.ToDouble(sem1AttDT.Rows[0]["TardyUnexcused"]);
                        a5_tardyTotal = Convert.ToDouble(sem1AttDT.Rows[0]["TardyTotal"]);

                        // S2 runs from the day after term3 to term7 (ending row 7).
                        DataTable sem2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm7);
                        a6_absentExcused = Convert.ToDouble(sem2AttDT.Rows[0]["AbsentExcused"]);
                        a6_absentUnexcused = Convert.ToDouble(sem2AttDT.Rows[0]["AbsentUnexcused"]);
                        a6_absentTotal = Convert.ToDouble(sem2AttDT.Rows[0]["AbsentTotal"]);
                        a6_tardyExcused = Convert.ToDouble(sem2AttDT.Rows[0]["TardyExcused"]);
                        a6_tardyUnexcused = Convert.ToDouble(sem2AttDT.Rows[0]["TardyUnexcused"]);
                        a6_tardyTotal = Convert.ToDouble(sem2AttDT.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 8:
                case 9:
                case 10:
                    if (parentReportCardTerm == 8)
                    {
                        // T1 ends at term2; T2 and T3 end at term4 and term7, each starting the
                        // day after the previous end.
                        DataTable trimester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm2);
                        b1_absentExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentExcused"]);
                        b1_absentUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentUnexcused"]);
                        b1_absentTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentTotal"]);
                        b1_tardyExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyExcused"]);
                        b1_tardyUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyUnexcused"]);
                        b1_tardyTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 9)
                    {
                        DataTable trimester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm2);
                        b1_absentExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentExcused"]);
                        b1_absentUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentUnexcused"]);
                        b1_absentTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentTotal"]);
                        b1_tardyExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyExcused"]);
                        b1_tardyUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyUnexcused"]);
                        b1_tardyTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable trimester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm4);
                        b2_absentExcused = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentExcused"]);
                        b2_absentUnexcused = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentUnexcused"]);
                        b2_absentTotal = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentTotal"]);
                        b2_tardyExcused = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyExcused"]);
                        b2_tardyUnexcused = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyUnexcused"]);
                        b2_tardyTotal = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 10)
                    {
                        DataTable trimester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm2);
                        b1_absentExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentExcused"]);
                        b1_absentUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentUnexcused"]);
                        b1_absentTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["AbsentTotal"]);
                        b1_tardyExcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyExcused"]);
                        b1_tardyUnexcused = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyUnexcused"]);
                        b1_tardyTotal = Convert.ToDouble(trimester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable trimester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm4);
                        b2_absentExcused = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentExcused"]);
                        b2_absentUnexcused = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentUnexcused"]);
                        b2_absentTotal = Convert.ToDouble(trimester2AttDT.Rows[0]["AbsentTotal"]);
                        b2_tardyExcused = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyExcused"]);
                        b2_tardyUnexcused = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyUnexcused"]);
                        b2_tardyTotal = Convert.ToDouble(trimester2AttDT.Rows[0]["TardyTotal"]);

                        DataTable trimester3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm4 + 1, startDayofTerm7);
                        b3_absentExcused = Convert.ToDouble(trimester3AttDT.Rows[0]["AbsentExcused"]);
                        b3_absentUnexcused = Convert.ToDouble(trimester3AttDT.Rows[0]["AbsentUnexcused"]);
                        b3_absentTotal = Convert.ToDouble(trimester3AttDT.Rows[0]["AbsentTotal"]);
                        b3_tardyExcused = Convert.ToDouble(trimester3AttDT.Rows[0]["TardyExcused"]);
                        b3_tardyUnexcused = Convert.ToDouble(trimester3AttDT.Rows[0]["TardyUnexcused"]);
                        b3_tardyTotal = Convert.ToDouble(trimester3AttDT.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    //one whole year
                    if (parentReportCardTerm == 11)
                    {
                        // H1 runs from the first school day to term1. The later hexmesters chain
                        // through term2, term3, term4, term6 and term7, each starting one day
                        // after the previous end.
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 12)
                    {
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm2);
                        h2_absentExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentExcused"]);
                        h2_absentUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentUnexcused"]);
                        h2_absentTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentTotal"]);
                        h2_tardyExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyExcused"]);
                        h2_tardyUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyUnexcused"]);
                        h2_tardyTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 13)
                    {
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm2);
                        h2_absentExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentExcused"]);
                        h2_absentUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentUnexcused"]);
                        h2_absentTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentTotal"]);
                        h2_tardyExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyExcused"]);
                        h2_tardyUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyUnexcused"]);
                        h2_tardyTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyTotal"]);

                        // H3 runs from the day after term2 to term3.
                        DataTable hexmester3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm3);
                        h3_absentExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentExcused"]);
                        h3_absentUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentUnexcused"]);
                        h3_absentTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentTotal"]);
                        h3_tardyExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyExcused"]);
                        h3_tardyUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyUnexcused"]);
                        h3_tardyTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 14)
                    {
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm2);
                        h2_absentExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentExcused"]);
                        h2_absentUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentUnexcused"]);
                        h2_absentTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentTotal"]);
                        h2_tardyExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyExcused"]);
                        h2_tardyUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyUnexcused"]);
                        h2_tardyTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm3);
                        h3_absentExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentExcused"]);
                        h3_absentUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentUnexcused"]);
                        h3_absentTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentTotal"]);
                        h3_tardyExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyExcused"]);
                        h3_tardyUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyUnexcused"]);
                        h3_tardyTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyTotal"]);

                        // H4 runs from the day after term3 to term4.
                        DataTable hexmester4AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm4);
                        h4_absentExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentExcused"]);
                        h4_absentUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentUnexcused"]);
                        h4_absentTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentTotal"]);
                        h4_tardyExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyExcused"]);
                        h4_tardyUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyUnexcused"]);
                        h4_tardyTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 15)
                    {
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm2);
                        h2_absentExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentExcused"]);
                        h2_absentUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentUnexcused"]);
                        h2_absentTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentTotal"]);
                        h2_tardyExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyExcused"]);
                        h2_tardyUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyUnexcused"]);
                        h2_tardyTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm3);
                        h3_absentExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentExcused"]);
                        h3_absentUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentUnexcused"]);
                        h3_absentTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentTotal"]);
                        h3_tardyExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyExcused"]);
                        h3_tardyUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyUnexcused"]);
                        h3_tardyTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester4AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm4);
                        h4_absentExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentExcused"]);
                        h4_absentUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentUnexcused"]);
                        h4_absentTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentTotal"]);
                        h4_tardyExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyExcused"]);
                        h4_tardyUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyUnexcused"]);
                        h4_tardyTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyTotal"]);

                        // H5 runs from the day after term4 to term6.
                        DataTable hexmester5AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm4 + 1, startDayofTerm6);
                        h5_absentExcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentExcused"]);
                        h5_absentUnexcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentUnexcused"]);
                        h5_absentTotal = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentTotal"]);
                        h5_tardyExcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyExcused"]);
                        h5_tardyUnexcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyUnexcused"]);
                        h5_tardyTotal = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyTotal"]);
                    }
                    if (parentReportCardTerm == 16)
                    {
                        DataTable hexmester1AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, firstSchoolDayNumber, startDayofTerm1);
                        h1_absentExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentExcused"]);
                        h1_absentUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentUnexcused"]);
                        h1_absentTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["AbsentTotal"]);
                        h1_tardyExcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyExcused"]);
                        h1_tardyUnexcused = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyUnexcused"]);
                        h1_tardyTotal = Convert.ToDouble(hexmester1AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester2AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm1 + 1, startDayofTerm2);
                        h2_absentExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentExcused"]);
                        h2_absentUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentUnexcused"]);
                        h2_absentTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["AbsentTotal"]);
                        h2_tardyExcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyExcused"]);
                        h2_tardyUnexcused = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyUnexcused"]);
                        h2_tardyTotal = Convert.ToDouble(hexmester2AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester3AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm2 + 1, startDayofTerm3);
                        h3_absentExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentExcused"]);
                        h3_absentUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentUnexcused"]);
                        h3_absentTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["AbsentTotal"]);
                        h3_tardyExcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyExcused"]);
                        h3_tardyUnexcused = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyUnexcused"]);
                        h3_tardyTotal = Convert.ToDouble(hexmester3AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester4AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm3 + 1, startDayofTerm4);
                        h4_absentExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentExcused"]);
                        h4_absentUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentUnexcused"]);
                        h4_absentTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["AbsentTotal"]);
                        h4_tardyExcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyExcused"]);
                        h4_tardyUnexcused = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyUnexcused"]);
                        h4_tardyTotal = Convert.ToDouble(hexmester4AttDT.Rows[0]["TardyTotal"]);

                        DataTable hexmester5AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm4 + 1, startDayofTerm6);
                        h5_absentExcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentExcused"]);
                        h5_absentUnexcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentUnexcused"]);
                        h5_absentTotal = Convert.ToDouble(hexmester5AttDT.Rows[0]["AbsentTotal"]);
                        h5_tardyExcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyExcused"]);
                        h5_tardyUnexcused = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyUnexcused"]);
                        h5_tardyTotal = Convert.ToDouble(hexmester5AttDT.Rows[0]["TardyTotal"]);

                        // H6 runs from the day after term6 to term7.
                        DataTable hexmester6AttDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(studentRefNum, attendanceValueDT, startDayofTerm6 + 1, startDayofTerm7);
                        h6_absentExcused = Convert.ToDouble(hexmester6AttDT.Rows[0]["AbsentExcused"]);
                        h6_absentUnexcused = Convert.ToDouble(hexmester6AttDT.Rows[0]["AbsentUnexcused"]);
                        h6_absentTotal = Convert.ToDouble(hexmester6AttDT.Rows[0]["AbsentTotal"]);
                        h6_tardyExcused = Convert.ToDouble(hexmester6AttDT.Rows[0]["TardyExcused"]);
                        h6_tardyUnexcused = Convert.ToDouble(hexmester6AttDT.Rows[0]["TardyUnexcused"]);
                        h6_tardyTotal = Convert.ToDouble(hexmester6AttDT.Rows[0]["TardyTotal"]);
                    }
                    break;

                case 35:
                    //summer school term
                    if (parentReportCardTerm == 29)
                    {
                        //Summer school term code
                        string daynames_tbls = SqlTableDefinitions.GetAYearTablename("DayNames");
                        string tds_tbls = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

                        DataTable daynumsDT = DataAccess.RunSqlQuerywithDataTable
                        ("SELECT td.TermCode, IFNULL(sd.DayNumber, 0) AS StartDayNumber, IFNULL(ed.DayNumber, 0) AS EndDayNumber " +
                          "FROM " + tds_tbls + " td " +
                          "LEFT JOIN " + daynames_tbls + " sd " +
                            "ON td.StartDate = sd.DayDate " +
                          "LEFT JOIN " + daynames_tbls + " ed " +
                            "ON td.EndDate = ed.DayDate " +
                        "WHERE td.TermCode = 35;");

                        int sdaynum = Convert.ToInt16(daynumsDT.Rows[0]["StartDayNumber"]);
                        int edaynum = Convert.ToInt16(daynumsDT.Rows[0]["EndDayNumber"]);

                        DataTable summerAttendanceDT = Attendance_thread_safe.CalculateStudentAttendanceCounts(
                            studentRefNum, attendanceValueDT, sdaynum, edaynum);

                        summerAbsentExcused = Convert.ToDouble(summerAttendanceDT.Rows[0]["AbsentExcused"]);
                        summerAbsentUnexcused = Convert.ToDouble(summerAttendanceDT.Rows[0]["AbsentUnexcused"]);
                        summerAbsentTotal = Convert.ToDouble(summerAttendanceDT.Rows[0]["AbsentTotal"]);
                        summerTardyExcused = Convert.ToDouble(summerAttendanceDT.Rows[0]["TardyExcused"]);
                        summerTardyUnexcused = Convert.ToDouble(summerAttendanceDT.Rows[0]["TardyUnexcused"]);
                        summerTardyTotal = Convert.ToDouble(summerAttendanceDT.Rows[0]["TardyTotal"]);

                    }
                    break;
            }

            // The unexcused row is added before the excused row, so they appear in that order in
            // the student's attendance grid.
            if (absentErrTh)
            {
                attReportCardDR = attReportCardDT.NewRow();
                attReportCardDR["StuRefNum"] = studentRefNum;
                attReportCardDR["RowName"] = "Abs Un";

                attReportCardDR["Sem1"] = a5_absentUnexcused;
                attReportCardDR["Sem2"] = a6_absentUnexcused;

                attReportCardDR["Qtr1"] = a1_absentUnexcused;
                attReportCardDR["Qtr2"] = a2_absentUnexcused;
                attReportCardDR["Qtr3"] = a3_absentUnexcused;
                attReportCardDR["Qtr4"] = a4_absentUnexcused;

                attReportCardDR["Tri1"] = b1_absentUnexcused;
                attReportCardDR["Tri2"] = b2_absentUnexcused;
                attReportCardDR["Tri3"] = b3_absentUnexcused;

                attReportCardDR["Hex1"] = h1_absentUnexcused;
                attReportCardDR["Hex2"] = h2_absentUnexcused;
                attReportCardDR["Hex3"] = h3_absentUnexcused;
                attReportCardDR["Hex4"] = h4_absentUnexcused;
                attReportCardDR["Hex5"] = h5_absentUnexcused;
                attReportCardDR["Hex6"] = h6_absentUnexcused;
                attReportCardDR["Summer"] = summerAbsentUnexcused;

                // Total adds every period column. Periods outside the layout are 0, so a Q3 card
                // with 2, 1 and 0 unexcused absences gets a Total of 3.
                attReportCardDR["Total"] = a5_absentUnexcused + a6_absentUnexcused +
                    a1_absentUnexcused +
                a2_absentUnexcused +
                a3_absentUnexcused +
                a4_absentUnexcused +
                b1_absentUnexcused + b2_absentUnexcused + b3_absentUnexcused +
                h1_absentUnexcused + h2_absentUnexcused + h3_absentUnexcused + h4_absentUnexcused + h5_absentUnexcused + h6_absentUnexcused + summerAbsentUnexcused;

                attReportCardDT.Rows.Add(attReportCardDR);

                // Same layout of values for excused absences.
                attReportCardDR = attReportCardDT.NewRow();
                attReportCardDR["StuRefNum"] = studentRefNum;
                attReportCardDR["RowName"] = "Abs Ex";

                attReportCardDR["Sem1"] = a5_absentExcused;
                attReportCardDR["Sem2"] = a6_absentExcused;
                attReportCardDR["Qtr1"] = a1_absentExcused;
                attReportCardDR["Qtr2"] = a2_absentExcused;
                attReportCardDR["Qtr3"] = a3_absentExcused;
                attReportCardDR["Qtr4"] = a4_absentExcused;

                attReportCardDR["Tri1"] = b1_absentExcused;
                attReportCardDR["Tri2"] = b2_absentExcused;
                attReportCardDR["Tri3"] = b3_absentExcused;

                attReportCardDR["Hex1"] = h1_absentExcused;
                attReportCardDR["Hex2"] = h2_absentExcused;
                attReportCardDR["Hex3"] = h3_absentExcused;
                attReportCardDR["Hex4"] = h4_absentExcused;
                attReportCardDR["Hex5"] = h5_absentExcused;
                attReportCardDR["Hex6"] = h6_absentExcused;
                attReportCardDR["Summer"] = summerAbsentExcused;

                // The excused Total is summed over all periods the same way.
                attReportCardDR["Total"] = a5_absentExcused + a6_absentExcused + a1_absentExcused +
                a2_absentExcused +
                a3_absentExcused +
                a4_absentExcused +
                b1_absentExcused + b2_absentExcused + b3_absentExcused +
                h1_absentExcused + h2_absentExcused + h3_absentExcused + h4_absentExcused + h5_absentExcused + h6_absentExcused + summerAbsentExcused;

                attReportCardDT.Rows.Add(attReportCardDR);
            }
            else
            {
                attReportCardDR = attReportCardDT.NewRow();
                attReportCardDR["StuRefNum"] = studentRefNum;
                attReportCardDR["RowName"] = "Absent";

                attReportCardDR["Sem1"] = a5_absentTotal;
                attReportCardDR["Sem2"] = a6_absentTotal;
                attReportCardDR["Qtr1"] = a1_absentTotal;
                attReportCardDR["Qtr2"] = a2_absentTotal;
                attReportCardDR["Qtr3"] = a3_absentTotal;
                attReportCardDR["Qtr4"] = a4_absentTotal;

                attReportCardDR["Tri1"] = b1_absentTotal;
                attReportCardDR["Tri2"] = b2_absentTotal;
                attReportCardDR["Tri3"] = b3_absentTotal;

                attReportCardDR["Hex1"] = h1_absentTotal;
                attReportCardDR["Hex2"] = h2_absentTotal;
                attReportCardDR["Hex3"] = h3_absentTotal;
                attReportCardDR["Hex4"] = h4_absentTotal;
                attReportCardDR["Hex5"] = h5_absentTotal;
                attReportCardDR["Hex6"] = h6_absentTotal;
                attReportCardDR["Summer"] = summerAbsentTotal;

                attReportCardDR["Total"] = a5_absentTotal + a6_absentTotal +
                    a1_absentTotal +
                    a2_absentTotal +
                    a3_absentTotal +
                    a4_absentTotal +
                    b1_absentTotal + b2_absentTotal + b3_absentTotal +
                    h1_absentTotal + h2_absentTotal + h3_absentTotal + h4_absentTotal + h5_absentTotal + h6_absentTotal + summerAbsentTotal;

                attReportCardDT.Rows.Add(attReportCardDR);
            }

            //---

            if (tardyErrTh)
            {
                // The Tardy row uses total tardies, excused and unexcused together, for each
                // period and for Total.
                attReportCardDR = attReportCardDT.NewRow();
                attReportCardDR["StuRefNum"] = studentRefNum;
                attReportCardDR["RowName"] = "Tardy";

                attReportCardDR["Sem1"] = a5_tardyTotal;
                attReportCardDR["Sem2"] = a6_tardyTotal;
                attReportCardDR["Qtr1"] = a1_tardyTotal;
                attReportCardDR["Qtr2"] = a2_tardyTotal;
                attReportCardDR["Qtr3"] = a3_tardyTotal;
                attReportCardDR["Qtr4"] = a4_tardyTotal;

                attReportCardDR["Tri1"] = b1_tardyTotal;
                attReportCardDR["Tri2"] = b2_tardyTotal;
                attReportCardDR["Tri3"] = b3_tardyTotal;

                attReportCardDR["Hex1"] = h1_tardyTotal;
                attReportCardDR["Hex2"] = h2_tardyTotal;
                attReportCardDR["Hex3"] = h3_tardyTotal;
                attReportCardDR["Hex4"] = h4_tardyTotal;
                attReportCardDR["Hex5"] = h5_tardyTotal;
                attReportCardDR["Hex6"] = h6_tardyTotal;
                attReportCardDR["Summer"] = summerTardyTotal;

                attReportCardDR["Total"] = a5_tardyTotal + a6_tardyTotal +
                    a1_tardyTotal +
                    a2_tardyTotal +
                    a3_tardyTotal +
                    a4_tardyTotal +
                    b1_tardyTotal + b2_tardyTotal + b3_tardyTotal +
                    h1_tardyTotal + h2_tardyTotal + h3_tardyTotal + h4_tardyTotal + h5_tardyTotal + h6_tardyTotal + summerTardyTotal;

                attReportCardDT.Rows.Add(attReportCardDR);

            }
            else
            {
                attReportCardDR = attReportCardDT.NewRow();
                attReportCardDR["StuRefNum"] = studentRefNum;
                attReportCardDR["RowName"] = "Tardy";

                attReportCardDR["Sem1"] = a5_tardyUnexcused;
                attReportCardDR["Sem2"] = a6_tardyUnexcused;
                attReportCardDR["Qtr1"] = a1_tardyUnexcused;
                attReportCardDR["Qtr2"] = a2_tardyUnexcused;
                attReportCardDR["Qtr3"] = a3_tardyUnexcused;
                attReportCardDR["Qtr4"] = a4_tardyUnexcused;

                attReportCardDR["Tri1"] = b1_tardyUnexcused;
                attReportCardDR["Tri2"] = b2_tardyUnexcused;
                attReportCardDR["Tri3"] = b3_tardyUnexcused;

                attReportCardDR["Hex1"] = h1_tardyUnexcused;
                attReportCardDR["Hex2"] = h2_tardyUnexcused;
                attReportCardDR["Hex3"] = h3_tardyUnexcused;
                attReportCardDR["Hex4"] = h4_tardyUnexcused;
                attReportCardDR["Hex5"] = h5_tardyUnexcused;
                attReportCardDR["Hex6"] = h6_tardyUnexcused;
                attReportCardDR["Summer"] = summerTardyUnexcused;

                attReportCardDR["Total"] = a5_tardyUnexcused + a6_tardyUnexcused +
                    a1_tardyUnexcused +
                    a2_tardyUnexcused +
                    a3_tardyUnexcused +
                    a4_tardyUnexcused +
                    b1_tardyUnexcused + b2_tardyUnexcused + b3_tardyUnexcused +
                    h1_tardyUnexcused + h2_tardyUnexcused + h3_tardyUnexcused + h4_tardyUnexcused + h5_tardyUnexcused + h6_tardyUnexcused + summerTardyUnexcused;

                attReportCardDT.Rows.Add(attReportCardDR);

            }

            if (isReportCardRankCheck)
            {
                // Takes this student's rows from the precomputed rank table. The rank text is
                // copied only when IsRanked is true; Rows[0] requires the student to appear in
                // classRankDT.
                DataTable dt_rank = new DataView(classRankDT){ RowFilter = "StuRefNum = " + studentRefNum.ToString()}.ToTable();

                //Check to see if in Class Rank Calculation Grade was ranked
                if (Convert.ToBoolean(dt_rank.Rows[0]["IsRanked"]))
                {
                    reportCardDT.Rows[i]["ClassRank"] = dt_rank.Rows[0]["ClassRank"].ToString();
                }

            }//end value isRankCheck=true

            // The honor roll step needs both the building setting and the student's own
            // IsInHonorRoll flag.
            if (isReportCardHonorRollCheck && isInHonorRoll)
            {
                //Honor roll
                DataTable honorRollDT = new DataTable();
                
                // Builds a one-row table for this student with IsOnHonorRoll 0.
                // CalculateHonorRollGPA tests it at each level, and a non-empty result means the
                // student qualifies at that level.
                DataColumn membershipColumn = new DataColumn();
                membershipColumn.DataType = Type.GetType("System.Int64");
                membershipColumn.ColumnName = "StuRefNum";
                honorRollDT.Columns.Add(membershipColumn);

                membershipColumn = new DataColumn();
                membershipColumn.DataType = Type.GetType("System.String");
                membershipColumn.ColumnName = "StudentName";
                honorRollDT.Columns.Add(membershipColumn);

                membershipColumn = new DataColumn();
                membershipColumn.DataType = Type.GetType("System.Int32");
                membershipColumn.ColumnName = "Grade";
                honorRollDT.Columns.Add(membershipColumn);

                membershipColumn = new DataColumn();
                membershipColumn.DataType = Type.GetType("System.Int32");
                membershipColumn.ColumnName = "IsOnHonorRoll";
                honorRollDT.Columns.Add(membershipColumn);

                DataRow membershipModeDT = honorRollDT.NewRow();
                membershipModeDT["StuRefNum"] = studentRefNum;
                membershipModeDT["StudentName"] = studentName;
                membershipModeDT["Grade"] = studentGrade;
                membershipModeDT["IsOnHonorRoll"] = 0;
                honorRollDT.Rows.Add(membershipModeDT);
                
                // Up to five level names: four from the building licence settings with " Honor
                // Roll" appended, plus an empty fifth. lic_NumOfHonorRolls decides how many levels
                // are tested.
                string[] honorRollNames = { Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_HonorName1 + " " + "Honor Roll",
                                              Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_HonorName2 + " " + "Honor Roll",
                                              Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_HonorName3 + " " + "Honor Roll",
                                              Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_HonorName4 + " " + "Honor Roll",
                                              "" } ; 

                short numOfHonorRolls = Lic_Specs.GetABuildingSpecsByBldgNum(intBuildingNumber).lic_NumOfHonorRolls;

                // For client 1161 with a school year of 2014 or earlier, the fourth and fifth
                // names are replaced by the two fixed names and all five levels are tested.
                if (clientNum == 1161 && schoolSpecsYear <= 2014)
                {
                    honorRollNames[3] = "Exceeds Standard (E) Honor Roll";
                    honorRollNames[4] = "Meets Standard (M) Honor Roll";
                    numOfHonorRolls = 5;
                }

                // Qualifying level names are joined with " and ". Qualifying at levels 0 and 2
                // gives "<first> Honor Roll and <third> Honor Roll".
                string honorRollName = "";
                for (int j = 0; j < numOfHonorRolls; ++j)
                {
                    switch(j)
                    {
                        // Every case makes the same call with j as the level index, so levels are
                        // tested in order 0 upward.
                        case 0:
                            {
                                if (Grades.CalculateHonorRollGPA(reportCardType, honorRollDT, studentSubjectsDT,
                                    gradeValuesDT, j, clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorRollName == "")
                                        honorRollName = honorRollNames[j];
                                    else
                                        honorRollName += " and " + honorRollNames[j];
                                }
                                break;
                            }
                        case 1:
                            {
                                if (Grades.CalculateHonorRollGPA(reportCardType, honorRollDT, studentSubjectsDT,
                                    gradeValuesDT, j, clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorRollName == "")
                                        honorRollName = honorRollNames[j];
                                    else
                                        honorRollName += " and " + honorRollNames[j];
                                }
                                break;
                            }
                        case 2:
                            {
                                if (Grades.CalculateHonorRollGPA(reportCardType, honorRollDT, studentSubjectsDT,
                                    gradeValuesDT, j, clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorRollName == "")
                                        honorRollName = honorRollNames[j];
                                    else
                                        honorRollName += " and " + honorRollNames[j];
                                }
                                break;
                            }
                        case 3:
                            {
                                if (Grades.CalculateHonorRollGPA(reportCardType, honorRollDT, studentSubjectsDT,
                                    gradeValuesDT, j, clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorRollName == "")
                                        honorRollName = honorRollNames[j];
                                    else
                                        honorRollName += " and " + honorRollNames[j];
                                }
                                break;
                            }
                        case 4:
                            {
                                if (Grades.CalculateHonorRollGPA(reportCardType, honorRollDT, studentSubjectsDT,
                                    gradeValuesDT, j, clientNum, stuBuilding, false).Rows.Count > 0)
                                {
                                    if (honorRollName == "")
                                        honorRollName = honorRollNames[j];
                                    else
                                        honorRollName += " and " + honorRollNames[j];
                                }
                                break;
                            }
                    }
                }

                // The value is empty when no level qualifies; rpt_student_ItemDataBound then shows
                // no congratulation message.
                reportCardDT.Rows[i]["HonorRollName"] = honorRollName;
            }//==end if isReportCardHonorRollCheck=true

        }//==Done processing report card and GPA summary for all students in current building database

        //Move the S2 (or T2/T3) grades of a year course into its S1 (or T1) row, because we are combining them.
        DataView YearCourseDV = new DataView(studentGradeDT, "(CourseTermType=1 AND TermCode=2) OR (CourseTermType=17 AND TermCode=8)" , "StuRefNum, CourseNum", DataViewRowState.CurrentRows);
        //Change Rows to allow edits.
        YearCourseDV.AllowEdit = true;

        // After the student loop, the rows of studentGradeDT are edited through DataViews; the
        // per-student copies used for GPA were taken earlier and do not change. YearCourseDV lists
        // the S1 rows (code 2) of semester year courses (type 1) and the T1 rows (code 8) of
        // trimester year courses (type 17), sorted by student and course.
        string currStuRefNum = "";
        int currCourseNum = 0;
        // Each row's own course type and term code choose between the semester and trimester
        // branches.
        for (int i = 0; i < YearCourseDV.Count; ++i)
        {
            int rowCourseTermType = Convert.ToInt32(YearCourseDV[i]["CourseTermType"]);
            int rowTermCode = Convert.ToInt32(YearCourseDV[i]["TermCode"]);

            //Year course S1 grade in S2
            if (rowCourseTermType == 1 && rowTermCode == 2)
            {
                currStuRefNum = YearCourseDV[i]["StuRefNum"].ToString();
                currCourseNum = Convert.ToInt32(YearCourseDV[i]["CourseNum"]);

                // Finds the same student's S2 row for the same course; the filter needs numeric
                // StuRefNum and CourseNum values.
                DataView S2courseDV = new DataView(studentGradeDT, "StuRefNum=" + currStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + ((int)ScheduleUtils_thread_safe.eTermTypes.SEMESTER_2).ToString(), "StuRefNum", DataViewRowState.CurrentRows);
                if (S2courseDV.Count > 0) //Y2
                {
                    // Teacher, exam and comment move from S2 to the S1 row. So do the Qtr3, Qtr4,
                    // Sem2, Hex4–Hex6 and Year grade columns, leaving one row that carries the
                    // whole year.
                    YearCourseDV[i]["Teacher"] = S2courseDV[0]["Teacher"];
                    YearCourseDV[i]["ExamGrade"] = S2courseDV[0]["ExamGrade"];
                    YearCourseDV[i]["ExamGradeName"] = S2courseDV[0]["ExamGradeName"];

                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Qtr3");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Qtr4");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Sem2");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Hex4");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Hex5");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Hex6");
                    MoveGradeData(S2courseDV[0], YearCourseDV[i], "Year");

                    YearCourseDV[i]["TheComment"] = S2courseDV[0]["TheComment"];

                    // Setting the S2 row's term code to 999 keeps it out of every table built
                    // below, whose filters list only real term codes, so the course is not listed
                    // twice.
                    S2courseDV[0]["TermCode"] = 999;
                }
            }

            //Year course T1 grade in T2
            if (rowCourseTermType == 17 && rowTermCode == 8)
            {
                currStuRefNum = YearCourseDV[i]["StuRefNum"].ToString();
                currCourseNum = Convert.ToInt32(YearCourseDV[i]["CourseNum"]);

                // For trimester year courses, the T2 row supplies Tri2, Hex3, Hex4 and Year.
                // Teacher, exam and comment are overwritten by each row found, so when both T2 and
                // T3 exist the T3 values win.
                DataView T2courseDV = new DataView(studentGradeDT, "StuRefNum=" + currStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + ((int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_2).ToString(), "StuRefNum", DataViewRowState.CurrentRows);
                if (T2courseDV.Count > 0) //Y2
                {
                    YearCourseDV[i]["Teacher"] = T2courseDV[0]["Teacher"];
                    YearCourseDV[i]["ExamGrade"] = T2courseDV[0]["ExamGrade"];
                    YearCourseDV[i]["ExamGradeName"] = T2courseDV[0]["ExamGradeName"];

                    MoveGradeData(T2courseDV[0], YearCourseDV[i], "Tri2");
                    MoveGradeData(T2courseDV[0], YearCourseDV[i], "Hex3");
                    MoveGradeData(T2courseDV[0], YearCourseDV[i], "Hex4");
                    MoveGradeData(T2courseDV[0], YearCourseDV[i], "Year");

                    YearCourseDV[i]["TheComment"] = T2courseDV[0]["TheComment"];

                    // Marked 999 for the same reason as the S2 row.
                    T2courseDV[0]["TermCode"] = 999;
                }

                //Year course T1 grade in T3
                DataView T3courseDV = new DataView(studentGradeDT, "StuRefNum=" + currStuRefNum + " AND CourseNum=" + currCourseNum.ToString() + " AND TermCode=" + ((int)ScheduleUtils_thread_safe.eTermTypes.TRIMESTER_3).ToString(), "StuRefNum", DataViewRowState.CurrentRows);
                // The T3 row then supplies Tri3, Hex5, Hex6 and Year, overwriting the Year columns
                // set from T2.
                if (T3courseDV.Count > 0) //Y3
                {
                    YearCourseDV[i]["Teacher"] = T3courseDV[0]["Teacher"];
                    YearCourseDV[i]["ExamGrade"] = T3courseDV[0]["ExamGrade"];
                    YearCourseDV[i]["ExamGradeName"] = T3courseDV[0]["ExamGradeName"];

                    MoveGradeData(T3courseDV[0], YearCourseDV[i], "Tri3");
                    MoveGradeData(T3courseDV[0], YearCourseDV[i], "Hex5");
                    MoveGradeData(T3courseDV[0], YearCourseDV[i], "Hex6");
                    MoveGradeData(T3courseDV[0], YearCourseDV[i], "Year");

                    YearCourseDV[i]["TheComment"] = T3courseDV[0]["TheComment"];

                    T3courseDV[0]["TermCode"] = 999;
                }
            }
        }//end move

        // Course rows are split by term code, and every table requires IsReportCard = 1. Codes 1–7
        // without IsSubTerm3Gr go to this table and codes 8–17 to the next. Rows marked 999 fall
        // out of every table.
        DataTable quarterCoursesDT = new DataView(studentGradeDT){ RowFilter = "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'"}.ToTable();
        DataTable semesterCoursesDT = new DataView(studentGradeDT){ RowFilter = "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)"}.ToTable();

        // Codes 2–3 flagged IsSubTerm3Gr get their own table, as does summer (code 35).
        DataTable Y2courseDT = new DataView(studentGradeDT){ RowFilter = "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'"}.ToTable();
        DataTable Smrcourse_DT = new DataView(studentGradeDT){ RowFilter = "IsReportCard = 1 AND TermCode IN (35)"}.ToTable();

        //Make it handle the absences table as non-nested values in the report.
        DataSet reportDS = new DataSet();
        // The table order is fixed: 0 summary, 1 codes 1–7, 2 codes 8–17, 3 flagged codes 2–3, 4
        // attendance, 5 summer. The relations below use these indexes.
        DataTable reportDT = new DataView(reportCardDT) { Sort = orderByStr }.ToTable();
        reportDS.Tables.Add(reportDT);
        reportDS.Tables.Add(quarterCoursesDT);

        reportDS.Tables.Add(semesterCoursesDT);
        reportDS.Tables.Add(Y2courseDT);
        reportDS.Tables.Add(attReportCardDT);
        reportDS.Tables.Add(Smrcourse_DT);

        // Each relation links the summary StuRefNum to the child StuRefNum with createConstraints
        // false, so no key constraints are added and child rows need no parent. Both columns are
        // Int64, as DataRelation requires matching types.
        DataRelation rel1 = new DataRelation
            ("StuRefNum1", reportDS.Tables[0].Columns["StuRefNum"], reportDS.Tables[1].Columns["StuRefNum"], false);

        DataRelation rel2 = new DataRelation
            ("StuRefNum2", reportDS.Tables[0].Columns["StuRefNum"], reportDS.Tables[2].Columns["StuRefNum"], false);

        DataRelation rel3 = new DataRelation
            ("StuRefNum3", reportDS.Tables[0].Columns["StuRefNum"], reportDS.Tables[3].Columns["StuRefNum"], false);

        DataRelation rel4 = new DataRelation
            ("StuRefNum4", reportDS.Tables[0].Columns["StuRefNum"], reportDS.Tables[4].Columns["StuRefNum"], false);

        DataRelation rel5 = new DataRelation
            ("StuRefNum5", reportDS.Tables[0].Columns["StuRefNum"], reportDS.Tables[5].Columns["StuRefNum"], false);

        // Relations are added after all six tables are in reportDS; rpt_student_ItemDataBound
        // looks them up by these names.
        reportDS.Relations.Add(rel1);
        reportDS.Relations.Add(rel2);
        reportDS.Relations.Add(rel3);
        reportDS.Relations.Add(rel4);
        reportDS.Relations.Add(rel5);

        // Page_Load merges this DataSet into its own and binds table 0 to the repeater.
        return reportDS;
    }

    #endregion

    #region MoveGradeData

    /// <summary>
    /// Copies one term's four columns between rows: exam grade, exam name, grade and grade name.
    /// The prefix "Qtr3" copies Qtr3ExamGrade, Qtr3ExamGradeName, Qtr3Grade and Qtr3GradeName; the
    /// source keeps its values. Each prefix passed in must exist with all four suffixes among the
    /// main query's columns.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];

    }

    #endregion

    #region rpt_student_ItemDataBound

    /// <summary>
    /// Runs for each repeater item. It reads the building's settings and messages, fills header
    /// labels and grid headers, binds the four course grids and the attendance grid to this
    /// student's child rows, and shows or hides columns, GPA, rank and message labels.
    /// </summary>
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The building number comes from the bound summary row, stored unpadded such as "7". It is
        // parsed to a short for table names and padded to "007" for the licence lookup of the
        // school name.
        string rowBuildingNum = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);

        // Message rows are read by position and the query has no ORDER BY. Rows 0 to 12 are taken
        // as kindergarten through grade 12 and row 13 as the message for everyone, so at least 14
        // rows in that order are needed.
        string reportCardMessagesDB = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages", Convert.ToInt16(rowBuildingNum));
        DataTable reportCardMessageValueDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable
            ("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + reportCardMessagesDB + ";");

        string administrativeInformationDB = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt16(rowBuildingNum));

        // Reads the same admin table LoadReportCard uses, this time for the GPA, rank and honor
        // roll display switches and ParentReportCardTerm.
        DataRow row = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + administrativeInformationDB + " ;").Rows[0];
        bool isGPATermCheck = Convert.ToBoolean(row["IsGPATermCheck"]);
        bool isGPAYearCheck = Convert.ToBoolean(row["IsGPAYearCheck"]);
        bool isGPACumulativeCheck = Convert.ToBoolean(row["IsGPACumulativeCheck"]);
        int parentReportCardTerm = Convert.ToInt16(row["ParentReportCardTerm"]);
        bool isReportCardRankCheck = Convert.ToBoolean(row["IsReportCardRankCheck"]);
        bool isReportCardHonorRollCheck = Convert.ToBoolean(row["IsReportCardHonorRollCheck"]);

        bool printKinder = Convert.ToBoolean(reportCardMessageValueDT.Rows[0]["IsPrintMessage"]);
        bool printG1 = Convert.ToBoolean(reportCardMessageValueDT.Rows[1]["IsPrintMessage"]);
        bool printG2 = Convert.ToBoolean(reportCardMessageValueDT.Rows[2]["IsPrintMessage"]);
        bool printG3 = Convert.ToBoolean(reportCardMessageValueDT.Rows[3]["IsPrintMessage"]);
        bool printG4 = Convert.ToBoolean(reportCardMessageValueDT.Rows[4]["IsPrintMessage"]);
        bool printG5 = Convert.ToBoolean(reportCardMessageValueDT.Rows[5]["IsPrintMessage"]);
        bool printG6 = Convert.ToBoolean(reportCardMessageValueDT.Rows[6]["IsPrintMessage"]);
        bool printG7 = Convert.ToBoolean(reportCardMessageValueDT.Rows[7]["IsPrintMessage"]);
        bool printG8 = Convert.ToBoolean(reportCardMessageValueDT.Rows[8]["IsPrintMessage"]);
        bool printG9 = Convert.ToBoolean(reportCardMessageValueDT.Rows[9]["IsPrintMessage"]);
        bool printG10 = Convert.ToBoolean(reportCardMessageValueDT.Rows[10]["IsPrintMessage"]);
        bool printG11 = Convert.ToBoolean(reportCardMessageValueDT.Rows[11]["IsPrintMessage"]);
        bool printG12 = Convert.ToBoolean(reportCardMessageValueDT.Rows[12]["IsPrintMessage"]);
        bool printAll = Convert.ToBoolean(reportCardMessageValueDT.Rows[13]["IsPrintMessage"]);

        string msgKinder = reportCardMessageValueDT.Rows[0]["TheMessage"].ToString();
        string msgG1 = reportCardMessageValueDT.Rows[1]["TheMessage"].ToString();
        string msgG2 = reportCardMessageValueDT.Rows[2]["TheMessage"].ToString();
        string msgG3 = reportCardMessageValueDT.Rows[3]["TheMessage"].ToString();
        string msgG4 = reportCardMessageValueDT.Rows[4]["TheMessage"].ToString();
        string msgG5 = reportCardMessageValueDT.Rows[5]["TheMessage"].ToString();
        string msgG6 = reportCardMessageValueDT.Rows[6]["TheMessage"].ToString();
        string msgG7 = reportCardMessageValueDT.Rows[7]["TheMessage"].ToString();
        string msgG8 = reportCardMessageValueDT.Rows[8]["TheMessage"].ToString();
        string msgG9 = reportCardMessageValueDT.Rows[9]["TheMessage"].ToString();
        string msgG10 = reportCardMessageValueDT.Rows[10]["TheMessage"].ToString();
        string msgG11 = reportCardMessageValueDT.Rows[11]["TheMessage"].ToString();
        string msgG12 = reportCardMessageValueDT.Rows[12]["TheMessage"].ToString();
        string msgAll = reportCardMessageValueDT.Rows[13]["TheMessage"].ToString();

        // Only data items carry a DataRowView, which the grids and labels below need.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The grade is parsed from a label the item template has already filled, since the
            // item's own binding runs before this event. The label must hold an integer.
            int stuGrade = Convert.ToInt32(((Label)e.Item.FindControl("lbl_student_grade")).Text);

            ((Label)e.Item.FindControl("lbl_school_name")).Text = Lic_Specs.GetABuildingSpecsByBldgNum
                (rowBuildingNum.PadLeft(3, '0')).lic_Name; 

            ((Label)e.Item.FindControl("lbl_school_year")).Text = Convert.ToInt16(Student.GetSessionObj("schoolSpecsYear")).ToString()
                + "-" + (Convert.ToInt16(Student.GetSessionObj("schoolSpecsYear")) + 1).ToString();

            ((Label)e.Item.FindControl("lbl_todays_date")).Text = System.DateTime.Today.ToString("MMMM") + " "
                + System.DateTime.Today.ToString("dd") + ", " + System.DateTime.Today.Year.ToString();

            //Header
            string reportCardFormattingOptionsHeaderSeriesDB = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries", Convert.ToInt16(rowBuildingNum));
            // Header series rows are ordered by LineNumber. Row 0 names gv_course_scheme1's
            // columns, row 1 gv_course_scheme2's and row 2 gv_course_scheme3's, so at least three
            // rows are needed.
            DataTable reportCardFormattingOptionsHeaderSeriesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                ("SELECT LineNumber " +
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
                " FROM " + reportCardFormattingOptionsHeaderSeriesDB + " ORDER BY LineNumber;");
            
            GridView gv_course_scheme1 = (GridView)e.Item.FindControl("gv_course_scheme1");

            // Grid columns 2 to 11 take HeaderSeries01 to 10 one for one; columns 0 and 1 are not
            // renamed here.
            gv_course_scheme1.Columns[2].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries01"].ToString();
            gv_course_scheme1.Columns[3].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries02"].ToString();
            gv_course_scheme1.Columns[4].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries03"].ToString();
            gv_course_scheme1.Columns[5].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries04"].ToString();
            gv_course_scheme1.Columns[6].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries05"].ToString();
            gv_course_scheme1.Columns[7].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries06"].ToString();
            gv_course_scheme1.Columns[8].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries07"].ToString();
            gv_course_scheme1.Columns[9].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries08"].ToString();
            gv_course_scheme1.Columns[10].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries09"].ToString();
            gv_course_scheme1.Columns[11].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[0]["HeaderSeries10"].ToString();
            
            
            // StuRefNum1 yields this student's rows from table 1: codes 1–7 without IsSubTerm3Gr.
            gv_course_scheme1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            
            gv_course_scheme1.DataBind();

            GridView gv_course_scheme2 = (GridView)e.Item.FindControl("gv_course_scheme2");

            // The second grid takes 13 headers, HeaderSeries01 to 13 from row 1, on columns 2 to
            // 14.
            gv_course_scheme2.Columns[2].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries01"].ToString();
            gv_course_scheme2.Columns[3].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries02"].ToString();
            gv_course_scheme2.Columns[4].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries03"].ToString();
            gv_course_scheme2.Columns[5].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries04"].ToString();
            gv_course_scheme2.Columns[6].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries05"].ToString();
            gv_course_scheme2.Columns[7].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries06"].ToString();
            gv_course_scheme2.Columns[8].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries07"].ToString();
            gv_course_scheme2.Columns[9].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries08"].ToString();
            gv_course_scheme2.Columns[10].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries09"].ToString();
            gv_course_scheme2.Columns[11].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries10"].ToString();
            gv_course_scheme2.Columns[12].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries11"].ToString();
            gv_course_scheme2.Columns[13].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries12"].ToString();
            gv_course_scheme2.Columns[14].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[1]["HeaderSeries13"].ToString();
                       
            // StuRefNum2 yields this student's rows with codes 8–17.
            gv_course_scheme2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
                
            gv_course_scheme2.DataBind();

            GridView gv_course_scheme3 = (GridView)e.Item.FindControl("gv_course_scheme3");

            // The third grid takes HeaderSeries01 to 12 from row 2 on columns 2 to 13.
            gv_course_scheme3.Columns[2].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries01"].ToString();
            gv_course_scheme3.Columns[3].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries02"].ToString();
            gv_course_scheme3.Columns[4].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries03"].ToString();
            gv_course_scheme3.Columns[5].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries04"].ToString();
            gv_course_scheme3.Columns[6].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries05"].ToString();
            gv_course_scheme3.Columns[7].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries06"].ToString();
            gv_course_scheme3.Columns[8].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries07"].ToString();
            gv_course_scheme3.Columns[9].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries08"].ToString();
            gv_course_scheme3.Columns[10].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries09"].ToString();
            gv_course_scheme3.Columns[11].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries10"].ToString();
            gv_course_scheme3.Columns[12].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries11"].ToString();
            gv_course_scheme3.Columns[13].HeaderText = reportCardFormattingOptionsHeaderSeriesDT.Rows[2]["HeaderSeries12"].ToString();

            // StuRefNum3 yields this student's code 2–3 rows flagged IsSubTerm3Gr.
            gv_course_scheme3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");

            gv_course_scheme3.DataBind();

            GridView gv_course_scheme4 = (GridView)e.Item.FindControl("gv_course_scheme4");

            // Column 17 of the summer grid gets the first non-empty of row 0 HeaderSeries11, row 1
            // HeaderSeries14 and row 2 HeaderSeries13. If row 0's value is empty and row 1's is
            // set, row 1's is used and the loop stops. Rows past index 2 match no case and change
            // nothing.
            string gv_course_scheme4_HeaderSeries = "";
            for (int i = 0; i < reportCardFormattingOptionsHeaderSeriesDT.Rows.Count; ++i)
            {
                switch (i)
                {
                    case 0:
                        {
                            gv_course_scheme4_HeaderSeries = reportCardFormattingOptionsHeaderSeriesDT.Rows[i]["HeaderSeries11"].ToString();
                            break;
                        }
                    case 1:
                        {
                            gv_course_scheme4_HeaderSeries = reportCardFormattingOptionsHeaderSeriesDT.Rows[i]["HeaderSeries14"].ToString();
                            break;
                        }
                    case 2:
                        {
                            gv_course_scheme4_HeaderSeries = reportCardFormattingOptionsHeaderSeriesDT.Rows[i]["HeaderSeries13"].ToString();
                            break;
                        }
                }

                if (!string.IsNullOrEmpty(gv_course_scheme4_HeaderSeries))
                {
                    break;
                }
            }

            gv_course_scheme4.Columns[17].HeaderText = gv_course_scheme4_HeaderSeries;

            // gv_course_scheme4 is bound to StuRefNum5, the summer rows in table 5; StuRefNum4
            // goes to the attendance grid instead.
            gv_course_scheme4.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum5");
            
            gv_course_scheme4.DataBind();

            GridView gv_attendance = (GridView)e.Item.FindControl("gv_attendance");

            // Shows this student's attendance rows from table 4: unexcused absences, excused
            // absences, then tardies.
            gv_attendance.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");

            gv_attendance.DataBind();

            //Handle the reportcard attendance column naming based on the type of report card.            
            string termName = "";
            // Shows attendance columns for each period up to the current term, matching the
            // periods LoadReportCard filled. Columns 0 and 17 are visible in every listed layout.
            // The indexes follow attReportCardDT's order after StuRefNum (RowName, Sem1, Sem2,
            // Qtr1–4, Tri1–3, Hex1–6, Summer, Total) if the grid declares its columns the same
            // way. termName receives the short label used for the term GPA.
            switch (parentReportCardTerm)
            {
                //2 4 5 6 7
                //Terms 0
                case 4:
                case 5:
                case 6:
                case 7:
                    int tstep1 = parentReportCardTerm;

                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;
                    gv_attendance.Columns[3].Visible = false;
                    gv_attendance.Columns[4].Visible = false;
                    gv_attendance.Columns[5].Visible = false;
                    gv_attendance.Columns[6].Visible = false;

                    // Quarter cards open columns from 3 onward cumulatively, so a Q3 card shows
                    // columns 3, 4 and 5.
                    if (tstep1 == 4)
                    {
                        termName = "Q1";
                        gv_attendance.Columns[3].Visible = true;
                    }
                    if (tstep1 == 5)
                    {
                        termName = "Q2";
                        gv_attendance.Columns[3].Visible = true;
                        gv_attendance.Columns[4].Visible = true;
                    }
                    if (tstep1 == 6)
                    {
                        termName = "Q3";
                        gv_attendance.Columns[3].Visible = true;
                        gv_attendance.Columns[4].Visible = true;
                        gv_attendance.Columns[5].Visible = true;
                    }
                    if (tstep1 == 7)
                    {
                        termName = "Q4";
                        gv_attendance.Columns[3].Visible = true;
                        gv_attendance.Columns[4].Visible = true;
                        gv_attendance.Columns[5].Visible = true;
                        gv_attendance.Columns[6].Visible = true;
                    }
                    gv_attendance.Columns[7].Visible = false;
                    gv_attendance.Columns[8].Visible = false;
                    gv_attendance.Columns[9].Visible = false;
                    gv_attendance.Columns[10].Visible = false;
                    gv_attendance.Columns[11].Visible = false;
                    gv_attendance.Columns[12].Visible = false;
                    gv_attendance.Columns[13].Visible = false;
                    gv_attendance.Columns[14].Visible = false;
                    gv_attendance.Columns[15].Visible = false;
                    gv_attendance.Columns[16].Visible = false;
                    gv_attendance.Columns[17].Visible = true;

                    break;

                case 2:
                case 3:
                    int tstep2 = parentReportCardTerm;

                    gv_attendance.Columns[0].Visible = true;
                    gv_attendance.Columns[1].Visible = false;
                    gv_attendance.Columns[2].Visible = false;

                    // Semester cards use columns 1 and 2.
                    if (tstep2 == 2)
                    {
                        termName = "S1";
                        gv_attendance.Columns[1].Visible = true;
                    }
                    if (tstep2 == 3)
                    {
                        termName = "S2";
                        gv_attendance.Columns[1].Visible = true;
                        gv_attendance.Columns[2].Visible = true;
                    }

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
                    gv_attendance.Columns[16].Visible = false;
                    gv_attendance.Columns[17].Visible = true;

                    break;

                case 8:
                case 9:
                case 10:
                    int tstep3 = parentReportCardTerm;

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

                    // Trimester cards use columns 7 to 9.
                    if (tstep3 == 8)
                    {
                        termName = "T1";
                        gv_attendance.Columns[7].Visible = true;
                    }
                    if (tstep3 == 9)
                    {
                        termName = "T2";
                        gv_attendance.Columns[7].Visible = true;
                        gv_attendance.Columns[8].Visible = true;
                    }
                    if (tstep3 == 10)
                    {
                        termName = "T3";
                        gv_attendance.Columns[7].Visible = true;
                        gv_attendance.Columns[8].Visible = true;
                        gv_attendance.Columns[9].Visible = true;
                    }

                    gv_attendance.Columns[10].Visible = false;
                    gv_attendance.Columns[11].Visible = false;
                    gv_attendance.Columns[12].Visible = false;
                    gv_attendance.Columns[13].Visible = false;
                    gv_attendance.Columns[14].Visible = false;
                    gv_attendance.Columns[15].Visible = false;
                    gv_attendance.Columns[16].Visible = false;
                    gv_attendance.Columns[17].Visible = true;

                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    int tstep4 = parentReportCardTerm;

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

                    // Hexmester cards use columns 10 to 15.
                    if (tstep4 == 11)
                    {
                        termName = "H1";
                        gv_attendance.Columns[10].Visible = true;
                    }
                    if (tstep4 == 12)
                    {
                        termName = "H2";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                    }
                    if (tstep4 == 13)
                    {
                        termName = "H3";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                    }
                    if (tstep4 == 14)
                    {
                        termName = "H4";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                    }
                    if (tstep4 == 15)
                    {
                        termName = "H5";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                        gv_attendance.Columns[14].Visible = true;
                    }
                    if (tstep4 == 16)
                    {
                        termName = "H6";
                        gv_attendance.Columns[10].Visible = true;
                        gv_attendance.Columns[11].Visible = true;
                        gv_attendance.Columns[12].Visible = true;
                        gv_attendance.Columns[13].Visible = true;
                        gv_attendance.Columns[14].Visible = true;
                        gv_attendance.Columns[15].Visible = true;
                    }

                    gv_attendance.Columns[16].Visible = false;
                    gv_attendance.Columns[17].Visible = true;

                    break;

                case 35:
                    //summer term
                    termName = "Smr";

                    // The summer card shows only column 16 besides columns 0 and 17.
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
                    gv_attendance.Columns[16].Visible = true;
                    gv_attendance.Columns[17].Visible = true;

                    break;
            }

            Label lbl_quarter_semester_name = (Label)e.Item.FindControl("lbl_term_gpa_label");
            Label lbl_quarter_semester_gpa_value = (Label)e.Item.FindControl("lbl_term_gpa");

            if (isGPATermCheck)
            {
                lbl_quarter_semester_name.Visible = true;
                lbl_quarter_semester_gpa_value.Visible = true;

                // The GPA label keeps the first and last characters of termName, so "Q3" stays
                // "Q3" and "Smr" becomes "Sr". termName is non-empty only for the layouts the
                // switch lists.
                int termNameLength = termName.Length;
                termName = termName.Substring(0, 1) + termName.Substring(termNameLength - 1, 1);

                lbl_quarter_semester_name.Text = termName + " " + "GPA";
            }
            else
            {
                lbl_quarter_semester_name.Visible = false;
                lbl_quarter_semester_gpa_value.Visible = false;
            }

            Label lbl_cum_gpa_label = (Label)e.Item.FindControl("lbl_cum_gpa_label");
            Label lbl_cum_gpa_value = (Label)e.Item.FindControl("lbl_cum_gpa");
            // The cumulative, year and rank labels are shown or hidden purely by the admin
            // switches read at the top.
            if (isGPACumulativeCheck)
            {
                lbl_cum_gpa_label.Visible = true;
                lbl_cum_gpa_value.Visible = true;
            }
            else
            {
                lbl_cum_gpa_label.Visible = false;
                lbl_cum_gpa_value.Visible = false;
            }

            Label lbl_year_gpa_label = (Label)e.Item.FindControl("lbl_year_gpa_label");
            Label lbl_year_gpa_value = (Label)e.Item.FindControl("lbl_year_gpa");
            if (isGPAYearCheck)
            {
                lbl_year_gpa_label.Visible = true;
                lbl_year_gpa_value.Visible = true;
            }
            else
            {
                lbl_year_gpa_label.Visible = false;
                lbl_year_gpa_value.Visible = false;
            }

            Label lbl_rank_label = (Label)e.Item.FindControl("lbl_rank_label");
            Label lbl_rank_value = (Label)e.Item.FindControl("lbl_rank");
            if (isReportCardRankCheck)
            {
                lbl_rank_label.Visible = true;
                lbl_rank_value.Visible = true;
            }
            else
            {
                lbl_rank_label.Visible = false;
                lbl_rank_value.Visible = false;
            }
            
            // The honor roll name is read back from the lbl_honor_roll_name label as the template
            // bound it; a blank name means no congratulation.
            string honorRollName = ((Label)e.Item.FindControl("lbl_honor_roll_name")).Text;
            
            // The message needs three things: the building shows honor rolls, a name remains after
            // trimming, and Lic_Specs allows the message for this grade level.
            if (isReportCardHonorRollCheck && honorRollName.Trim().Length > 0 && Lic_Specs.IsPrintHonorRollMessageForThisGradeLevelClient(stuGrade))
            {
                ((Label)e.Item.FindControl("lbl_honor_roll_message")).Text = "Congratulations! You have been named to the " + honorRollName + ".";
            }

            Label lbl_grade_message = ((Label)e.Item.FindControl("lbl_grade_message"));

            // The all-students message goes to its own label, so it can appear alongside a
            // grade-level message.
            if (printAll)
            {
                ((Label)e.Item.FindControl("lbl_grade_all_message")).Text = msgAll;
            }

            // Each test pairs one grade number with its print switch. Only one grade can match, so
            // at most one message lands in lbl_grade_message; grade 0 with printKinder true shows
            // msgKinder, and grades outside 0–12 get none.
            if (stuGrade == 0 & printKinder)
            {
                lbl_grade_message.Text = msgKinder;
            }
            if (stuGrade == 1 & printG1)
            {
                lbl_grade_message.Text = msgG1;
            }
            if (stuGrade == 2 & printG2)
            {
                lbl_grade_message.Text = msgG2;
            }
            if (stuGrade == 3 & printG3)
            {
                lbl_grade_message.Text = msgG3;
            }
            if (stuGrade == 4 & printG4)
            {
                lbl_grade_message.Text = msgG4;
            }
            if (stuGrade == 5 & printG5)
            {
                lbl_grade_message.Text = msgG5;
            }
            if (stuGrade == 6 & printG6)
            {
                lbl_grade_message.Text = msgG6;
            }
            if (stuGrade == 7 & printG7)
            {
                lbl_grade_message.Text = msgG7;
            }
            if (stuGrade == 8 & printG8)
            {
                lbl_grade_message.Text = msgG8;
            }
            if (stuGrade == 9 & printG9)
            {
                lbl_grade_message.Text = msgG9;
            }
            if (stuGrade == 10 & printG10)
            {
                lbl_grade_message.Text = msgG10;
            }
            if (stuGrade == 11 & printG11)
            {
                lbl_grade_message.Text = msgG11;
            }
            if (stuGrade == 12 & printG12)
            {
                lbl_grade_message.Text = msgG12;
            }
        }
    }

    #endregion

    #endregion Protected Events
}
