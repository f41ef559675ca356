/*
 * Shows an online midterm report card for the student held in the session, after choosing a mobile
 * or desktop master page. On the first load, Page_Load checks two session flags and then calls
 * LoadReportCard. That method reads the building's report card term and queries the student and
 * course-section grades. It drops courses excluded for that term, fills in grade names and comment
 * text, and blanks grades hidden for the term, returning one student table and four course tables
 * linked by StuRefNum relations. The Repeater binds to the student table, and
 * rpt_student_ItemDataBound fills each item's labels, column headers and four GridViews from those
 * relations.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using State;
using Exceptions;
using TelmeLio;
using ZENRETIXOptions;

/// <summary>
/// Page class whose data across requests lives in ViewState and Session rather than in instance
/// fields, since ASP.NET creates a new page instance for each request.
/// </summary>
public class Online_Student_Midterm_Report_Cards : System.Web.UI.Page
{
    /// <summary>
    /// ph_access wraps the report card content and ph_no_access the denial label; Page_Load makes
    /// exactly one of them visible on the first request.
    /// </summary>
    protected PlaceHolder ph_access;
    protected UpdatePanel update_panel_main;
    protected Button btn_print;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Repeater rpt_student;
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;

    #region The String Variables

    /// <summary>
    /// Student reference number kept in ViewState so it survives postbacks; it reads back as an
    /// empty string until Page_Load stores a value.
    /// </summary>
    public string str_StuRefNum
    {
        get
        {
            object obj = ViewState["str_StuRefNum"];
            if ((obj != null))
            {
                return ((string)(obj));
            }
            return string.Empty;
        }
        set
        {
            ViewState["str_StuRefNum"] = value;
        }
    }

    #endregion

    #region The DataTables

    /// <summary>
    /// Copy of the session's student table, stored in ViewState so it travels with the page; it
    /// reads back as null until Page_Load stores it.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            object obj = ViewState["OnlineStudentDT"];
            if ((obj != null))
            {
                return ((DataTable)(obj));
            }
            return null;
        }
        set
        {
            ViewState["OnlineStudentDT"] = value;
        }
    }

    #endregion

    /// <summary>
    /// The master page can only be changed in PreInit or earlier, so the device check must happen
    /// here, before the page builds its control tree.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile() == true)
        {
            //If the device is a mobile device.
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
        }
    }
    /// <summary>
    /// All report card work happens on the first request only; a postback leaves the bound Repeater
    /// as it was restored and runs nothing here.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Convert.ToBoolean returns false for a missing session key, so an absent flag denies
            // access exactly as a stored false would.
            bool IsStudentReportCardCheck = Convert.ToBoolean(Session["IsStudentReportCardCheck"]);
            bool IsScheduleCheck = Convert.ToBoolean(Session["IsScheduleCheck"]);
            // Both flags must be true to show the report card; if either is false the denial
            // branch below picks the message.
            if ((IsStudentReportCardCheck & IsScheduleCheck) == true)
            {
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                // A null result means the session no longer holds the student table, which sends
                // the user to the timeout page below.
                p_studentDt = (DataTable)(ObveRel.Student.GetSessionObj("OnlineStudentDT"));
                if (p_studentDt != null)
                {
                    // Only the first row is used; its StuRefNum and DbBuildingNumber choose the
                    // student and the building-specific tables that LoadReportCard queries.
                    str_StuRefNum =  p_studentDt.Rows[0]["StuRefNum"].ToString();
                    Int16 Intstubldgnum = Convert.ToInt16(p_studentDt.Rows[0]["DbBuildingNumber"]);

                    DataSet dst = new DataSet();
                    // LoadReportCard takes the building as text, so the Int16 is turned back into
                    // a string, e.g. 7 becomes "7".
                    DataSet dsTempg = LoadReportCard(str_StuRefNum, Convert.ToString(Intstubldgnum));
                    // Merge brings the returned tables and their StuRefNum1 to StuRefNum4
                    // relations into dst; the item handler needs those relations by name for
                    // CreateChildView.
                    dst.Merge(dsTempg);

                    // Table 0 is the student table sorted by StudentName, so each student row
                    // becomes one Repeater item with its own four grids.
                    rpt_student.DataSource = dst.Tables[0].DefaultView;
                    rpt_student.DataBind();
                }
                else
                {
                    System.Web.HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
            }
            else
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                // When both flags are false the schedule message wins, because the schedule flag
                // is tested first.
                if (IsScheduleCheck == false)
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

    #region Directives For Online Student Report Card

    /// <summary>
    /// Builds the report card DataSet for one student in one building: table 0 holds the student
    /// row, and tables 1 to 4 hold course rows split by term code and tied to table 0 by relations
    /// named StuRefNum1 to StuRefNum4. The steps must keep their order: delete excluded courses,
    /// commit, fill grade and comment names, then blank the names hidden for the term, and only
    /// then build the views.
    /// </summary>
    protected DataSet LoadReportCard(string stu_ref, string stuBuilding)
    {
        // Students, ScheduleGrades, ScheduleGradesOther and SysInfo_Teachers resolve by academic
        // year only, while the year-and-building names below also carry BldgNum.
        string AYStudents_tname = SqlTableDefinitions.GetAYearTablename("Students");

        string AYScheduleGrades_tname = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        string AYScheduleGradesOther_tname = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

        // The grading scheme table has a fixed name that does not depend on year or building.
        string gradingschemes_tname = "static_gradingschemes";

        // Convert.ToInt32 throws a FormatException if stuBuilding is not numeric.
        int BldgNum = Convert.ToInt32(stuBuilding);

        string YearAndBuilding_Courses_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", BldgNum);

        string YearAndBuilding_CourseSections_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", BldgNum);

        string YearAndBuilding_GradeValues_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", BldgNum);

        string YearAndBuilding_Admin_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", BldgNum);

        string AYTeachers_tname = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string YearAndBuilding_Comments_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments", BldgNum);

        stuBuilding = stuBuilding.PadLeft(3, '0');
        // ParentReportCardTerm from the first admin row drives the term filter, the course
        // deletions, the columns DisplayOnReportCard is asked about, and the names
        // SuppressGradeVisibility blanks. For example, a value of 4 limits sections to TermCode 2,
        // 4 or 11 and blanks all names except Qtr1 and Hex1.
        Int16 IntReportCardTerm = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + YearAndBuilding_Admin_tname + " ;").Rows[0]["ParentReportCardTerm"]);

        // Grade value lookup: each LineNumber is compared with the numeric ...GradeMid columns,
        // and on a match the row's Name is written into the paired ...GradeMidName column.
        DataTable dtbl_grades = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + YearAndBuilding_GradeValues_tname + ";");

        // The reference number is escaped with MySqlHelper.EscapeString and quoted, then appended
        // to the WHERE clauses of both the student and course queries, so each returns rows for
        // this one student only.
        string student_ref = "AND s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stu_ref) + "' ";

        // Sort expression applied to the student table when it becomes table 0 of the result.
        string name = "StudentName";

        // Stays empty for a term value with no case below, so the course query then applies no
        // term filter at all.
        string termCode = "";
        // Cases match the string form of the term; 1 and 17 share the widest list, and 35 selects
        // only TermCode 35.
        switch (Convert.ToString(IntReportCardTerm))
        {
            case "1":
            case "17":
                termCode = "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) ";
                break;
            case "2":
                termCode = "AND cs.TermCode IN (2,4,5,8,11,12,13) ";
                break;
            case "3":
                termCode = "AND cs.TermCode IN (1,3,6,7,9,10,14,15,16,17) ";
                break;
            case "4":
                termCode = "AND cs.TermCode IN (2,4,11) ";
                break;
            case "5":
                termCode = "AND cs.TermCode IN (2,5,8,12,13) ";
                break;
            case "6":
                termCode = "AND cs.TermCode IN (3,6,9,14) ";
                break;
            case "7":
                termCode = "AND cs.TermCode IN (1,3,7,10,15,16,17) ";
                break;
            case "8":
                termCode = "AND cs.TermCode IN (4,8,11,12) ";
                break;
            case "9":
                termCode = "AND cs.TermCode IN (2,5,9,13,14) ";
                break;

            case "10":
                termCode = "AND cs.TermCode IN (1,3,6,7,10,15,16,17) ";
                break;

            case "11":
                termCode = "AND cs.TermCode IN (2,4,8,11) ";
                break;

            case "12":
                termCode = "AND cs.TermCode IN (2,4,5,8,12) ";
                break;

            case "13":
                termCode = "AND cs.TermCode IN (2,5,9,13) ";
                break;

            case "14":
                termCode = "AND cs.TermCode IN (3,9,14) ";
                break;

            case "15":
                termCode = "AND cs.TermCode IN (3,6,15) ";
                break;

            case "16":
                termCode = "AND cs.TermCode IN (1,3,7,9,16,17) ";
                break;
            case "35":
                termCode = "AND cs.TermCode IN (35) ";
                break;

        }

        // Student table built by hand so its StuRefNum column is Int64 and can parent the course
        // tables, whose StuRefNum comes from CAST(... AS SIGNED) in the course query; a
        // DataRelation needs both columns to have the same type.
        DataTable newDataStudents = new DataTable();

        DataColumn newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.Int64");
        newDataColumn.ColumnName = "StuRefNum";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.Int32");
        newDataColumn.ColumnName = "FamilyNumber";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "StudentName";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.Int64");
        newDataColumn.ColumnName = "StudentID";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "DbBuildingNumber";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.Int32");
        newDataColumn.ColumnName = "StudentGrade";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "TermGPA";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "CumGPA";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "YearGPA";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "GradCredits";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "ClassRank";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "AdvisorName";

        newDataStudents.Columns.Add(newDataColumn);

        newDataColumn = new DataColumn();

        newDataColumn.DataType = System.Type.GetType("System.String");
        newDataColumn.ColumnName = "HonorRollName";

        newDataStudents.Columns.Add(newDataColumn);
        DataRow nr;

        // Comment lookup; each CommentNumber is compared with a course's MidTermComment to fill
        // TheComment.
        DataTable dtbl_comments = DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + YearAndBuilding_Comments_tname + ";");

        // Student details use an inner join to ScheduleGradesOther, so a student with no row there
        // returns nothing and gets no Repeater item. The teacher join is a LEFT JOIN, so a missing
        // homeroom teacher gives an empty advisor name. IFNULL on the middle name stops MySQL's
        // CONCAT from returning NULL when it is missing, giving "Last, First " instead.
        DataTable dtbl_studentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum ,s.StudentID ,CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName ,s.Grade ,s.IsInHonorRoll ,t.Teacher ,(CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported ,(CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus ,sgo.Earned AS PrevCreditEarned ,sgo.Attempted AS PrevCreditAttempted ,sgo.GradePoints AS PrevGradePoints ,sgo.PrevNumRaisedGrades FROM " + AYStudents_tname + " s JOIN " + AYScheduleGradesOther_tname + " sgo ON s.StuRefNum = sgo.StuRefNum LEFT JOIN " + AYTeachers_tname + " t ON t.TeacherNumber = s.Homeroom WHERE s.DbBuildingNumber = " + BldgNum + " " + student_ref + ";");

        // Course rows for the student, with SPACE(2) placeholders for every ...Name column and
        // SPACE(40) for TheComment, filled later. Sections with Period 255, a null period,
        // TermCode 0 or a null term are excluded. FIND_IN_SET sorts rows by the position of
        // TermCode in the list, so TermCode 2 comes first and 35 last, then by period and course
        // name; a code missing from the list gets position 0 and sorts ahead of all others.
        DataTable dtbl_GPACourses = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum ,c.CourseNum ,c.CourseName ,c.Weight ,c.GradCreditVal ,c.GpaVal ,c.CourseTermType ,c.GradingSchemeID ,c.IsReportCard ,c.IsTermExam ,c.IsHonorRoll ,c.GradingScale ,cs.SectionID ,cs.Period ,cs.TermCode ,t.Teacher ,gs.IsYearSem1Gr ,gs.IsTermGrade ,gs.IsSubTerm1Gr ,gs.IsSubTerm2Gr ,gs.IsSubTerm3Gr ,gs.Divisor ,sg.Qtr1GradeMid ,SPACE(2) AS Qtr1GradeMidName ,sg.Qtr2GradeMid ,SPACE(2) AS Qtr2GradeMidName ,sg.Qtr3GradeMid ,SPACE(2) AS Qtr3GradeMidName ,sg.Qtr4GradeMid ,SPACE(2) AS Qtr4GradeMidName ,sg.Sem1GradeMid ,SPACE(2) AS Sem1GradeMidName ,sg.Sem2GradeMid ,SPACE(2) AS Sem2GradeMidName ,sg.Tri1GradeMid ,SPACE(2) AS Tri1GradeMidName ,sg.Tri2GradeMid ,SPACE(2) AS Tri2GradeMidName ,sg.Tri3GradeMid ,SPACE(2) AS Tri3GradeMidName ,sg.Hex1GradeMid ,SPACE(2) AS Hex1GradeMidName ,sg.Hex2GradeMid ,SPACE(2) AS Hex2GradeMidName ,sg.Hex3GradeMid ,SPACE(2) AS Hex3GradeMidName ,sg.Hex4GradeMid ,SPACE(2) AS Hex4GradeMidName ,sg.Hex5GradeMid ,SPACE(2) AS Hex5GradeMidName ,sg.Hex6GradeMid ,SPACE(2) AS Hex6GradeMidName ,sg.SummerGradeMid ,SPACE(2) AS SummerGradeMidName ,sg.YearGradeMid ,SPACE(2) AS YearGradeMidName ,sg.MidTermComment ,SPACE(40) AS TheComment ,IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride ,IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride FROM " + AYStudents_tname + " s JOIN " + AYScheduleGrades_tname + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + YearAndBuilding_CourseSections_tname + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + YearAndBuilding_Courses_tname + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + AYTeachers_tname + " t ON t.TeacherNumber = cs.Teacher JOIN " + gradingschemes_tname + " gs ON gs.GradingSchemeID = c.GradingSchemeID WHERE s.DbBuildingNumber = " + BldgNum + " AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + student_ref + termCode + " ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0,35'), cs.Period, c.CourseName;");

        // The next "for" statement removes any courses from the grade reports that should not be shown.
        for (int Counter = 0; Counter < dtbl_GPACourses.Rows.Count; Counter++)
        {
            Int32 Intgradingscheme = Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["GradingSchemeID"]);
            // Terms 4 and 6 drop courses on grading schemes 9, 10, 11 and 16; the switch below
            // drops schemes 20, 26, 27 and 28 for terms 11, 13 and 15. The two term groups never
            // overlap, so no row is deleted twice.
            if ((Convert.ToInt32(IntReportCardTerm) == 4) || (Convert.ToInt32(IntReportCardTerm) == 6))
            {
                if ((Intgradingscheme == 9) || (Intgradingscheme == 10) || (Intgradingscheme == 11) || (Intgradingscheme == 16))
                {
                    dtbl_GPACourses.Rows[Counter].Delete();
                }
            }

            switch (Convert.ToInt32(IntReportCardTerm))
            {
                case 11:
                case 13:
                case 15:
                    switch (Intgradingscheme)
                    {
                        case 20:
                        case 26:
                        case 27:
                        case 28:
                            dtbl_GPACourses.Rows[Counter].Delete();
                            break;
                    }
                    break;
            }
        }
        // Commits the deletions so the name-filling loops and the DataViews below see only the
        // kept courses.
        dtbl_GPACourses.AcceptChanges();

        for (int Counter = 0; Counter < dtbl_GPACourses.Rows.Count; Counter++)
        {
            // MidTermComment and every ...GradeMid value pass through Convert.ToInt32, so these
            // columns are expected to hold numbers for each kept course.
            Int32 numComment = Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["MidTermComment"]);

            // For each grade value row, any of the 17 midterm grade columns whose number equals
            // LineNumber gets that row's Name, but only where DisplayOnReportCard allows the
            // column for this term. Unmatched columns keep their two-space placeholder, and with
            // duplicate LineNumbers the last matching row wins.
            for (int Counter2 = 0; Counter2 < dtbl_grades.Rows.Count; Counter2++)
            {
                Int32 numRow = Convert.ToInt32(dtbl_grades.Rows[Counter2]["LineNumber"]);
                string Value = dtbl_grades.Rows[Counter2]["Name"].ToString();

                // The second argument identifies the column: Year 1, Sem1 and Sem2 2 and 3, Qtr1
                // to Qtr4 4 to 7, Tri1 to Tri3 8 to 10, Hex1 to Hex6 11 to 16, Summer 35.
                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["YearGradeMid"])==numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 1)==true))
                {
                    dtbl_GPACourses.Rows[Counter]["YearGradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Qtr1GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 4) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Qtr1GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Qtr2GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 5) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Qtr2GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Qtr3GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 6) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Qtr3GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Qtr4GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 7) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Qtr4GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Sem1GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 2) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Sem1GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Sem2GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 3) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Sem2GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Tri1GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 8) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Tri1GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Tri2GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 9) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Tri2GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Tri3GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 10) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Tri3GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex1GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 11) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex1GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex2GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 12) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex2GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex3GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 13) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex3GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex4GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 14) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex4GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex5GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 15) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex5GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["Hex6GradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 16) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["Hex6GradeMidName"] = Value;
                }

                if ((Convert.ToInt32(dtbl_GPACourses.Rows[Counter]["SummerGradeMid"]) == numRow) & (DorneNia.Grades.DisplayOnReportCard(IntReportCardTerm, 35) == true))
                {
                    dtbl_GPACourses.Rows[Counter]["SummerGradeMidName"] = Value;
                }
            }

            // Copies the comment text whose CommentNumber equals the course's MidTermComment; with
            // no match TheComment keeps its 40 spaces, and with duplicate numbers the last one
            // wins.
            for (int Counter2 = 0; Counter2 < dtbl_comments.Rows.Count; Counter2++)
            {
                Int32 commentNumber = Convert.ToInt32(dtbl_comments.Rows[Counter2]["CommentNumber"]);
                string commentValue = dtbl_comments.Rows[Counter2]["Comment"].ToString();
                if ((numComment == commentNumber))
                {
                    dtbl_GPACourses.Rows[Counter]["TheComment"] = commentValue;
                }
            }
        }

        // One output row per returned student row, copying only the fields the page shows;
        // ClassRank is set to an empty string.
        for (int Counter = 0; Counter < dtbl_studentInfo.Rows.Count; Counter++)
        {
            Int64 theStuRefNum = Convert.ToInt64(dtbl_studentInfo.Rows[Counter]["StuRefNum"]);
            Int64 theStudentID = Convert.ToInt64(dtbl_studentInfo.Rows[Counter]["StudentID"]);
            string theStudentName = dtbl_studentInfo.Rows[Counter]["StudentName"].ToString();
            // A LEFT JOIN miss leaves Teacher as DBNull, whose ToString is an empty string, so the
            // advisor label shows blank.
            string theAdvisorName = dtbl_studentInfo.Rows[Counter]["Teacher"].ToString();
            Int32 Grade = Convert.ToInt32(dtbl_studentInfo.Rows[Counter]["Grade"]);
            nr = newDataStudents.NewRow();
            nr["StuRefNum"] = theStuRefNum;
            nr["AdvisorName"] = theAdvisorName;
            nr["DbBuildingNumber"] = BldgNum.ToString();
            nr["StudentGrade"] = Grade;
            nr["StudentName"] = theStudentName;
            nr["StudentID"] = theStudentID;
            nr["ClassRank"] = "";

            newDataStudents.Rows.Add(nr);
        }

        // Must run after the name lookup: run earlier, the lookup would write the hidden grade
        // names back in.
        foreach (DataRow drm in dtbl_GPACourses.Rows)
        {
            SuppressGradeVisibility(IntReportCardTerm, drm);
        }

        // The views split courses with IsReportCard = 1 by TermCode into tables 1 to 4. TermCode 2
        // or 3 goes to gsemview when IsSubTerm3Gr is false and to tri3view when true; TermCode 1
        // and 4 to 7 appear only in gsemview and only with the flag false; 8 to 17 go to qtr3view
        // and 35 to hex6view. CurrentRows leaves out nothing here, since the deletions were
        // already committed.
        DataView gsemview = new DataView(dtbl_GPACourses, "IsReportCard = 1 AND TermCode IN (4,5,6,7,2,3,1) AND IsSubTerm3Gr = 'False'", null, DataViewRowState.CurrentRows);

        DataView qtr3view = new DataView(dtbl_GPACourses, "IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)", null, DataViewRowState.CurrentRows);

        DataView tri3view = new DataView(dtbl_GPACourses, "IsReportCard = 1 AND TermCode IN (2,3) AND IsSubTerm3Gr = 'True'", null, DataViewRowState.CurrentRows);

        DataView hex6view = new DataView(dtbl_GPACourses, "IsReportCard = 1 AND TermCode IN (35)", null, DataViewRowState.CurrentRows);

        DataSet tempReportCardInfo = new DataSet();

        // Student rows sorted by StudentName become table 0, the parent of all four relations.
        DataTable holdingstudentInfo = new DataView(newDataStudents, null, name, DataViewRowState.CurrentRows).ToTable();
        tempReportCardInfo.Tables.Add(holdingstudentInfo);

        // Table positions are fixed: indexes 1 to 4 here must line up with the relations below and
        // with the GridView1 to GridView4 bindings in rpt_student_ItemDataBound.
        tempReportCardInfo.Tables.Add(gsemview.ToTable());
        tempReportCardInfo.Tables.Add(qtr3view.ToTable());
        tempReportCardInfo.Tables.Add(tri3view.ToTable());
        tempReportCardInfo.Tables.Add(hex6view.ToTable());


        // createConstraints is false, so no unique or foreign key constraints are added; course
        // rows without a matching student and repeated StuRefNum values do not throw.
        DataRelation theGPAterm = new DataRelation("StuRefNum1", tempReportCardInfo.Tables[0].Columns["StuRefNum"], tempReportCardInfo.Tables[1].Columns["StuRefNum"], false);

        DataRelation theMidterm = new DataRelation("StuRefNum2", tempReportCardInfo.Tables[0].Columns["StuRefNum"], tempReportCardInfo.Tables[2].Columns["StuRefNum"], false);

        DataRelation theFinalTerm = new DataRelation("StuRefNum3", tempReportCardInfo.Tables[0].Columns["StuRefNum"], tempReportCardInfo.Tables[3].Columns["StuRefNum"], false);

        DataRelation theSummerTerm = new DataRelation("StuRefNum4", tempReportCardInfo.Tables[0].Columns["StuRefNum"], tempReportCardInfo.Tables[4].Columns["StuRefNum"], false);

        // Adding the relations to the DataSet lets a DataRowView of table 0 find them by name
        // through CreateChildView.
        tempReportCardInfo.Relations.Add(theGPAterm);
        tempReportCardInfo.Relations.Add(theMidterm);
        tempReportCardInfo.Relations.Add(theFinalTerm);
        tempReportCardInfo.Relations.Add(theSummerTerm);

        return tempReportCardInfo;
    }

    //*******************************************EVENT HANDLERS FOR THE REPORT CARD REPEATERS******************
    protected void rpt_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Get the building number.
        string buildingNum = Convert.ToString(((DataRowView)e.Item.DataItem).Row["DbBuildingNumber"]);

        // Reads this building's report card messages and uses them by position: rows 0 to 12 hold
        // the print flag and text for student grades 0 to 12, and row 13 the message for all
        // grades, so the table needs at least 14 rows.
        string YearAndBuilding_reportCardMsgs_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages", Convert.ToInt16(buildingNum));
        DataTable dst = DataAccess.RunSqlQuerywithDataTable("SELECT GradeNum, IsPrintMessage, TheMessage FROM " + YearAndBuilding_reportCardMsgs_tname + ";");

        bool print1 = Convert.ToBoolean(dst.Rows[0]["IsPrintMessage"]);
        bool print2 = Convert.ToBoolean(dst.Rows[1]["IsPrintMessage"]);
        bool print3 = Convert.ToBoolean(dst.Rows[2]["IsPrintMessage"]);
        bool print4 = Convert.ToBoolean(dst.Rows[3]["IsPrintMessage"]);
        bool print5 = Convert.ToBoolean(dst.Rows[4]["IsPrintMessage"]);
        bool print6 = Convert.ToBoolean(dst.Rows[5]["IsPrintMessage"]);
        bool print7 = Convert.ToBoolean(dst.Rows[6]["IsPrintMessage"]);
        bool print8 = Convert.ToBoolean(dst.Rows[7]["IsPrintMessage"]);
        bool print9 = Convert.ToBoolean(dst.Rows[8]["IsPrintMessage"]);
        bool print10 = Convert.ToBoolean(dst.Rows[9]["IsPrintMessage"]);
        bool print11 = Convert.ToBoolean(dst.Rows[10]["IsPrintMessage"]);
        bool print12 = Convert.ToBoolean(dst.Rows[11]["IsPrintMessage"]);
        bool print13 = Convert.ToBoolean(dst.Rows[12]["IsPrintMessage"]);
        bool printGradeAll = Convert.ToBoolean(dst.Rows[13]["IsPrintMessage"]);

        string ms1 = dst.Rows[0]["TheMessage"].ToString();
        string ms2 = dst.Rows[1]["TheMessage"].ToString();
        string ms3 = dst.Rows[2]["TheMessage"].ToString();
        string ms4 = dst.Rows[3]["TheMessage"].ToString();
        string ms5 = dst.Rows[4]["TheMessage"].ToString();
        string ms6 = dst.Rows[5]["TheMessage"].ToString();
        string ms7 = dst.Rows[6]["TheMessage"].ToString();
        string ms8 = dst.Rows[7]["TheMessage"].ToString();
        string ms9 = dst.Rows[8]["TheMessage"].ToString();
        string ms10 = dst.Rows[9]["TheMessage"].ToString();
        string ms11 = dst.Rows[10]["TheMessage"].ToString();
        string ms12 = dst.Rows[11]["TheMessage"].ToString();
        string ms13 = dst.Rows[12]["TheMessage"].ToString();
        string msg14 = dst.Rows[13]["TheMessage"].ToString();

        // Only item and alternating item rows carry a student, so only they fill labels and grids.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_grade_num = (Label)e.Item.FindControl("lbl_student_grade");
            // The grade is read back from the label's bound text and must parse as an integer; it
            // picks the grade message at the end.
            int studentGrade = Convert.ToInt32(lbl_grade_num.Text);

            Label lbl_school_name2 = (Label)e.Item.FindControl("lbl_school_name");
            // The building number is left-padded to three digits for the building lookup, e.g. "7"
            // becomes "007", and the lookup's lic_Name is shown as the school name.
            lbl_school_name2.Text = Lic_Specs.GetABuildingSpecsByBldgNum(buildingNum.PadLeft(3, '0')).lic_Name;

            Label lbl_school_year = (Label)e.Item.FindControl("lbl_school_year");
            // Shows the school year as two consecutive years joined by a hyphen: the session's
            // schoolSpecsYear and that value plus one.
            lbl_school_year.Text = Convert.ToInt16(ObveRel.Student.GetSessionObj("schoolSpecsYear")).ToString() + "-" + (Convert.ToInt16(ObveRel.Student.GetSessionObj("schoolSpecsYear")) + 1).ToString();

            Label lbl_todays_date = (Label)e.Item.FindControl("lbl_todays_date");
            // Full month name, two-digit day and four-digit year, so day 5 prints as "05".
            lbl_todays_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.ToString("dd") + ", " + DateTime.Today.Year;

            // **********START OF THE GRID VIEW HEADER TEXTBOX NAMES******
            string YearAndBuilding_RCHeaderSeries_tname = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ReportCardFormattingOptionsHeaderSeries", Convert.ToInt16(buildingNum));
            // Header captions come from rows ordered by LineNumber: row 0 for GridView1, row 1 for
            // GridView2 and row 2 for GridView3. When any row exists, rows 0 to 2 are all read, so
            // the table is then expected to hold at least three rows.
            DataTable dt_rc_header = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber , HeaderSeries01 , HeaderSeries02 , HeaderSeries03 , HeaderSeries04 , HeaderSeries05 , HeaderSeries06 , HeaderSeries07 , HeaderSeries08 , HeaderSeries09 , HeaderSeries10 , HeaderSeries11 , HeaderSeries12 , HeaderSeries13 , HeaderSeries14  FROM " + YearAndBuilding_RCHeaderSeries_tname + " ORDER BY LineNumber;");

            GridView GridView1 = (GridView)e.Item.FindControl("gv_course_scheme1");
            GridView GridView2 = (GridView)e.Item.FindControl("gv_course_scheme2");
            GridView GridView3 = (GridView)e.Item.FindControl("gv_course_scheme3");
            GridView GridView4 = (GridView)e.Item.FindControl("gv_course_scheme4");

            if (dt_rc_header.Rows.Count > 0)
            {
                // Columns 0 and 1 keep the captions they already have. Each grid takes its own
                // subset of series: GridView1 skips HeaderSeries03, 07 and 09, while GridView2 and
                // GridView3 use different sets.
                GridView1.Columns[2].HeaderText = dt_rc_header.Rows[0]["HeaderSeries01"].ToString();
                GridView1.Columns[3].HeaderText = dt_rc_header.Rows[0]["HeaderSeries02"].ToString();
                GridView1.Columns[4].HeaderText = dt_rc_header.Rows[0]["HeaderSeries04"].ToString();
                GridView1.Columns[5].HeaderText = dt_rc_header.Rows[0]["HeaderSeries05"].ToString();
                GridView1.Columns[6].HeaderText = dt_rc_header.Rows[0]["HeaderSeries06"].ToString();
                GridView1.Columns[7].HeaderText = dt_rc_header.Rows[0]["HeaderSeries08"].ToString();
                GridView1.Columns[8].HeaderText = dt_rc_header.Rows[0]["HeaderSeries10"].ToString();

                GridView2.Columns[2].HeaderText = dt_rc_header.Rows[1]["HeaderSeries01"].ToString();
                GridView2.Columns[3].HeaderText = dt_rc_header.Rows[1]["HeaderSeries02"].ToString();
                GridView2.Columns[4].HeaderText = dt_rc_header.Rows[1]["HeaderSeries04"].ToString();
                GridView2.Columns[5].HeaderText = dt_rc_header.Rows[1]["HeaderSeries05"].ToString();
                GridView2.Columns[6].HeaderText = dt_rc_header.Rows[1]["HeaderSeries06"].ToString();
                GridView2.Columns[7].HeaderText = dt_rc_header.Rows[1]["HeaderSeries08"].ToString();
                GridView2.Columns[8].HeaderText = dt_rc_header.Rows[1]["HeaderSeries09"].ToString();
                GridView2.Columns[9].HeaderText = dt_rc_header.Rows[1]["HeaderSeries10"].ToString();
                GridView2.Columns[10].HeaderText = dt_rc_header.Rows[1]["HeaderSeries12"].ToString();
                GridView2.Columns[11].HeaderText = dt_rc_header.Rows[1]["HeaderSeries13"].ToString();

                GridView3.Columns[2].HeaderText = dt_rc_header.Rows[2]["HeaderSeries01"].ToString();
                GridView3.Columns[3].HeaderText = dt_rc_header.Rows[2]["HeaderSeries02"].ToString();
                GridView3.Columns[4].HeaderText = dt_rc_header.Rows[2]["HeaderSeries03"].ToString();
                GridView3.Columns[5].HeaderText = dt_rc_header.Rows[2]["HeaderSeries05"].ToString();
                GridView3.Columns[6].HeaderText = dt_rc_header.Rows[2]["HeaderSeries06"].ToString();
                GridView3.Columns[7].HeaderText = dt_rc_header.Rows[2]["HeaderSeries07"].ToString();
                GridView3.Columns[8].HeaderText = dt_rc_header.Rows[2]["HeaderSeries08"].ToString();
                GridView3.Columns[9].HeaderText = dt_rc_header.Rows[2]["HeaderSeries10"].ToString();
                GridView3.Columns[10].HeaderText = dt_rc_header.Rows[2]["HeaderSeries12"].ToString();

                // GridView4's caption is the first non-empty value among row 0's HeaderSeries11,
                // row 1's HeaderSeries14 and row 2's HeaderSeries13. For example, with row 0 empty
                // and row 1 holding text, row 1's text is used. Rows past index 2 match no case
                // and leave the empty text in place.
                string holdingHeaderSeriesText = "";
                for (int Counter = 0; Counter < dt_rc_header.Rows.Count; Counter++)
                {
                    switch (Counter)
                    {
                        case 0:
                            holdingHeaderSeriesText = dt_rc_header.Rows[Counter]["HeaderSeries11"].ToString();
                            break;
                        case 1:
                            holdingHeaderSeriesText = dt_rc_header.Rows[Counter]["HeaderSeries14"].ToString();
                            break;
                        case 2:
                            holdingHeaderSeriesText = dt_rc_header.Rows[Counter]["HeaderSeries13"].ToString();
                            break;
                    }

                    if (!String.IsNullOrEmpty(holdingHeaderSeriesText))
                    {
                        break;
                    }
                }
                GridView4.Columns[2].HeaderText = holdingHeaderSeriesText;
            }

            // **********END OF THE GRID VIEW HEADER TEXTBOX NAMES******
            GridView1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            GridView1.DataBind();

            // Each grid binds to this student's child rows through its own relation: StuRefNum1 to
            // StuRefNum4 pair GridView1 to GridView4 with tables 1 to 4 from LoadReportCard.
            GridView2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            GridView2.DataBind();

            GridView3.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
            GridView3.DataBind();

            GridView4.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum4");
            GridView4.DataBind();

            Label lblGradeMessage = (Label)e.Item.FindControl("lbl_grade_message");
            
            // Print the grade message that needs to be printed to the report card for every student (all grades).
            if (printGradeAll == true)
            {
                // The all-grades message goes to a separate label, so it can appear together with
                // a grade-specific message.
                Label lblGradeMessageAll = (Label)e.Item.FindControl("lbl_grade_all_message");
                lblGradeMessageAll.Text = msg14;
            }

            // Grades 0 to 12 map to message rows 0 to 12; for example, grade 9 shows ms10 when
            // print10 is true. A grade outside 0 to 12, or a cleared print flag, leaves
            // lbl_grade_message unchanged.
            if ((studentGrade == 0) & print1)
            {
                lblGradeMessage.Text = ms1;
            }
            if ((studentGrade == 1) & print2)
            {
                lblGradeMessage.Text = ms2;
            }
            if ((studentGrade == 2) & print3)
            {
                lblGradeMessage.Text = ms3;
            }
            if ((studentGrade == 3) & print4)
            {
                lblGradeMessage.Text = ms4;
            }
            if ((studentGrade == 4) & print5)
            {
                lblGradeMessage.Text = ms5;
            }
            if ((studentGrade == 5) & print6)
            {
                lblGradeMessage.Text = ms6;
            }
            if ((studentGrade == 6) & print7)
            {
                lblGradeMessage.Text = ms7;
            }
            if ((studentGrade == 7) & print8)
            {
                lblGradeMessage.Text = ms8;
            }
            if ((studentGrade == 8) & print9)
            {
                lblGradeMessage.Text = ms9;
            }
            if ((studentGrade == 9) & print10)
            {
                lblGradeMessage.Text = ms10;
            }
            if ((studentGrade == 10) & print11)
            {
                lblGradeMessage.Text = ms11;
            }
            if ((studentGrade == 11) & print12)
            {
                lblGradeMessage.Text = ms12;
            }
            if ((studentGrade == 12) & print13)
            {
                lblGradeMessage.Text = ms13;
            }

        }
    }
    //**************************END REPORT CARD

    protected void SuppressGradeVisibility(int theGPAterm, DataRow drm)
    {
        // Blanks every ...GradeMidName column that should not show for the report card term,
        // leaving only that term's columns; the numeric grade values are not touched.
        // YearGradeMidName is blanked by every listed case. Examples: term 2 keeps Qtr1, Qtr2,
        // Sem1, Hex1 to Hex3 and Tri1; term 11 keeps only Hex1; term 35 keeps only Summer. Terms
        // without a case, such as 1 and 17, blank nothing.
        switch (theGPAterm)
        {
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
            // Term 3 keeps Qtr3, Qtr4, Sem2, Hex4 to Hex6, Tri2 and Tri3.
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
            // Term 4 keeps only Qtr1 and Hex1.
            case 4:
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
            // Term 5 keeps Qtr2, Sem1, Hex2, Hex3 and Tri1.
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
            // Term 6 keeps Qtr3, Hex4 and Tri2.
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
            // Term 7 keeps Qtr4, Sem2, Hex5, Hex6 and Tri3.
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
            // Term 8 keeps Qtr1, Hex1, Hex2 and Tri1.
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
            // Term 9 keeps Qtr2, Sem1, Hex3, Hex4 and Tri2.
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
            // Term 10 keeps Qtr3, Qtr4, Sem2, Hex5, Hex6 and Tri3.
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
            // Term 12 keeps Qtr1, Hex2 and Tri1.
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
            // Term 13 keeps Qtr2, Sem1 and Hex3.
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
            // Term 14 keeps only Hex4 and Tri2.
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
            // Term 15 keeps only Qtr3 and Hex5.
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
            // Term 16 keeps Qtr4, Sem2, Hex6 and Tri3.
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
            // Term 35 blanks every name except SummerGradeMidName, which matches the TermCode 35
            // filter in LoadReportCard.
            case 35:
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
        }
    }
    #endregion
}
