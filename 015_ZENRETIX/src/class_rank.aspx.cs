/*
 * Builds a class rank for one grade level in the current building. search reads the grade, term
 * type and term from the page controls and computes each ranked student's cumulative GPA and
 * credit totals. It then hands the rows to Grades.CalculateClassRankSingleGrade, which ranks them.
 * The on-screen search and the CSV export both call search, so they share its rows and its
 * ranking. Page_Load checks district login and privilege, fills the dropdowns and restores the
 * last saved choices, ResetPage shows only the radio list for the chosen term type, and
 * btn_search_Click saves the choices again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using System.Security.Cryptography;
using System.Data;
using DorneNia;
using BririVio;
using ElsaVo;
using TelmeLio;
using NorleTro;
using GalmeNia;

public partial class class_rank : System.Web.UI.Page
{
    /// <summary>
    /// Grade field codes from 100 to 117, one per stored grade column in term order.
    /// </summary>
    public const int SEM1_GRADE = 100;
    public const int SEM2_GRADE = 101;
    public const int QTR1_GRADE = 102;
    public const int QTR2_GRADE = 103;
    public const int QTR3_GRADE = 104;
    public const int QTR4_GRADE = 105;
    public const int TRI1_GRADE = 106;
    public const int TRI2_GRADE = 107;
    public const int TRI3_GRADE = 108;
    public const int HEX1_GRADE = 109;
    public const int HEX2_GRADE = 110;
    public const int HEX3_GRADE = 111;
    public const int HEX4_GRADE = 112;
    public const int HEX5_GRADE = 113;
    public const int HEX6_GRADE = 114;
    public const int EXAM_GRADE = 115;
    public const int YEAR_GRADE = 116;
    public const int SUMMER_GRADE = 117;

    /// <summary>
    /// Term codes. search compares term against none and Year, and the term type ids 2, 4, 8, 11
    /// and 35 in the switches equal Sem1, Qtr1, Tri1, Hex1 and Summer here; the dropdown items
    /// removed in Page_Load, 1 and 17, equal Year and YrTris.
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
    public const int Summer = 35;


    /// <summary>
    /// Setup runs only on the first request; on postbacks the controls keep their state, so search
    /// reads whatever the user last selected.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every load, postbacks included, so the export button always causes a full
        // postback instead of a partial update, which the CSV download written by
        // ExportFile_To_Text needs.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);

        if (!Page.IsPostBack)
        {
            // Outside a district only the notice panel is shown and the rest of setup is skipped.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
            }

            //check user permissions
            Boolean b = CurrentUserSettings.GetCurrentUserPriv(3);
            if (!b)
            {
                // Redirect with this overload ends the response, so nothing below runs for a user
                // without the privilege.
                Response.Redirect("~/NotAuth.aspx");
            }



            //reset dropdown and gridview:
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1")); //YEAR is not needed because we get rank at very end
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17")); //YrTris is not needed because we get rank at very end

            LoadGrades();

            // load the last term type
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);

            // ResetPage must come after the term type is restored, so that the radio list made
            // visible matches the saved term type.
            ResetPage();

            // Preference keys use the session school year plus one; the defaults 2, 4, 8 and 11
            // equal the Sem1, Qtr1, Tri1 and Hex1 codes. rbl_Summer has no saved preference and
            // keeps its markup selection.
            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", "11");

            // The header stays hidden until btn_search_Click shows it after search has set its
            // text.
            lbl_header1.Visible = false;

            // Only client number 1289 gets the alternate rank choice, and search reads
            // ddl_alternate_rank only for that client.
            bool allowAlternateRank = Lic_Specs.GetClientNumAsLong() == 1289;
            ph_alternate_rank.Visible = allowAlternateRank;
            ph_alternate_rank_header.Visible = allowAlternateRank;
        }
    }


    /// <summary>
    /// The grade is bound as both text and value, and search converts that value with
    /// Convert.ToInt32, so every grade returned must be numeric.
    /// </summary>
    protected void LoadGrades()
    {
        // query grade levels
        DataTable dt = Student.LoadGradesBuilding();
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "Grade";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
    }


    /// <summary>
    /// Column names used here must match the ones search creates; a missing name makes the Columns
    /// indexer return null and the rename throws.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // get data
        DataTable dt = new DataTable();
        // search also sets lbl_header1.Text, but an export does not make the header visible.
        search(out dt);

        // rename header columns
        dt.Columns["StudentName"].ColumnName = "Name";
        dt.Columns["ClassRank"].ColumnName = "Rank";
        dt.Columns["PercentTile"].ColumnName = "%tile";
        dt.Columns["PrevCreditEarned"].ColumnName = "Prev Cred Earned";
        dt.Columns["TotalCreditEarned"].ColumnName = "Tot Cred Earned";
        dt.Columns["PrevCreditAttempted"].ColumnName = "Prev Cred Att";
        dt.Columns["TotalCreditAttempted"].ColumnName = "Tot Cred Att";
        dt.Columns["PrevGradePoints"].ColumnName = "Prev Gr Pts";
        dt.Columns["TotalGradePoints"].ColumnName = "Tot Gr Pts";
        dt.Columns["CumGPA"].ColumnName = "Cum GPA";

        // remove columns not to be exported
        dt.Columns.Remove("CumGPA_ForOrdering");
        dt.Columns.Remove("RankGroup");
        dt.Columns.Remove("IsRanked");



        // ExportFile_To_Text takes no arguments and gets the table, file name, delimiter and
        // header count from these session keys, so they must be set before the call.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileName"] = "Class_Rank.csv";
        Session["ExportFileDelimiter"] = ",";
        Common.ExportFile_To_Text();
    }


    /// <summary>
    /// Builds one row per ranked student of the selected grade in this building and returns the
    /// table ranked by Grades.CalculateClassRankSingleGrade. All columns except CumGPA_ForOrdering,
    /// RankGroup and IsRanked are strings already formatted for display. As a side effect, it sets
    /// lbl_header1.Text.
    /// </summary>
    protected void search(out DataTable dt_stu_rank)
    {
        dt_stu_rank = new DataTable();

        // If the grade list is empty, SelectedItem is null and this line throws.
        int grade = Convert.ToInt32(ddl_grades.SelectedItem.Value);

        long nLicClientNum = Lic_Specs.GetClientNumAsLong();
        string dbBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // This client setting gives the number of GPA decimals and drives both the rounding and
        // the N format used below.
        int num_gpa_decimal_places = Lic_Specs.RoundGPAToXPlacesClientSetting(nLicClientNum);

        // year that tells what school year the software has been upgraded for, then, take the grades as they are in the database:
        int upgrade_for_year = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

        // Used below only in the client 1674 check and as an argument to CalculateYearCumGPA.
        int cur_school_year = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);


        //We have to vary the logic based on the type of term selected


        // grades that were requested from the user
        int term_type_id = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        // If the term type id matches no case, term stays none and format stays empty, so the else
        // branch runs with term 0 and the header ends with "end of ."
        int term = none;
        string format = "";
        bool b_hasincompletes = false;
        // Each term type id reads its term code and label from its own radio list; the label
        // becomes the End of Term column and part of the header.
        switch (term_type_id)
        {
            case 4: //QUARTER
                term = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                format = rbl_Quarters.SelectedItem.Text;
                break;
            case 2: //SEMESTER
                term = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                format = rbl_Semesters.SelectedItem.Text;
                break;
            case 8: //TRIMESTER
                term = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                format = rbl_Trimesters.SelectedItem.Text;
                break;
            case 11: //WEEK
                term = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                format = rbl_Weeks.SelectedItem.Text;
                break;
            case 35: //SUMMER
                term = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                format = rbl_Summer.SelectedItem.Text;
                break;
        }





        // define table names
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_ScheduleGradesOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        // Runs before the queries below; those queries inner-join ScheduleGradesOther, so a
        // student without a row there would not appear in the rank.
        Grades.EnsureScheduleGradesOtherRows();
        string tbl_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tbl_CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tbl_SysInfo_GradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // Unlike the tables above, the grading schemes table name has no year or building part.
        string tbl_GradingSchemes = "static_gradingschemes";



        // DataTable of the query
        DataTable dt_schedule = new DataTable();


        // Create the LOCAL data table schema

        // Data columns for the LOCAL DataTable
        DataColumn col_studentname = new DataColumn();
        // The display columns are strings, so values keep the N3 or N-place formatting applied
        // when rows are filled.
        col_studentname.DataType = System.Type.GetType("System.String");
        col_studentname.ColumnName = "StudentName";
        dt_schedule.Columns.Add(col_studentname);

        DataColumn col_grade = new DataColumn();
        col_grade.DataType = System.Type.GetType("System.String");
        col_grade.ColumnName = "Grade";
        dt_schedule.Columns.Add(col_grade);

        DataColumn col_eot = new DataColumn();
        col_eot.DataType = System.Type.GetType("System.String");
        col_eot.ColumnName = "End of Term";
        dt_schedule.Columns.Add(col_eot);

        DataColumn col_rank = new DataColumn();
        col_rank.DataType = System.Type.GetType("System.String");
        col_rank.ColumnName = "ClassRank";
        dt_schedule.Columns.Add(col_rank);

        DataColumn col_PercentTile = new DataColumn();
        col_PercentTile.DataType = System.Type.GetType("System.String");
        col_PercentTile.ColumnName = "PercentTile";
        dt_schedule.Columns.Add(col_PercentTile);

        DataColumn col_PrevCreditEarned = new DataColumn();
        col_PrevCreditEarned.DataType = System.Type.GetType("System.String");
        col_PrevCreditEarned.ColumnName = "PrevCreditEarned";
        dt_schedule.Columns.Add(col_PrevCreditEarned);

        DataColumn col_TotalCreditEarned = new DataColumn();
        col_TotalCreditEarned.DataType = System.Type.GetType("System.String");
        col_TotalCreditEarned.ColumnName = "TotalCreditEarned";
        dt_schedule.Columns.Add(col_TotalCreditEarned);

        DataColumn col_PrevCreditAttempted = new DataColumn();
        col_PrevCreditAttempted.DataType = System.Type.GetType("System.String");
        col_PrevCreditAttempted.ColumnName = "PrevCreditAttempted";
        dt_schedule.Columns.Add(col_PrevCreditAttempted);

        DataColumn col_TotalCreditAttempted = new DataColumn();
        col_TotalCreditAttempted.DataType = System.Type.GetType("System.String");
        col_TotalCreditAttempted.ColumnName = "TotalCreditAttempted";
        dt_schedule.Columns.Add(col_TotalCreditAttempted);

        DataColumn col_PrevGradePoints = new DataColumn();
        col_PrevGradePoints.DataType = System.Type.GetType("System.String");
        col_PrevGradePoints.ColumnName = "PrevGradePoints";
        dt_schedule.Columns.Add(col_PrevGradePoints);

        DataColumn col_TotalGradePoints = new DataColumn();
        col_TotalGradePoints.DataType = System.Type.GetType("System.String");
        col_TotalGradePoints.ColumnName = "TotalGradePoints";
        dt_schedule.Columns.Add(col_TotalGradePoints);

        DataColumn col_cumgpa = new DataColumn();
        col_cumgpa.DataType = System.Type.GetType("System.String");
        col_cumgpa.ColumnName = "CumGPA";
        dt_schedule.Columns.Add(col_cumgpa);

        DataColumn col_cumgpa_ForOrdering = new DataColumn();
        // A double copy of the rounded GPA, so that ordering compares numbers rather than text.
        col_cumgpa_ForOrdering.DataType = System.Type.GetType("System.Double");
        col_cumgpa_ForOrdering.ColumnName = "CumGPA_ForOrdering";
        dt_schedule.Columns.Add(col_cumgpa_ForOrdering);

        DataColumn col_grouprank = new DataColumn();
        // Filled from Grades.GetStudentClassRankGroup; btn_search_Click sorts the alphabetical
        // grid by this column before the name.
        col_grouprank.DataType = System.Type.GetType("System.Int32");
        col_grouprank.ColumnName = "RankGroup";
        dt_schedule.Columns.Add(col_grouprank);

        DataColumn col_isranked = new DataColumn();
        // Set false for students excluded from rank; their rows are still added to the table.
        col_isranked.DataType = System.Type.GetType("System.Boolean");
        col_isranked.ColumnName = "IsRanked";
        dt_schedule.Columns.Add(col_isranked);

        

        // DataRow used to add rows to above DataTable
        DataRow dr;


        int num_stu = 0;

        // The Year term uses only the stored totals from ScheduleGradesOther; any other term also
        // adds the current schedule grades.
        if (term == Year)
        {
            // Selects only students flagged IsRanked in the chosen grade and building. Null
            // Transported and ResidentStatus become 0, because Convert.ToInt32 below would throw
            // on DBNull.
            DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT s.StuRefNum" +
                      ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                      ", s.Grade" +
                      ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported" +
                      ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus" +
                      ", sgo.Earned AS PrevCreditEarned" +
                      ", sgo.Attempted AS PrevCreditAttempted" +
                      ", sgo.GradePoints AS PrevGradePoints" +
                      ", sgo.PrevNumRaisedGrades" +
                " FROM " + tbl_Students + " s" +
                " JOIN " + tbl_ScheduleGradesOther + " sgo ON s.StuRefNum = sgo.StuRefNum" +
                " WHERE s.Grade = " + grade +
                " AND s.IsRanked = 1" +
                " AND s.DbBuildingNumber = " + dbBuildingNumber + ";"
            );
            num_stu = dt_stu.Rows.Count;



            // used when we have to calculate the INDIVIDUAL cum gpa using the prevgpa and prevCreditAttempted columns
            for (int i = 0; i < num_stu; i++)
            {
                string name = dt_stu.Rows[i]["StudentName"].ToString();
                int grd = Convert.ToInt32(dt_stu.Rows[i]["Grade"]);
                int Transported = Convert.ToInt32(dt_stu.Rows[i]["Transported"]);
                int ResidentStatus = Convert.ToInt32(dt_stu.Rows[i]["ResidentStatus"]);
                double PrevCreditEarned = Convert.ToDouble(dt_stu.Rows[i]["PrevCreditEarned"]); //PrevCreditsEarned plus current year earned credits
                // Credits and grade points are rounded to 3 places, the same precision as the N3
                // format they are shown with.
                PrevCreditEarned = Math.Round(PrevCreditEarned, 3, MidpointRounding.AwayFromZero);
                double PrevCreditAttempted = Convert.ToDouble(dt_stu.Rows[i]["PrevCreditAttempted"]); //PrevCreditsAttempted plus current year attempted credits
                PrevCreditAttempted = Math.Round(PrevCreditAttempted, 3, MidpointRounding.AwayFromZero);
                double prevGradePoints = Convert.ToDouble(dt_stu.Rows[i]["PrevGradePoints"]);
                prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);
                // This column is not null-guarded in the query, so a null here makes
                // Convert.ToInt32 throw.
                int prevNumRaisedGrades = Convert.ToInt32(dt_stu.Rows[i]["PrevNumRaisedGrades"]);

                double cum = 0.0;
                // With no attempted credits, cum stays 0 instead of dividing by zero; for example,
                // 45.5 grade points over 12 attempted gives 3.7917.
                if (PrevCreditAttempted != 0.0)
                {
                    cum = prevGradePoints / PrevCreditAttempted;
                }
                // For client 1674 the raw grade points become the GPA when the session year plus
                // Hex3 (13) minus the grade is at most 2010; for example, year 2008 and grade 12
                // give 2009, so the override applies.
                if (nLicClientNum == 1674 && cur_school_year + Hex3 - grd <= 2010) //when user is requesting this year's GPA for schools that's still releasing the old way
                {
                    cum = prevGradePoints; //current report cards print the students' prevgpa's as defined.
                }
                // The caps apply in this order: client 1006 at 4.0, then client 1289 at 4.015, but
                // only when Capped is selected.
                if (nLicClientNum == 1006 && cum > 4) //cap the GPA at 4
                {
                    cum = 4.0;
                }
                if (nLicClientNum == 1289 && ddl_alternate_rank.SelectedValue == "Capped" && cum > 4.015)
                {
                    cum = 4.015;
                }
                // Client 1668 adds 0.038 per raised grade before rounding; for example, 3.9 with 3
                // raised grades becomes 4.014.
                if (nLicClientNum == 1668)
                {
                    cum += 0.038 * prevNumRaisedGrades;
                }

                string gpa = "";
                // Rounding away from zero and then formatting with the same number of places keeps
                // CumGPA and CumGPA_ForOrdering equal; for example, with 2 places 3.7917 becomes
                // 3.79.
                cum = Math.Round(cum, num_gpa_decimal_places, MidpointRounding.AwayFromZero);
                gpa = cum.ToString("N" + num_gpa_decimal_places);

                dr = dt_schedule.NewRow();
                dr["StudentName"] = name;
                dr["Grade"] = grd.ToString();
                dr["End of Term"] = format;
                dr["ClassRank"] = "";
                dr["PercentTile"] = "";

                dr["PrevCreditEarned"] = PrevCreditEarned.ToString("N3");
                dr["TotalCreditEarned"] = PrevCreditEarned.ToString("N3"); // same as prev cause this is year gpa
                dr["PrevCreditAttempted"] = PrevCreditAttempted.ToString("N3");
                dr["TotalCreditAttempted"] = PrevCreditAttempted.ToString("N3"); // same as prev cause this is year gpa
                dr["PrevGradePoints"] = prevGradePoints.ToString("N3");
                dr["TotalGradePoints"] = prevGradePoints.ToString("N3"); // same as prev cause this is year gpa

                // The rank group depends on grade, client, upgrade year, transport and residency.
                dr["RankGroup"] = Grades.GetStudentClassRankGroup(grd, nLicClientNum, upgrade_for_year, Transported, ResidentStatus);
                dr["CumGPA"] = gpa;
                // Parsed back from the formatted string, so ordering uses exactly the displayed
                // value and equal displayed GPAs compare as equal.
                dr["CumGPA_ForOrdering"] = Convert.ToDouble(gpa);

                // students with no previous credits attempted are EXCLUDED from class rank
                if (PrevCreditAttempted == 0.0)
                {
                    dr["IsRanked"] = false;
                }
                else
                {
                    dr["IsRanked"] = true;
                }

                dt_schedule.Rows.Add(dr);
            }
            // The Year term describes the rank at the start of the year, so the header does not
            // use format.
            lbl_header1.Text = "Grade " + grade + " Class Rank at the beginning of the year.";

        }
        else
        {

            // The same student query as the Year branch.
            DataTable dt_stu = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT s.StuRefNum" +
                      ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                      ", s.Grade" +
                      ", (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported" +
                      ", (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus" +
                      ", sgo.Earned AS PrevCreditEarned" +
                      ", sgo.Attempted AS PrevCreditAttempted" +
                      ", sgo.GradePoints AS PrevGradePoints" +
                      ", sgo.PrevNumRaisedGrades" +
                " FROM " + tbl_Students + " s" +
                " JOIN " + tbl_ScheduleGradesOther + " sgo ON s.StuRefNum = sgo.StuRefNum" +
                " WHERE s.Grade = " + grade +
                " AND s.IsRanked = 1" +
                " AND s.DbBuildingNumber = " + dbBuildingNumber + ";"
            );



            // Fetches graded schedule rows for all ranked students of the grade in one query, then
            // splits them per student below. Sections with TermCode 0 or null, or Period 255 or
            // null, are left out, and null credit overrides read as 0.
            DataTable dt_sch = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT sg.StuRefNum" +
                      ", c.CourseNum" +
                      ", c.CourseName" +
                      ", c.Weight" +
                      ", c.GradCreditVal" +
                      ", c.GpaVal" +
                      ", c.CourseTermType" +
                      ", c.GradingSchemeID" +
                      ", c.IsTermExam" +
                      ", c.GradingScale" +
                      ", cs.TermCode" +
                      ", gs.IsYearSem1Gr" +
                      ", gs.IsTermGrade" +
                      ", gs.IsSubTerm1Gr" +
                      ", gs.IsSubTerm2Gr" +
                      ", gs.IsSubTerm3Gr" +
                      ", gs.Divisor" +
                      ", sg.ExamGrade" +
                      ", sg.YearGrade" +
                      ", sg.Qtr1Grade" +
                      ", sg.Qtr2Grade" +
                      ", sg.Qtr3Grade" +
                      ", sg.Qtr4Grade" +
                      ", sg.Sem1Grade" +
                      ", sg.Sem2Grade" +
                      ", sg.Tri1Grade" +
                      ", sg.Tri2Grade" +
                      ", sg.Tri3Grade" +
                      ", sg.Hex1Grade" +
                      ", sg.Hex2Grade" +
                      ", sg.Hex3Grade" +
                      ", sg.Hex4Grade" +
                      ", sg.Hex5Grade" +
                      ", sg.Hex6Grade" +
                      ", sg.SummerGrade" +
                      ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride" +
                      ", IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride" +
                " FROM " + tbl_Students + " s" +
                " JOIN " + tbl_ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum" +
                " JOIN " + tbl_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections" +
                " JOIN " + tbl_Courses + " c ON c.CourseNum = cs.CourseNum" +
                " JOIN " + tbl_GradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID" + //GET BUILDING & YEAR COURSE SCHEDULE INDEPENDENTLY!
                " WHERE s.DbBuildingNumber = " + dbBuildingNumber +
                " AND s.Grade = " + grade +
                " AND s.IsRanked = 1" +
                " AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL" +
                " AND cs.Period <> '255' AND cs.Period IS NOT NULL" +
                " ORDER BY s.StuRefNum, c.CourseNum;"
            );

            //Load grade values
            DataTable dt_grdValues = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + tbl_SysInfo_GradeValues + ";");

            // The student query drives the loop, so a student with no schedule rows is still
            // listed, with an empty schedule table.
            num_stu = dt_stu.Rows.Count;

            for (int i = 0; i < num_stu; i++)
            {
                long stuRefNum = Convert.ToInt64(dt_stu.Rows[i]["StuRefNum"]);
                string name = dt_stu.Rows[i]["StudentName"].ToString();
                int grd = Convert.ToInt32(dt_stu.Rows[i]["Grade"]);
                int Transported = Convert.ToInt32(dt_stu.Rows[i]["Transported"]);
                int ResidentStatus = Convert.ToInt32(dt_stu.Rows[i]["ResidentStatus"]);
                // The same three-place rounding as the Year branch.
                double prevEarned = Convert.ToDouble(dt_stu.Rows[i]["PrevCreditEarned"]);
                prevEarned = Math.Round(prevEarned, 3, MidpointRounding.AwayFromZero);
                double prevAttempted = Convert.ToDouble(dt_stu.Rows[i]["PrevCreditAttempted"]);
                prevAttempted = Math.Round(prevAttempted, 3, MidpointRounding.AwayFromZero);
                double prevGradePoints = Convert.ToDouble(dt_stu.Rows[i]["PrevGradePoints"]);
                prevGradePoints = Math.Round(prevGradePoints, 3, MidpointRounding.AwayFromZero);
                int prevNumRaisedGrades = Convert.ToInt32(dt_stu.Rows[i]["PrevNumRaisedGrades"]);

                // Filters the shared schedule table down to this student; stuRefNum is a long, so
                // the filter is a plain numeric comparison.
                DataTable dt_sch_stu = new DataView(dt_sch) { RowFilter = "StuRefNum = " + stuRefNum }.ToTable();


                // ByRef parameters
                double earned = 0.0;
                // earned and attempted start at 0 for each student and are filled through ref by
                // CalculateYearCumGPA; they become TotalGradePoints and TotalCreditAttempted.
                double attempted = 0.0;

                // Combines the prior totals with this student's schedule grades for the chosen
                // term and reports incompletes through b_hasincompletes, which decides IsRanked
                // below.
                double prevCumGPA = Grades.CalculateYearCumGPA(
                      true
                    , true
                    , dt_sch_stu
                    , dt_grdValues
                    , grd
                    , term
                    , nLicClientNum
                    , cur_school_year
                    , ResidentStatus
                    , prevGradePoints
                    , prevAttempted
                    , prevNumRaisedGrades
                    , ref b_hasincompletes
                    , ref earned
                    , ref attempted
                    );

                string gpa = "";
                // Only the 4.015 cap for client 1289 is applied here; the other client adjustments
                // of the Year branch are not part of this branch.
                if (nLicClientNum == 1289) // cap the GPA at 4.015 when the capped rank is selected
                {
                    if (ddl_alternate_rank.SelectedValue == "Capped")
                    {
                        if (prevCumGPA > 4.015)
                        {
                            prevCumGPA = 4.015;
                        }
                    }
                }
                prevCumGPA = Math.Round(prevCumGPA, num_gpa_decimal_places, MidpointRounding.AwayFromZero);
                gpa = prevCumGPA.ToString("N" + num_gpa_decimal_places);

                // Earned credit is computed by a separate call that starts from prevEarned.
                double totalCreditEarned = Grades.CalculateCumCredit(dt_sch_stu, dt_grdValues, grd, term, prevEarned);

                // create class rank DataTable
                dr = dt_schedule.NewRow();
                dr["StudentName"] = name;
                dr["Grade"] = grd.ToString();
                dr["End of Term"] = format;
                dr["ClassRank"] = "";
                dr["PercentTile"] = "";
                dr["PrevCreditEarned"] = prevEarned.ToString("N3");
                dr["TotalCreditEarned"] = totalCreditEarned.ToString("N3");
                dr["PrevCreditAttempted"] = prevAttempted.ToString("N3");
                dr["TotalCreditAttempted"] = attempted.ToString("N3");
                dr["PrevGradePoints"] = prevGradePoints.ToString("N3");
                dr["TotalGradePoints"] = earned.ToString("N3");

                dr["RankGroup"] = Grades.GetStudentClassRankGroup(grd, nLicClientNum, upgrade_for_year, Transported, ResidentStatus);
                dr["CumGPA"] = gpa;
                dr["CumGPA_ForOrdering"] = Convert.ToDouble(gpa);

                // A student is left out of the rank when no credits were attempted or an
                // incomplete was reported.
                if((attempted == 0.0) || (b_hasincompletes == true))
                {
                    dr["IsRanked"] = false;
                }
                else
                {
                    dr["IsRanked"] = true;
                }

                dt_schedule.Rows.Add(dr);

            }

            // The capped wording appears only for client 1289 with Capped selected; every other
            // case uses the plain header.
            if(nLicClientNum == 1289)
            {
                if (ddl_alternate_rank.SelectedValue == "Capped")
                {
                    lbl_header1.Text = "Grade " + grade + " Class Rank at the end of " + format + " capped at 4.015.";
                }
                else
                {
                    lbl_header1.Text = "Grade " + grade + " Class Rank at the end of " + format + ".";
                }
            }
            else
            {
                lbl_header1.Text = "Grade " + grade + " Class Rank at the end of " + format + ".";
            }
        }

        // Ranking runs once all rows exist, because each rank depends on every other student's
        // GPA; the result replaces the empty table set at the top.
        dt_stu_rank = Grades.CalculateClassRankSingleGrade(dt_schedule);
    }






    /// <summary>
    /// Binds the ranked table to gv_main_rank in the order returned, and a copy sorted by RankGroup
    /// then StudentName to gv_main_alpha.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        DataTable dt_stu_rank = new DataTable();
        search(out dt_stu_rank);

        gv_main_rank.DataSource = dt_stu_rank;
        gv_main_rank.DataBind();


        // The sort happens on a DataView copy, so dt_stu_rank keeps rank order for the first grid.
        DataView dv = new DataView(dt_stu_rank);
        dv.Sort = "RankGroup, StudentName"; //order by taking advantage of the static grade integers
        DataTable dt_sorted_byname = dv.ToTable();

        gv_main_alpha.DataSource = dt_sorted_byname;
        gv_main_alpha.DataBind();


        lbl_header1.Visible = true;

        // Print is enabled only after a search; Update refreshes the results panel during this
        // partial postback.
        btn_print.Enabled = true;
        update_panel_data.Update();


        // Choices are saved only after a search, so Page_Load restores the last settings that were
        // searched; rbl_Summer is not saved.
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);
    }


    /// <summary>
    /// Shows exactly one term radio list for the selected term type and sets the results panel
    /// height. An id outside the five cases changes nothing but still refreshes
    /// update_panel_search.
    /// </summary>
    protected void ResetPage() // Called when a Term Type gets selected and when the page first loads.
    {
        //We are going to take the User's selection from the Term Types and +then+ define what that custom format is for the next three segments.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value))
        {
            case 4: //QUARTER Format, Way of containing the 4 quarter choices for users.
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 450;
                break;
            case 2: //SEMESTER Format, Way of containing the 2 semester choices for users.
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 490;
                break;
            case 8: //TRIMESTER Format, Way of containing the 3 trimester choices for users.
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 470;
                break;
            case 11: //WEEK Format, Way of containing the 6 week choices for users.
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                btn_search.Enabled = true;
                pnl_data.Height = 410;
                break;
            case 35: //Summer Format, Way of containing the summer choices for users.
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                btn_search.Enabled = true;
                pnl_data.Height = 410;
                break;
        }

        update_panel_search.Update();
    }


    /// <summary>
    /// Only visibility changes here; no search runs until the search button is clicked.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ResetPage();
    }
}
