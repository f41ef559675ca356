/*
 * Shows midterm report cards for the students linked to the parent account returned by
 * LantaVo.Parent, and lets the parent switch between them. On the first request the student
 * dropdown is filled and the selected student's building flags are checked. LoadReportCard then
 * runs several queries and builds one DataSet: a sorted student header table plus four course
 * tables, each linked to it by a StuRefNum relation. The repeater binds to the header table, and
 * rpt_student_ItemDataBound fills each item's school labels, grid headers and grade messages, then
 * binds the four course grids from child views of those relations. The language code, family
 * reference and student list are kept in ViewState, so the dropdown postback can reload without
 * repeating the first-load setup.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using ZENRETIXSysInfo;
using DorneNia;
using LantaVo;


public partial class Online_Parent_Midterm_Report_Cards : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the value read on the first request is still there when
    /// ddl_student_names posts back. Before it is set the getter returns an empty string rather
    /// than null, and the "en" comparisons treat that as a non-English code.
    /// </summary>
    public string parent_language
    {
        get { return (string)ViewState["parent_language"] ?? string.Empty; }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Family reference that narrows the contact join in LoadReportCard. It is stored under the
    /// ViewState key "FamRefNum", so it must be set before the first LoadReportCard call; on
    /// postbacks it comes back from ViewState instead of being fetched again.
    /// </summary>
    public string pFamRefNum
    {
        get { return (string)ViewState["FamRefNum"] ?? string.Empty; }
        set { ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// Student list bound to the dropdown. Because it is a DataTable held in ViewState, it is
    /// serialized into the page on every round trip, and it stays null until LoadStudents has run.
    /// </summary>
    public DataTable studentsOfParent
    {
        get { return (DataTable)ViewState["studentsOfParent"] ?? null; }
        set { ViewState["studentsOfParent"] = value; }
    }


    /// <summary>
    /// The master page can only be chosen during PreInit, because setting MasterPageFile later
    /// throws. The mobile or desktop layout is therefore picked here, before the control tree is
    /// built.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. After that the dropdown state, the ViewState
        // properties and the update panel carry the page, and selection changes go through
        // ddl_student_names_SelectedIndexChanged.
        if (!Page.IsPostBack)
        {
            // Must come before GetStuRefNum, which reads the dropdown's selected value. With no
            // students the value is empty, the reference has length 0, and no report card is
            // loaded.
            LoadStudents();

            // Fetched after LoadStudents but before LoadReportCard, whose header query keeps only
            // contacts with this family reference.
            pFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();

            string stu_ref_num = GetStuRefNum();

            // Defaults to showing the report area. CheckAccess may flip these two, but when no
            // student is selected it is never called and this default stands.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // The length test short-circuits before CheckAccess, so GetStuBuildingNum, which
            // indexes the second part of the split value, is never reached for an empty selection.
            // CheckAccess returns only the report card flag, so data is bound whenever that flag
            // is set; the placeholders it toggles decide what is actually shown.
            if (stu_ref_num.Length > 0 && CheckAccess())
            {
                // Only the first table, the sorted student headers, is bound here. The course
                // tables reach the grids through the relations when each repeater item is bound.
                DataSet ds = LoadReportCard(GetStuRefNum(), GetStuBuildingNum());

                rpt_student.DataSource = ds.Tables[0].DefaultView;
                rpt_student.DataBind();
            }

            // Set after CheckAccess and before translation, so TranslateLanguage can overwrite the
            // English text that CheckAccess put in lbl_no_access. The value then persists in
            // ViewState for the postback handler.
            parent_language = Language.GetDefaultLanguage();

            if (parent_language != "en")
            {
                TranslateLanguage();
            }

            update_panel_main.Update();
        }
    }


    /// <summary>
    /// Reads the report card and schedule flags from the first admin-info row of the selected
    /// student's building, and an empty admin table throws on Rows[0]. Both flags must be true for
    /// the report area and print button to be enabled. The return value reflects only the report
    /// card flag: a building with report cards on and schedules off returns true while the
    /// no-access panel shows the schedule message.
    /// </summary>
    protected bool CheckAccess()
    {
        DataTable dtAdminInfo = LantaVo.Parent.LoadAdminInfo(GetStuBuildingNum());

        bool isReportCard = Convert.ToBoolean(dtAdminInfo.Rows[0]["IsReportCardCheck"]);
        bool isSchedule = Convert.ToBoolean(dtAdminInfo.Rows[0]["IsScheduleCheck"]);

        if (isReportCard && isSchedule)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_print.Enabled = true;
        }
        else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;

            // The schedule message takes priority. With both flags false the parent sees the
            // schedule text, and the generic text appears only when schedules are on and report
            // cards are off.
            if (!isSchedule)
            {
                lbl_no_access.Text = "Schedule information is currently disabled at this student's building.";
            }
            else
            {
                lbl_no_access.Text = "This feature has been disabled at this student's building.";
            }

            btn_print.Enabled = false;
        }

        return isReportCard;
    }


    /// <summary>
    /// Fetches the parent's students, keeps them in ViewState and binds them to the dropdown. Each
    /// item's value comes from StuRefBuilding, which GetStuRefNum and GetStuBuildingNum later split
    /// on '-'.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);

        ddl_student_names.DataTextField = "FullName";   // display this
        ddl_student_names.DataValueField = "StuRefBuilding";    // select this
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
    }


    /// <summary>
    /// Repeats the Page_Load steps for the newly selected student, using the language code saved in
    /// ViewState; the student list and family reference are not reloaded. When the report card flag
    /// is off, nothing is rebound, and CheckAccess has already hidden the report area.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (GetStuRefNum().Length > 0 && CheckAccess())
        {
            DataSet ds = LoadReportCard(GetStuRefNum(), GetStuBuildingNum());

            rpt_student.DataSource = ds.Tables[0].DefaultView;
            rpt_student.DataBind();
        }

        if (parent_language != "en")
        {
            TranslateLanguage();
        }

        update_panel_main.Update();
    }


    /// <summary>
    /// Builds the DataSet for one student in one building. The building's report card term becomes
    /// a TermCode filter, and a header query and a grades query run for the student. Rows for some
    /// grading schemes are then deleted, grade codes and comment numbers are replaced by their
    /// names and texts, and columns not printed for that term are blanked. Finally the grades are
    /// split into four tables related to the header table by StuRefNum. stuBuilding must fit a
    /// 16-bit integer; for example "007" becomes 7.
    /// </summary>
    protected DataSet LoadReportCard(string stu_ref, string stuBuilding)
    {
        short building = Convert.ToInt16(stuBuilding);

        // Per-year table names come from SqlTableDefinitions. The course, section, grade value,
        // admin info and comment tables are also per building, so they take the numeric building
        // as well, while the grading scheme and contact tables have fixed names.
        string studentsTbl = SqlTableDefinitions.GetAYearTablename("Students");
        string shedGradesTbl = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string shedGradesOtherTbl = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string gradingSchemesTbl = "static_gradingschemes";
        string contactsTbl = "Contacts";
        string contactRefTbl = "StuContactRef";
        string coursesTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building);
        string courseSectsTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", building);
        string gradeValuesTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", building);
        string adminInfoTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building);
        string teachersTbl = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string commentsTbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", building);


        stuBuilding = stuBuilding.PadLeft(3, '0');

        // Only the first admin-info row is read, and an empty table throws here. Its
        // ParentReportCardTerm decides the TermCode filter, which rows are deleted, which grade
        // names are written and which are blanked later.
        int theGPAterm = Convert.ToInt16(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + adminInfoTbl + " ;").Rows[0]["ParentReportCardTerm"]);


        // Grade code lookup: the stored grade columns are matched against LineNumber, and Name is
        // the text that gets printed.
        DataTable dt_grade_values = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradeValuesTbl + ";"
        );


        // The student reference is escaped and quoted before it is concatenated. The same filter
        // is appended to both the header query and the grades query, so both return rows for this
        // one student only.
        string stuRefFilter = "AND s.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref) + "' ";
        string studentNameField = "StudentName";

        string termFilter = "";

        // Maps the configured term to the section TermCodes whose courses appear; for example, a
        // term of 4 keeps only sections with TermCode 2, 4 or 11. Any term not listed falls to
        // default and leaves the filter empty, so every section with a non-zero TermCode is
        // returned.
        switch (theGPAterm)
        {
            // Terms 1 and 17 share a filter listing every code from 1 to 17. Together with the
            // query's own TermCode <> 0 test, this excludes only codes outside that range, such as
            // 35.
            case 1:
            case 17:
                termFilter = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";
                break;
            case 2:
                termFilter = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case 3:
                termFilter = "AND cs.TermCode IN (1,3,6,7,9,10,14,15,16,17) ";
                break;
            case 4:
                termFilter = "AND cs.TermCode IN (2,4,11) ";
                break;
            case 5:
                termFilter = "AND cs.TermCode IN (2,5,8,12,13) ";
                break;
            case 6:
                termFilter = "AND cs.TermCode IN (3,6,9,14) ";
                break;
            case 7:
                termFilter = "AND cs.TermCode IN (1,3,7,10,15,16,17) ";
                break;
            case 8:
                termFilter = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case 9:
                termFilter = "AND cs.TermCode IN (2,5,9,13,14) ";
                break;
            case 10:
                termFilter = "AND cs.TermCode IN (1,3,6,7,10,15,16,17) ";
                break;
            case 11:
                termFilter = "AND cs.TermCode IN (2,4,8,11) ";
                break;
            case 12:
                termFilter = "AND cs.TermCode IN (2,4,5,8,12) ";
                break;
            case 13:
                termFilter = "AND cs.TermCode IN (2,5,9,13) ";
                break;
            case 14:
                termFilter = "AND cs.TermCode IN (3,9,14) ";
                break;
            case 15:
                termFilter = "AND cs.TermCode IN (3,6,15) ";
                break;
            case 16:
                termFilter = "AND cs.TermCode IN (1,3,7,9,16,17) ";
                break;
            case 35:
                termFilter = "AND cs.TermCode IN (35) ";
                break;
            default:
                break;
        }



        // build in-memory datatable to plug in values pulled from database queries in next step
        DataTable dt_student_rptCard = new DataTable();

        // Columns are added one at a time with explicit types. StuRefNum is Int64 because the
        // relations at the end join it to the grade tables' StuRefNum, and a DataRelation needs
        // both columns to have the same type.
        DataColumn data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.Int64");
        data_column.ColumnName = "StuRefNum";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.Int32");
        data_column.ColumnName = "FamilyNumber";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "StudentName";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.Int64");
        data_column.ColumnName = "StudentID";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "DbBuildingNumber";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.Int32");
        data_column.ColumnName = "StudentGrade";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "TermGPA";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "CumGPA";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "YearGPA";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "GradCredits";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "ClassRank";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "AdvisorName";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "HonorRollName";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "ContactName";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "ContactAddress1";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "ContactAddress2";
        dt_student_rptCard.Columns.Add(data_column);

        data_column = new DataColumn();
        data_column.DataType = System.Type.GetType("System.String");
        data_column.ColumnName = "ContactCSZ";
        dt_student_rptCard.Columns.Add(data_column);

        DataRow drm;

        // Maps comment numbers to comment text for the building; it is scanned once for each grade
        // row below.
        DataTable tbCommentLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CommentNumber, Comment FROM " + commentsTbl + ";"
        );

        // Returns one row per matching contact: a student with several contact links that pass the
        // mailing, record type and used flags for this family yields several header rows, and so
        // several report cards. Because of the inner joins, a student with no ScheduleGradesOther
        // row or no qualifying contact produces no row at all. The CASE expressions turn null
        // Transported and ResidentStatus into 0, and IFNULL keeps a null middle name or contact
        // name from making the whole CONCAT null.
        DataTable tbStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT "
            + "scr.StuRefNum , scr.FamilyNumber , s.StudentID , "
            + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , "
            + "s.Grade , s.IsInHonorRoll , "
            + "t.Teacher , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , "
            + "(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , "
            + "sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , "
            + "sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades , "
            + "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , "
            + "c.Address AS ContactAddress1 , c.Address2 AS ContactAddress2 , "
            + "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactCSZ "
            + "FROM " + studentsTbl + " s "
            + "JOIN " + shedGradesOtherTbl + " sgo ON s.StuRefNum = sgo.StuRefNum "
            + "LEFT JOIN " + teachersTbl + " t ON t.TeacherNumber = s.Homeroom "
            + "JOIN " + contactRefTbl + " scr ON s.StuRefNum = scr.StuRefNum "
            + "JOIN " + contactsTbl + " c ON scr.FamRefNum = c.FamRefNum "
            + "WHERE s.DbBuildingNumber = " + building.ToString() + " "
            + "AND scr.IsIncludeInMailings = 1 "
            + "AND scr.RecordType = 1 "
            + "AND scr.IsUsed = 1 "
            + stuRefFilter
            + " AND scr.FamRefNum='" + MySqlHelper.EscapeString(pFamRefNum) + "';"
        );


        // Returns one row per scheduled section. Each SPACE(2) column is a placeholder that later
        // receives the printed name of the grade code beside it, and SPACE(40) does the same for
        // the comment. StuRefNum is cast to a signed integer to match the Int64 header column.
        // Sections with period 255, a null period, or TermCode 0 or null are excluded. Rows are
        // ordered by TermCode's position in the FIND_IN_SET list, then by period and course name;
        // a code missing from the list, such as 35, gets position 0 and sorts first.
        DataTable dtSchedGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , "
            + "c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , "
            + "cs.SectionID , cs.Period , cs.TermCode , t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , "
            + "gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , "
            + "sg.Qtr1GradeMid , SPACE(2) AS Qtr1GradeMidName , sg.Qtr2GradeMid , SPACE(2) AS Qtr2GradeMidName , "
            + "sg.Qtr3GradeMid , SPACE(2) AS Qtr3GradeMidName , sg.Qtr4GradeMid , SPACE(2) AS Qtr4GradeMidName , "
            + "sg.Sem1GradeMid , SPACE(2) AS Sem1GradeMidName , sg.Sem2GradeMid , SPACE(2) AS Sem2GradeMidName , "
            + "sg.Tri1GradeMid , SPACE(2) AS Tri1GradeMidName , sg.Tri2GradeMid , SPACE(2) AS Tri2GradeMidName , "
            + "sg.Tri3GradeMid , SPACE(2) AS Tri3GradeMidName , sg.Hex1GradeMid , SPACE(2) AS Hex1GradeMidName , "
            + "sg.Hex2GradeMid , SPACE(2) AS Hex2GradeMidName , sg.Hex3GradeMid , SPACE(2) AS Hex3GradeMidName , "
            + "sg.Hex4GradeMid , SPACE(2) AS Hex4GradeMidName , sg.Hex5GradeMid , SPACE(2) AS Hex5GradeMidName , "
            + "sg.Hex6GradeMid , SPACE(2) AS Hex6GradeMidName , sg.SummerGradeMid , SPACE(2) AS SummerGradeMidName , "
            + "sg.YearGradeMid , SPACE(2) AS YearGradeMidName , sg.MidTermComment , SPACE(40) AS TheComment , "
            + "IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , "
            + "IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride "
            + "FROM " + studentsTbl + " s "
            + "JOIN " + shedGradesTbl + " sg ON s.StuRefNum = sg.StuRefNum "
            + "JOIN " + courseSectsTbl + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + "JOIN " + coursesTbl + " c ON c.CourseNum = cs.CourseNum "
            + "LEFT JOIN " + teachersTbl + " t ON t.TeacherNumber = cs.Teacher "
            + "JOIN " + gradingSchemesTbl + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
            + "WHERE s.DbBuildingNumber = " + building.ToString() + " "
            + "AND cs.Period <> 255 AND cs.Period IS NOT NULL "
            + "AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL "
            + stuRefFilter + termFilter
            + " ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0'), "
            + "cs.Period, c.CourseName;"
        );

        // Removes sections of certain grading schemes for certain terms. Terms 4 and 6 drop
        // schemes 9, 10, 11 and 16, and terms 11, 13 and 15 drop schemes 20, 26, 27 and 28. All
        // other terms keep every row.
        for (int i = 0; i < dtSchedGrades.Rows.Count; i++)
        {
            int gradingscheme = Convert.ToInt32(dtSchedGrades.Rows[i]["GradingSchemeID"]);

            if (theGPAterm == 4 || theGPAterm == 6)
            {
                if (gradingscheme == 9 || gradingscheme == 10 || gradingscheme == 11 || gradingscheme == 16)
                {
                    dtSchedGrades.Rows[i].Delete();
                }
            }

            if (theGPAterm == 11 || theGPAterm == 13 || theGPAterm == 15)
            {
                if (gradingscheme == 20 || gradingscheme == 26 || gradingscheme == 27 || gradingscheme == 28)
                {
                    dtSchedGrades.Rows[i].Delete();
                }
            }
        }
        // Must run before the next loop. Reading a field of a row still in the Deleted state
        // throws DeletedRowInaccessibleException, and AcceptChanges removes such rows from the
        // table.
        dtSchedGrades.AcceptChanges();


        // cycle thru shedResults to translate GradeValue and grade Comment
        for (int i = 0; i < dtSchedGrades.Rows.Count; i++)
        {
            // MidTermComment and every grade column below go through Convert.ToInt32, so a null in
            // any of them throws InvalidCastException.
            int commentIndex = Convert.ToInt32(dtSchedGrades.Rows[i]["MidTermComment"]);

            // For each grade value row, every grade column whose stored code equals LineNumber
            // gets that row's Name, but only if Grades.DisplayOnReportCard accepts the term
            // together with that column's number. Example: Qtr1GradeMid 3 and a grade value row
            // with LineNumber 3 and Name "B+" give Qtr1GradeMidName "B+" when
            // DisplayOnReportCard(theGPAterm, 4) is true; otherwise the two-space placeholder
            // stays. If two rows share a LineNumber, the later one wins.
            for (int j = 0; j < dt_grade_values.Rows.Count; j++)
            {
                int grade_value = Convert.ToInt32(dt_grade_values.Rows[j]["LineNumber"]);
                string grade_name = dt_grade_values.Rows[j]["Name"].ToString();


                // The second argument identifies the column: 1 for the year column, 2 and 3 for
                // Sem1 and Sem2, 4 to 7 for the quarter columns, 8 to 10 for the Tri columns, 11
                // to 16 for the Hex columns and 35 for summer.
                if (Convert.ToInt32(dtSchedGrades.Rows[i]["YearGradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 1))
                {
                    dtSchedGrades.Rows[i]["YearGradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Qtr1GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 4))
                {
                    dtSchedGrades.Rows[i]["Qtr1GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Qtr2GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 5))
                {
                    dtSchedGrades.Rows[i]["Qtr2GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Qtr3GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 6))
                {
                    dtSchedGrades.Rows[i]["Qtr3GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Qtr4GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 7))
                {
                    dtSchedGrades.Rows[i]["Qtr4GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Sem1GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 2))
                {
                    dtSchedGrades.Rows[i]["Sem1GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Sem2GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 3))
                {
                    dtSchedGrades.Rows[i]["Sem2GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Tri1GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 8))
                {
                    dtSchedGrades.Rows[i]["Tri1GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Tri2GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 9))
                {
                    dtSchedGrades.Rows[i]["Tri2GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Tri3GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 10))
                {
                    dtSchedGrades.Rows[i]["Tri3GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex1GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 11))
                {
                    dtSchedGrades.Rows[i]["Hex1GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex2GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 12))
                {
                    dtSchedGrades.Rows[i]["Hex2GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex3GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 13))
                {
                    dtSchedGrades.Rows[i]["Hex3GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex4GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 14))
                {
                    dtSchedGrades.Rows[i]["Hex4GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex5GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 15))
                {
                    dtSchedGrades.Rows[i]["Hex5GradeMidName"] = grade_name;
                }

                if (Convert.ToInt32(dtSchedGrades.Rows[i]["Hex6GradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 16))
                {
                    dtSchedGrades.Rows[i]["Hex6GradeMidName"] = grade_name;
                }


                // Summer is paired with 35, the same value that the term switch and the fourth
                // table's filter use.
                if (Convert.ToInt32(dtSchedGrades.Rows[i]["SummerGradeMid"]) == grade_value && Grades.DisplayOnReportCard(theGPAterm, 35))
                {
                    dtSchedGrades.Rows[i]["SummerGradeMidName"] = grade_name;
                }


            } // finished checking grade value and name combos

            // Linear search for the comment text. If several rows share a number the last one
            // wins, and with no match the 40-space placeholder remains.
            for (int j = 0; j < tbCommentLookup.Rows.Count; j++)
            {
                int commentKey = Convert.ToInt32(tbCommentLookup.Rows[j]["CommentNumber"]);
                string comment = tbCommentLookup.Rows[j]["Comment"].ToString();

                if (commentIndex == commentKey)
                {
                    dtSchedGrades.Rows[i]["TheComment"] = comment;
                }
            }
        } // finished capturing value and comment


        // cycle thru student table results to write down values

        for (int i = 0; i < tbStudent.Rows.Count; i++)
        {
            // Copies each header row into the report card table. Teacher comes from a LEFT JOIN,
            // so a student with no homeroom match gets an empty advisor name. StuRefNum, StudentID
            // and Grade go through Convert, so a null in any of them throws.
            long stuRefNum = Convert.ToInt64(tbStudent.Rows[i]["StuRefNum"]);
            long studentID = Convert.ToInt64(tbStudent.Rows[i]["StudentID"]);
            string studentName = tbStudent.Rows[i]["StudentName"].ToString();
            string Advisor = tbStudent.Rows[i]["Teacher"].ToString();
            int studentGrade = Convert.ToInt32(tbStudent.Rows[i]["Grade"]);
            string contactName = tbStudent.Rows[i]["ContactName"].ToString();
            string contactAddress1 = tbStudent.Rows[i]["ContactAddress1"].ToString();
            string contactAddress2 = tbStudent.Rows[i]["ContactAddress2"].ToString();
            string contactCSZ = tbStudent.Rows[i]["ContactCSZ"].ToString();




            drm = dt_student_rptCard.NewRow();

            drm["StuRefNum"] = stuRefNum;
            drm["AdvisorName"] = Advisor;
            drm["DbBuildingNumber"] = building.ToString();
            drm["StudentGrade"] = studentGrade;
            drm["StudentName"] = studentName;
            drm["StudentID"] = studentID;
            drm["ClassRank"] = "";
            drm["ContactName"] = contactName;
            drm["ContactAddress1"] = contactAddress1;
            drm["ContactAddress2"] = contactAddress2;
            drm["ContactCSZ"] = contactCSZ;


            dt_student_rptCard.Rows.Add(drm);
        } // end cycle thru records of tbStudent


        // Blanking runs after the names are written, so it overrides any name DisplayOnReportCard
        // allowed. Cleared columns become an empty string rather than the two-space placeholder.
        foreach (DataRow drm1 in dtSchedGrades.Rows)
        {
            SuppressGradeVisibility(theGPAterm, drm1);
        }


        // Splits the grades by TermCode into four tables, one per grid, and every filter requires
        // IsReportCard = 1. Codes 1 to 7 go to the first table unless the scheme sets
        // IsSubTerm3Gr; codes 8 to 17 go to the second; codes 2 and 3 with IsSubTerm3Gr go to the
        // third; and 35 goes to the fourth. A row with code 1 or 4 to 7 and IsSubTerm3Gr set
        // appears in no table, and neither does any other code.
        DataTable dt1 = new DataView(dtSchedGrades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'"
        }.ToTable();

        DataTable dt2 = new DataView(dtSchedGrades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)"
        }.ToTable();

        DataTable dt3 = new DataView(dtSchedGrades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'"
        }.ToTable();

        DataTable dt4 = new DataView(dtSchedGrades)
        {
            RowFilter = "IsReportCard = 1 AND TermCode IN (35)"
        }.ToTable();


        DataSet final = new DataSet();
        // Header rows are sorted by StudentName so the repeater shows cards in name order. This
        // table must be table 0, because Page_Load binds Tables[0] and the relations take their
        // parent column from it.
        DataTable d = new DataView(dt_student_rptCard) { Sort = studentNameField }.ToTable();
        final.Tables.Add(d);
        final.Tables.Add(dt1);
        final.Tables.Add(dt2);
        final.Tables.Add(dt3);
        final.Tables.Add(dt4);

        // These relation names are the strings CreateChildView uses in rpt_student_ItemDataBound,
        // so renaming one breaks that binding. Passing false skips constraint creation, so the
        // header column need not be unique (a student can have one row per contact) and grade rows
        // without a matching header are allowed.
        DataRelation dr1 = new DataRelation("StuRefNum1", final.Tables[0].Columns["StuRefNum"], final.Tables[1].Columns["StuRefNum"], false);
        DataRelation dr2 = new DataRelation("StuRefNum2", final.Tables[0].Columns["StuRefNum"], final.Tables[2].Columns["StuRefNum"], false);
        DataRelation dr3 = new DataRelation("StuRefNum3", final.Tables[0].Columns["StuRefNum"], final.Tables[3].Columns["StuRefNum"], false);
        DataRelation dr4 = new DataRelation("StuRefNum4", final.Tables[0].Columns["StuRefNum"], final.Tables[4].Columns["StuRefNum"], false);


        final.Relations.Add(dr1);
        final.Relations.Add(dr2);
        final.Relations.Add(dr3);
        final.Relations.Add(dr4);
        return final;
    }



    /**
     * 1. gets building number of the bound student row
     * 2. gets report card messages and column headers for building num
     * 3. databinds everything
     **/

    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeat = (Repeater)sender;

        // The building comes from the bound header row rather than the dropdown; LoadReportCard
        // stores it unpadded, for example "7".
        string stuBldgCode = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);

        string completeTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages", Convert.ToInt16(stuBldgCode));

        // Messages are read by position, not by GradeNum. Rows 0 to 11 serve grades 1 to 12, row
        // 12 serves grade 0 and row 13 serves all grades, so the table must hold at least 14 rows
        // and its row order decides which message belongs to which grade.
        DataTable dtCompleteMessage = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + completeTable + ";");


        bool grade_1_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[0]["IsPrintMessage"]);
        bool grade_2_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[1]["IsPrintMessage"]);
        bool grade_3_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[2]["IsPrintMessage"]);
        bool grade_4_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[3]["IsPrintMessage"]);
        bool grade_5_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[4]["IsPrintMessage"]);
        bool grade_6_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[5]["IsPrintMessage"]);
        bool grade_7_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[6]["IsPrintMessage"]);
        bool grade_8_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[7]["IsPrintMessage"]);
        bool grade_9_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[8]["IsPrintMessage"]);
        bool grade_10_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[9]["IsPrintMessage"]);
        bool grade_11_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[10]["IsPrintMessage"]);
        bool grade_12_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[11]["IsPrintMessage"]);
        bool grade_0_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[12]["IsPrintMessage"]);
        bool grade_all_checkbox = Convert.ToBoolean(dtCompleteMessage.Rows[13]["IsPrintMessage"]);


        string grade_1_text = dtCompleteMessage.Rows[0]["TheMessage"].ToString();
        string grade_2_text = dtCompleteMessage.Rows[1]["TheMessage"].ToString();
        string grade_3_text = dtCompleteMessage.Rows[2]["TheMessage"].ToString();
        string grade_4_text = dtCompleteMessage.Rows[3]["TheMessage"].ToString();
        string grade_5_text = dtCompleteMessage.Rows[4]["TheMessage"].ToString();
        string grade_6_text = dtCompleteMessage.Rows[5]["TheMessage"].ToString();
        string grade_7_text = dtCompleteMessage.Rows[6]["TheMessage"].ToString();
        string grade_8_text = dtCompleteMessage.Rows[7]["TheMessage"].ToString();
        string grade_9_text = dtCompleteMessage.Rows[8]["TheMessage"].ToString();
        string grade_10_text = dtCompleteMessage.Rows[9]["TheMessage"].ToString();
        string grade_11_text = dtCompleteMessage.Rows[10]["TheMessage"].ToString();
        string grade_12_text = dtCompleteMessage.Rows[11]["TheMessage"].ToString();
        string grade_0_text = dtCompleteMessage.Rows[12]["TheMessage"].ToString();
        string grade_all_text = dtCompleteMessage.Rows[13]["TheMessage"].ToString();


        // Only ordinary and alternating items get their labels and grids filled. The student's
        // grade is read back from lbl_student_grade's text, which the item template has already
        // bound by this event, so that text must parse as an integer.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // assign datalists (via gridviews)

            int student_grade = Convert.ToInt32(((Label)e.Item.FindControl("lbl_student_grade")).Text);

            // Pads the building to three digits, for example "7" to "007", for the Lic_Specs
            // school name lookup. The school year label that follows prints the session year and
            // the next year joined by a hyphen. The date label prints the full month name, the
            // two-digit day and the year in the current culture.
            string log_no = stuBldgCode.PadLeft(3, '0');

            ((Label)e.Item.FindControl("lbl_school_name")).Text = Lic_Specs.GetABuildingSpecsByBldgNum(log_no).lic_Name;

            ((Label)e.Item.FindControl("lbl_school_year")).Text = Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")).ToString() +
                "-" + (Convert.ToInt16(LantaVo.Parent.GetSessionObj("schoolSpecsYear")) + 1).ToString();

            ((Label)e.Item.FindControl("lbl_todays_date")).Text = DateTime.Today.ToString("MMMM") + " " +
                DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year.ToString();




            // Header text rows for the grids, ordered by LineNumber: row 0 labels the first grid,
            // row 1 the second and row 2 the third.
            string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(
              "SysInfo_ReportCardFormattingOptionsHeaderSeries", Convert.ToInt16(stuBldgCode)
            );

            DataTable columnHeaders = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT LineNumber , HeaderSeries01 , HeaderSeries02 , HeaderSeries03 , HeaderSeries04 , HeaderSeries05 , "
                + "HeaderSeries06 , HeaderSeries07 , HeaderSeries08 , HeaderSeries09 , HeaderSeries10 , HeaderSeries11 , "
                + "HeaderSeries12 , HeaderSeries13 , HeaderSeries14 "
                + "FROM " + tableName + " ORDER BY LineNumber;"
            );

            GridView gv_course1 = (GridView)e.Item.FindControl("gv_course_scheme1");
            GridView gv_course2 = (GridView)e.Item.FindControl("gv_course_scheme2");
            GridView gv_course3 = (GridView)e.Item.FindControl("gv_course_scheme3");
            GridView gv_course4 = (GridView)e.Item.FindControl("gv_course_scheme4");

            // Only an empty table is guarded. Once any row exists, rows 1 and 2 are indexed as
            // well, so fewer than three rows throws IndexOutOfRangeException. With no rows, every
            // header keeps its text from the markup.
            if (columnHeaders.Rows.Count > 0)
            {
                // Columns 0 and 1 keep their markup headers. The first grid's columns 2 to 8 take
                // series 01, 02, 04, 05, 06, 08 and 10 of row 0.
                gv_course1.Columns[02].HeaderText = columnHeaders.Rows[0]["HeaderSeries01"].ToString();
                gv_course1.Columns[03].HeaderText = columnHeaders.Rows[0]["HeaderSeries02"].ToString();
                gv_course1.Columns[04].HeaderText = columnHeaders.Rows[0]["HeaderSeries04"].ToString();
                gv_course1.Columns[05].HeaderText = columnHeaders.Rows[0]["HeaderSeries05"].ToString();
                gv_course1.Columns[06].HeaderText = columnHeaders.Rows[0]["HeaderSeries06"].ToString();
                gv_course1.Columns[07].HeaderText = columnHeaders.Rows[0]["HeaderSeries08"].ToString();
                gv_course1.Columns[08].HeaderText = columnHeaders.Rows[0]["HeaderSeries10"].ToString();

                // The second grid fills columns 2 to 11 from series 01, 02, 04, 05, 06, 08, 09,
                // 10, 12 and 13 of row 1.
                gv_course2.Columns[02].HeaderText = columnHeaders.Rows[1]["HeaderSeries01"].ToString();
                gv_course2.Columns[03].HeaderText = columnHeaders.Rows[1]["HeaderSeries02"].ToString();
                gv_course2.Columns[04].HeaderText = columnHeaders.Rows[1]["HeaderSeries04"].ToString();
                gv_course2.Columns[05].HeaderText = columnHeaders.Rows[1]["HeaderSeries05"].ToString();
                gv_course2.Columns[06].HeaderText = columnHeaders.Rows[1]["HeaderSeries06"].ToString();
                gv_course2.Columns[07].HeaderText = columnHeaders.Rows[1]["HeaderSeries08"].ToString();
                gv_course2.Columns[08].HeaderText = columnHeaders.Rows[1]["HeaderSeries09"].ToString();
                gv_course2.Columns[09].HeaderText = columnHeaders.Rows[1]["HeaderSeries10"].ToString();
                gv_course2.Columns[10].HeaderText = columnHeaders.Rows[1]["HeaderSeries12"].ToString();
                gv_course2.Columns[11].HeaderText = columnHeaders.Rows[1]["HeaderSeries13"].ToString();

                // The third grid fills columns 2 to 10 from series 01, 02, 03, 05, 06, 07, 08, 10
                // and 12 of row 2.
                gv_course3.Columns[02].HeaderText = columnHeaders.Rows[2]["HeaderSeries01"].ToString();
                gv_course3.Columns[03].HeaderText = columnHeaders.Rows[2]["HeaderSeries02"].ToString();
                gv_course3.Columns[04].HeaderText = columnHeaders.Rows[2]["HeaderSeries03"].ToString();
                gv_course3.Columns[05].HeaderText = columnHeaders.Rows[2]["HeaderSeries05"].ToString();
                gv_course3.Columns[06].HeaderText = columnHeaders.Rows[2]["HeaderSeries06"].ToString();
                gv_course3.Columns[07].HeaderText = columnHeaders.Rows[2]["HeaderSeries07"].ToString();
                gv_course3.Columns[08].HeaderText = columnHeaders.Rows[2]["HeaderSeries08"].ToString();
                gv_course3.Columns[09].HeaderText = columnHeaders.Rows[2]["HeaderSeries10"].ToString();
                gv_course3.Columns[10].HeaderText = columnHeaders.Rows[2]["HeaderSeries12"].ToString();

                // Column 17 of the fourth grid takes the first non-empty value among row 0 series
                // 11, row 1 series 14 and row 2 series 13, in that order. Example: if row 0 series
                // 11 is empty and row 1 series 14 is "Final", the loop breaks at i = 1 with
                // "Final". Rows past index 2 leave the value unchanged, so when all three are
                // empty the header becomes an empty string.
                string hdr_3_11 = "";

                for (int i = 0; i < columnHeaders.Rows.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            hdr_3_11 = columnHeaders.Rows[i]["HeaderSeries11"].ToString();
                            break;
                        case 1:
                            hdr_3_11 = columnHeaders.Rows[i]["HeaderSeries14"].ToString();
                            break;
                        case 2:
                            hdr_3_11 = columnHeaders.Rows[i]["HeaderSeries13"].ToString();
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrEmpty(hdr_3_11))
                    {
                        // found the non-empty one
                        break;
                    }
                }

                gv_course4.Columns[17].HeaderText = hdr_3_11;
            }


            // Each grid binds to this student's grade rows through the named relations;
            // CreateChildView returns only the child rows whose StuRefNum equals the bound header
            // row's.
            gv_course1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            gv_course1.DataBind();

            gv_course2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            gv_course2.DataBind();

            gv_course3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            gv_course3.DataBind();

            gv_course4.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");
            gv_course4.DataBind();


            // print grade message depending on checkbox
            Label lbl_message = (Label)e.Item.FindControl("lbl_grade_message");

            // The all-grades message is independent of the per-grade one, so both can print. A
            // per-grade text is set only when the student's grade is 0 to 12 and that grade's
            // print flag is on; otherwise lbl_grade_message keeps its markup text. A grade can
            // match at most one of the tests below.
            if (grade_all_checkbox)
            {
                ((Label)e.Item.FindControl("lbl_grade_all_message")).Text = grade_all_text;
            }
            if (student_grade == 0 && grade_0_checkbox)
            {
                lbl_message.Text = grade_0_text;
            }
            if (student_grade == 1 && grade_1_checkbox)
            {
                lbl_message.Text = grade_1_text;
            }
            if (student_grade == 2 && grade_2_checkbox)
            {
                lbl_message.Text = grade_2_text;
            }
            if (student_grade == 3 && grade_3_checkbox)
            {
                lbl_message.Text = grade_3_text;
            }
            if (student_grade == 4 && grade_4_checkbox)
            {
                lbl_message.Text = grade_4_text;
            }
            if (student_grade == 5 && grade_5_checkbox)
            {
                lbl_message.Text = grade_5_text;
            }
            if (student_grade == 6 && grade_6_checkbox)
            {
                lbl_message.Text = grade_6_text;
            }
            if (student_grade == 7 && grade_7_checkbox)
            {
                lbl_message.Text = grade_7_text;
            }
            if (student_grade == 8 && grade_8_checkbox)
            {
                lbl_message.Text = grade_8_text;
            }
            if (student_grade == 9 && grade_9_checkbox)
            {
                lbl_message.Text = grade_9_text;
            }
            if (student_grade == 10 && grade_10_checkbox)
            {
                lbl_message.Text = grade_10_text;
            }
            if (student_grade == 11 && grade_11_checkbox)
            {
                lbl_message.Text = grade_11_text;
            }
            if (student_grade == 12 && grade_12_checkbox)
            {
                lbl_message.Text = grade_12_text;
            }
        }
    }



    /// <summary>
    /// Returns the part of the dropdown value before the first '-', for example "1234" from
    /// "1234-7". An empty selection gives an empty string, which callers test before going further.
    /// </summary>
    protected string GetStuRefNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }

    /// <summary>
    /// Returns the second '-'-separated part padded to three digits, for example "007" from
    /// "1234-7". A value without '-' has no second part and throws IndexOutOfRangeException.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3, '0');
    }

    /// <summary>
    /// Display text of the selected item, which LoadStudents binds from the FullName column.
    /// </summary>
    protected string StudentName()
    {
        return ddl_student_names.SelectedItem.Text.ToString();
    }

    /// <summary>
    /// Only Spanish has translations; any other non-English code leaves the English texts. Callers
    /// run this after CheckAccess, so the Spanish text replaces whichever English no-access message
    /// was chosen, including the schedule one.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {
            btn_print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }


    // supress visibility of grades in columns that should not print on reportcard due to
    // reportcard frequency term

    protected void SuppressGradeVisibility(int theGPAterm, DataRow drm)
    {
        // Clears the printed name of every grade column not shown for the given term. Terms 1, 17
        // and any unlisted value clear nothing, so only they keep YearGradeMidName; every listed
        // case blanks it, and every case except 35 blanks summer.
        switch (theGPAterm)
        {
            // Keeps Qtr1, Qtr2, Sem1, Tri1 and Hex1 to Hex3.
            case 2:
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";

                break;

            // Keeps Qtr3, Qtr4, Sem2, Tri2, Tri3 and Hex4 to Hex6, which, apart from the year and
            // summer columns, is exactly what term 2 clears.
            case 3:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            case 4:
                // on grade columns cut all but "Quarter 1" and "Hex1"

                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr2, Sem1, Tri1, Hex2 and Hex3.
            case 5:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr3, Tri2 and Hex4.
            case 6:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr4, Sem2, Tri3, Hex5 and Hex6.
            case 7:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr1, Tri1, Hex1 and Hex2.
            case 8:
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr2, Sem1, Tri2, Hex3 and Hex4.
            case 9:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr3, Qtr4, Sem2, Tri3, Hex5 and Hex6.
            case 10:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps only Hex1.
            case 11:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr1, Tri1 and Hex2.
            case 12:
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr2, Sem1 and Hex3.
            case 13:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Tri2 and Hex4.
            case 14:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr3 and Hex5.
            case 15:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            // Keeps Qtr4, Sem2, Tri3 and Hex6.
            case 16:
                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                drm["SummerGradeMidName"] = "";
                break;

            case 35:
                // on grade columns cut all but "Summer"

                drm["Qtr1GradeMidName"] = "";
                drm["Qtr2GradeMidName"] = "";
                drm["Qtr3GradeMidName"] = "";
                drm["Qtr4GradeMidName"] = "";
                drm["Sem1GradeMidName"] = "";
                drm["Sem2GradeMidName"] = "";
                drm["Hex1GradeMidName"] = "";
                drm["Hex2GradeMidName"] = "";
                drm["Hex3GradeMidName"] = "";
                drm["Hex4GradeMidName"] = "";
                drm["Hex5GradeMidName"] = "";
                drm["Hex6GradeMidName"] = "";
                drm["Tri1GradeMidName"] = "";
                drm["Tri2GradeMidName"] = "";
                drm["Tri3GradeMidName"] = "";
                drm["YearGradeMidName"] = "";
                break;
            default:
                break;
        }
    }
}
