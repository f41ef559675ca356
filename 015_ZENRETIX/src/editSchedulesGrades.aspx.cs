/*
 * Loads one student's schedule and grade records into an editable grid and fills the credit and
 * GPA summary boxes above it. LoadStudentGrades reads the student ID, term filter and sort mode
 * from page members and the school year from Session. It queries the schedule twice: a display
 * query that keeps empty slots, and a stricter grading query whose rows feed the Grades credit and
 * GPA calculations. Fourteen blank rows are then appended to the schedule. Section,
 * enrolment-count and days-met lookups for the student's courses are stored in Session, and the
 * grid chosen by the midterm checkbox is bound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using TelmeLio;
using ScheduleThreadSafeUtils;
using ElsaVo;
using ZENRETIXUtilities;
using DorneNia;

public partial class edit_schedules_grades : System.Web.UI.Page
{

    /// <summary>
    /// Runs the whole load in a fixed order: resolve table names, query the student and schedule,
    /// compute the summary figures, pad and bind the grid, then call ShowHideGradingTerms,
    /// LoadGradeRows and LoadNewCoursesDDL. Each call reruns every query and replaces the four
    /// Session tables.
    /// </summary>
    protected void LoadStudentGrades()
    {
        // Student, grade, course, section, teacher and room tables are resolved per school year,
        // and some also per building, so the same SQL reads a different physical table for each
        // year and building.
        string tbl_STUDENTS = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_SCHEDULEGRADES = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tbl_SCHEDULEGRADESOTHER = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string a_COURSES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string a_COURSESECTIONS = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string a_TEACHERS = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string a_ROOMS = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        // The term, term-type and grading-scheme tables are named directly and do not vary by year
        // or building.
        string tbl_TERMS = "Static_Terms";
        string tbl_TERMTYPE = "Static_TermTypes";

        string tbl_GRADINGSCHEMES = "static_gradingschemes";

        // A missing Session value converts to 0 here, which fails the 2021 check below and selects
        // the CourseNum display column.
        short studentsSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The building number goes through Convert.ToInt16, so it must fit in a 16-bit signed
        // value before it is widened to Int32.
        Int32 lic_Number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The numeric student ID is concatenated straight into the first three queries as the
        // StudentID condition.
        Int32 studentIDNum = Convert.ToInt32(pStuIDNum);
        String Filter_Exp = String.Empty;
        // A TermFilter of 0 adds no term condition. Any other value uses
        // BuildTermFilterExpression. That text goes after the building condition in the display
        // query and between the StudentID and building conditions in the grading query. It must
        // therefore start with its own connector and use only the aliases s, sg, c and cs that
        // both queries share.
        if (TermFilter == 0)
        {
            Filter_Exp = "";
        }
        else
        {
            Filter_Exp = BuildTermFilterExpression() + " ";
        }

        // Get the StuRefNum from the students table that needs there grades
        DataTable dt_mainStudent = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.Grade , IFNULL(s.ResidentStatus, 0) AS ResidentStatus FROM " + tbl_STUDENTS + " s WHERE s.StudentID = " + studentIDNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";");

        // The UserCourseID should only display for 2021+
        string sqlString = "SELECT s.StuRefNum , s.Grade , IFNULL(s.ResidentStatus, 0) AS ResidentStatus , IFNULL(c.CourseNum, 0) AS CourseNum ";
        // Both branches name the column CourseNumDisplay, so the grid binds to one name whatever
        // the year. CAST AS SIGNED returns UserCourseID as a number rather than text.
        if (studentsSchoolYear >= 2021) { sqlString = sqlString + ", CAST(c.UserCourseID AS SIGNED) AS CourseNumDisplay "; }
        else { sqlString = sqlString + ", IFNULL(c.CourseNum, 0) AS CourseNumDisplay "; }

        // The joins start from the student and are all LEFT JOINs, so a student with no schedule
        // still yields one row. That row has CourseNum 0, TermCode 0 and Period '-' after the null
        // handling. Nulls become 0 so the Convert calls below never see DBNull. SemTri is a
        // placeholder column filled in the loop that follows.
        sqlString = sqlString
            + ", c.CourseName , c.IsTermExam , c.CourseTermType , IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID , IFNULL(cs.TermCode, 0) AS TermCode , IFNULL(cs.SectionID, 0) AS SectionID , 0 AS SemTri , CAST((CASE WHEN cs.Period IS NULL THEN '-' ELSE cs.Period END) AS CHAR) AS Period , (CASE WHEN cs.Capacity IS NULL THEN 0 ELSE cs.Capacity END) AS Capacity , (CASE WHEN sg.SectionLock IS NULL THEN 0 ELSE sg.SectionLock END) AS SectionLock , (CASE WHEN sg.AutoSequenceID IS NULL THEN 0 ELSE sg.AutoSequenceID END) AS AutoSequenceID , (CASE WHEN sg.ExamGrade IS NULL THEN 0 ELSE sg.ExamGrade END) AS ExamGrade , (CASE WHEN sg.YearGrade IS NULL THEN 0 ELSE sg.YearGrade END) AS YearGrade , (CASE WHEN sg.Qtr1Grade IS NULL THEN 0 ELSE sg.Qtr1Grade END) AS Qtr1Grade , (CASE WHEN sg.Qtr2Grade IS NULL THEN 0 ELSE sg.Qtr2Grade END) AS Qtr2Grade , (CASE WHEN sg.Qtr3Grade IS NULL THEN 0 ELSE sg.Qtr3Grade END) AS Qtr3Grade , (CASE WHEN sg.Qtr4Grade IS NULL THEN 0 ELSE sg.Qtr4Grade END) AS Qtr4Grade , (CASE WHEN sg.Sem1Grade IS NULL THEN 0 ELSE sg.Sem1Grade END) AS Sem1Grade , (CASE WHEN sg.Sem2Grade IS NULL THEN 0 ELSE sg.Sem2Grade END) AS Sem2Grade , (CASE WHEN sg.Tri1Grade IS NULL THEN 0 ELSE sg.Tri1Grade END) AS Tri1Grade , (CASE WHEN sg.Tri2Grade IS NULL THEN 0 ELSE sg.Tri2Grade END) AS Tri2Grade , (CASE WHEN sg.Tri3Grade IS NULL THEN 0 ELSE sg.Tri3Grade END) AS Tri3Grade , (CASE WHEN sg.Hex1Grade IS NULL THEN 0 ELSE sg.Hex1Grade END) AS Hex1Grade , (CASE WHEN sg.Hex2Grade IS NULL THEN 0 ELSE sg.Hex2Grade END) AS Hex2Grade , (CASE WHEN sg.Hex3Grade IS NULL THEN 0 ELSE sg.Hex3Grade END) AS Hex3Grade , (CASE WHEN sg.Hex4Grade IS NULL THEN 0 ELSE sg.Hex4Grade END) AS Hex4Grade , (CASE WHEN sg.Hex5Grade IS NULL THEN 0 ELSE sg.Hex5Grade END) AS Hex5Grade , (CASE WHEN sg.Hex6Grade IS NULL THEN 0 ELSE sg.Hex6Grade END) AS Hex6Grade , (CASE WHEN sg.SummerGrade IS NULL THEN 0 ELSE sg.SummerGrade END) AS SummerGrade , (CASE WHEN sg.ExamGradeMid IS NULL THEN 0 ELSE sg.ExamGradeMid END) AS ExamGradeMid , (CASE WHEN sg.YearGradeMid IS NULL THEN 0 ELSE sg.YearGradeMid END) AS YearGradeMid , (CASE WHEN sg.Qtr1GradeMid IS NULL THEN 0 ELSE sg.Qtr1GradeMid END) AS Qtr1GradeMid , (CASE WHEN sg.Qtr2GradeMid IS NULL THEN 0 ELSE sg.Qtr2GradeMid END) AS Qtr2GradeMid , (CASE WHEN sg.Qtr3GradeMid IS NULL THEN 0 ELSE sg.Qtr3GradeMid END) AS Qtr3GradeMid , (CASE WHEN sg.Qtr4GradeMid IS NULL THEN 0 ELSE sg.Qtr4GradeMid END) AS Qtr4GradeMid , (CASE WHEN sg.Sem1GradeMid IS NULL THEN 0 ELSE sg.Sem1GradeMid END) AS Sem1GradeMid , (CASE WHEN sg.Sem2GradeMid IS NULL THEN 0 ELSE sg.Sem2GradeMid END) AS Sem2GradeMid , (CASE WHEN sg.Tri1GradeMid IS NULL THEN 0 ELSE sg.Tri1GradeMid END) AS Tri1GradeMid , (CASE WHEN sg.Tri2GradeMid IS NULL THEN 0 ELSE sg.Tri2GradeMid END) AS Tri2GradeMid , (CASE WHEN sg.Tri3GradeMid IS NULL THEN 0 ELSE sg.Tri3GradeMid END) AS Tri3GradeMid , (CASE WHEN sg.Hex1GradeMid IS NULL THEN 0 ELSE sg.Hex1GradeMid END) AS Hex1GradeMid , (CASE WHEN sg.Hex2GradeMid IS NULL THEN 0 ELSE sg.Hex2GradeMid END) AS Hex2GradeMid , (CASE WHEN sg.Hex3GradeMid IS NULL THEN 0 ELSE sg.Hex3GradeMid END) AS Hex3GradeMid , (CASE WHEN sg.Hex4GradeMid IS NULL THEN 0 ELSE sg.Hex4GradeMid END) AS Hex4GradeMid , (CASE WHEN sg.Hex5GradeMid IS NULL THEN 0 ELSE sg.Hex5GradeMid END) AS Hex5GradeMid , (CASE WHEN sg.Hex6GradeMid IS NULL THEN 0 ELSE sg.Hex6GradeMid END) AS Hex6GradeMid , (CASE WHEN sg.SummerGradeMid IS NULL THEN 0 ELSE sg.SummerGradeMid END) AS SummerGradeMid , (CASE WHEN sg.TermComment IS NULL THEN 0 ELSE sg.TermComment END) AS TermComment , (CASE WHEN sg.MidtermComment IS NULL THEN 0 ELSE sg.MidtermComment END) AS MidtermComment , x1.TermCodeDesc , cs.Teacher AS TeacherNumber , xt.Teacher , cs.Room AS RoomNumber , xr.Room , DATE_FORMAT(sg.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_STUDENTS + " s LEFT JOIN " + tbl_SCHEDULEGRADES + " sg ON s.StuRefNum = sg.StuRefNum LEFT JOIN " + a_COURSES + " c ON c.CourseNum = sg.Courses LEFT JOIN " + a_COURSESECTIONS + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections LEFT JOIN " + a_TEACHERS + " xt ON cs.Teacher = xt.TeacherNumber LEFT JOIN " + a_ROOMS + " xr ON cs.Room = xr.RoomNumber LEFT JOIN " + tbl_TERMS + " x1 ON cs.TermCode = x1.TermCode WHERE s.StudentID = " + studentIDNum + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + Filter_Exp + "ORDER BY cs.TermCode, cs.Period;";


        // Fills SemTri for every row so the schedule can later be sorted by it ahead of period.
        DataTable dt_studentSchedule = DataAccess.RunSqlQuerywithDataTable(sqlString);
        foreach (DataRow dr in dt_studentSchedule.Rows)
        {
            // TermCode 0 covers the empty-schedule row and any section without a term. These rows
            // get the fixed value 99 instead of a call to DetermineSemTriFromTermCode.
            if (Convert.ToInt16(dr["TermCode"]) == 0)
            {
                dr["SemTri"] = 99;
            }
            else
            {
                // The result depends on both the section's term code and the page's
                // SortSchedulesBy setting, so changing the sort mode can regroup the same rows.
                dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(Convert.ToInt32(SortSchedulesBy), Convert.ToInt16(dr["TermCode"]));
            }
        }

        // Unlike the display query, every join here is INNER, so only schedule records that match
        // a course, a section and a grading scheme reach the credit and GPA math. It adds the
        // course weight, credit and GPA values, the grading-scheme flags, and the credit and
        // college overrides. It applies the same term filter, so the summary figures follow the
        // filter shown in the grid.
        string sqlString2 = "SELECT s.StuRefNum , s.Grade , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , c.CourseNum , c.CourseName , c.IsTermExam , c.CourseTermType , c.Weight , c.GradCreditVal , c.GradingScale , c.GpaVal , (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , (CASE WHEN cs.TermCode IS NULL THEN 0 ELSE cs.TermCode END) AS TermCode , (CASE WHEN cs.SectionID IS NULL THEN 0 ELSE cs.SectionID END) AS SectionID , CAST((CASE WHEN cs.Period IS NULL THEN '-' ELSE cs.Period END) AS CHAR) AS Period , (CASE WHEN cs.Capacity IS NULL THEN 0 ELSE cs.Capacity END) AS Capacity , (CASE WHEN sg.SectionLock IS NULL THEN 0 ELSE sg.SectionLock END) AS SectionLock , (CASE WHEN sg.AutoSequenceID IS NULL THEN 0 ELSE sg.AutoSequenceID END) AS AutoSequenceID , (CASE WHEN sg.ExamGrade IS NULL THEN 0 ELSE sg.ExamGrade END) AS ExamGrade , (CASE WHEN sg.YearGrade IS NULL THEN 0 ELSE sg.YearGrade END) AS YearGrade , (CASE WHEN sg.Qtr1Grade IS NULL THEN 0 ELSE sg.Qtr1Grade END) AS Qtr1Grade , (CASE WHEN sg.Qtr2Grade IS NULL THEN 0 ELSE sg.Qtr2Grade END) AS Qtr2Grade , (CASE WHEN sg.Qtr3Grade IS NULL THEN 0 ELSE sg.Qtr3Grade END) AS Qtr3Grade , (CASE WHEN sg.Qtr4Grade IS NULL THEN 0 ELSE sg.Qtr4Grade END) AS Qtr4Grade , (CASE WHEN sg.Sem1Grade IS NULL THEN 0 ELSE sg.Sem1Grade END) AS Sem1Grade , (CASE WHEN sg.Sem2Grade IS NULL THEN 0 ELSE sg.Sem2Grade END) AS Sem2Grade , (CASE WHEN sg.Tri1Grade IS NULL THEN 0 ELSE sg.Tri1Grade END) AS Tri1Grade , (CASE WHEN sg.Tri2Grade IS NULL THEN 0 ELSE sg.Tri2Grade END) AS Tri2Grade , (CASE WHEN sg.Tri3Grade IS NULL THEN 0 ELSE sg.Tri3Grade END) AS Tri3Grade , (CASE WHEN sg.Hex1Grade IS NULL THEN 0 ELSE sg.Hex1Grade END) AS Hex1Grade , (CASE WHEN sg.Hex2Grade IS NULL THEN 0 ELSE sg.Hex2Grade END) AS Hex2Grade , (CASE WHEN sg.Hex3Grade IS NULL THEN 0 ELSE sg.Hex3Grade END) AS Hex3Grade , (CASE WHEN sg.Hex4Grade IS NULL THEN 0 ELSE sg.Hex4Grade END) AS Hex4Grade , (CASE WHEN sg.Hex5Grade IS NULL THEN 0 ELSE sg.Hex5Grade END) AS Hex5Grade , (CASE WHEN sg.Hex6Grade IS NULL THEN 0 ELSE sg.Hex6Grade END) AS Hex6Grade , (CASE WHEN sg.SummerGrade IS NULL THEN 0 ELSE sg.SummerGrade END) AS SummerGrade , (CASE WHEN sg.ExamGradeMid IS NULL THEN 0 ELSE sg.ExamGradeMid END) AS ExamGradeMid , (CASE WHEN sg.YearGradeMid IS NULL THEN 0 ELSE sg.YearGradeMid END) AS YearGradeMid , (CASE WHEN sg.Qtr1GradeMid IS NULL THEN 0 ELSE sg.Qtr1GradeMid END) AS Qtr1GradeMid , (CASE WHEN sg.Qtr2GradeMid IS NULL THEN 0 ELSE sg.Qtr2GradeMid END) AS Qtr2GradeMid , (CASE WHEN sg.Qtr3GradeMid IS NULL THEN 0 ELSE sg.Qtr3GradeMid END) AS Qtr3GradeMid , (CASE WHEN sg.Qtr4GradeMid IS NULL THEN 0 ELSE sg.Qtr4GradeMid END) AS Qtr4GradeMid , (CASE WHEN sg.Sem1GradeMid IS NULL THEN 0 ELSE sg.Sem1GradeMid END) AS Sem1GradeMid , (CASE WHEN sg.Sem2GradeMid IS NULL THEN 0 ELSE sg.Sem2GradeMid END) AS Sem2GradeMid , (CASE WHEN sg.Tri1GradeMid IS NULL THEN 0 ELSE sg.Tri1GradeMid END) AS Tri1GradeMid , (CASE WHEN sg.Tri2GradeMid IS NULL THEN 0 ELSE sg.Tri2GradeMid END) AS Tri2GradeMid , (CASE WHEN sg.Tri3GradeMid IS NULL THEN 0 ELSE sg.Tri3GradeMid END) AS Tri3GradeMid , (CASE WHEN sg.Hex1GradeMid IS NULL THEN 0 ELSE sg.Hex1GradeMid END) AS Hex1GradeMid , (CASE WHEN sg.Hex2GradeMid IS NULL THEN 0 ELSE sg.Hex2GradeMid END) AS Hex2GradeMid , (CASE WHEN sg.Hex3GradeMid IS NULL THEN 0 ELSE sg.Hex3GradeMid END) AS Hex3GradeMid , (CASE WHEN sg.Hex4GradeMid IS NULL THEN 0 ELSE sg.Hex4GradeMid END) AS Hex4GradeMid , (CASE WHEN sg.Hex5GradeMid IS NULL THEN 0 ELSE sg.Hex5GradeMid END) AS Hex5GradeMid , (CASE WHEN sg.Hex6GradeMid IS NULL THEN 0 ELSE sg.Hex6GradeMid END) AS Hex6GradeMid , (CASE WHEN sg.SummerGradeMid IS NULL THEN 0 ELSE sg.SummerGradeMid END) AS SummerGradeMid , (CASE WHEN sg.TermComment IS NULL THEN 0 ELSE sg.TermComment END) AS TermComment , (CASE WHEN sg.MidtermComment IS NULL THEN 0 ELSE sg.MidtermComment END) AS MidtermComment , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride , IFNULL(sg.CollegeCreditEarned , 0) AS CollegeCreditEarned , sg.CollegeGradeEarned FROM " + tbl_STUDENTS + " s INNER JOIN " + tbl_SCHEDULEGRADES + " sg ON s.StuRefNum = sg.StuRefNum INNER JOIN " + a_COURSES + " c ON c.CourseNum = sg.Courses INNER JOIN " + a_COURSESECTIONS + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections INNER JOIN " + tbl_GRADINGSCHEMES + " gs ON gs.GradingSchemeID = c.GradingSchemeID WHERE s.StudentID = " + studentIDNum + " " + Filter_Exp + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";";
        DataTable dt_schedulesASGrades = DataAccess.RunSqlQuerywithDataTable(sqlString2);

        // This requires the student lookup to have returned at least one row; an unknown StudentID
        // makes Rows[0] throw before anything is bound.
        long studentStuRefNum = Convert.ToInt64(dt_mainStudent.Rows[0]["StuRefNum"]);
        // The student's current Grade value is the grade level passed to every credit and GPA call
        // below.
        int GradeLevelToPullGPAFrom = Convert.ToInt32(dt_mainStudent.Rows[0]["Grade"]);

        // The client number drives both the GPA rounding setting and the GPA calculations.
        Int32 iAssuranceLicenseNum = Lic_Specs.GetClientNumAsLong();

        // The value is used as the decimal count in "N" format strings. For example, 2 makes a GPA
        // of 3.4567 display as 3.46.
        Int32 iGPARounding = Lic_Specs.RoundGPAToXPlacesClientSetting(iAssuranceLicenseNum);
        // Reads the same Session year as studentsSchoolYear, as an Int32 for the GPA calls.
        Int32 gtypescheduleSchoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        int residentStatus = Convert.ToInt32(dt_mainStudent.Rows[0]["ResidentStatus"]);

        // Get the student grade values from the DB.
        DataTable dt_gradevalues = Grades.LoadSysInfoGradeValues(11);

        // Load previous year's data from db
        DataTable dt_prev_year = DataAccess.RunSqlQuerywithDataTable("SELECT Earned, Attempted, GradePoints, PrevNumRaisedGrades FROM " + tbl_SCHEDULEGRADESOTHER + " WHERE StuRefNum = " + studentStuRefNum + ";");
        // A student with no row in the prior-years table keeps all four values at zero, so the
        // previous figures display as 0.000.
        double prevYrsearned = 0.0, prevYrsattempted = 0.0, prevYrsgraded = 0.0;
        int prevYrsearned_numberRaised = 0;
        if (dt_prev_year.Rows.Count > 0)
        {
            // Only the first matching row is read. Each value is rounded to three places away from
            // zero, so 12.3455 becomes 12.346.
            prevYrsearned = Math.Round(Convert.ToDouble(dt_prev_year.Rows[0]["Earned"]), 3, MidpointRounding.AwayFromZero);
            prevYrsattempted = Math.Round(Convert.ToDouble(dt_prev_year.Rows[0]["Attempted"]), 3, MidpointRounding.AwayFromZero);
            prevYrsgraded = Math.Round(Convert.ToDouble(dt_prev_year.Rows[0]["GradePoints"]), 3, MidpointRounding.AwayFromZero);
            prevYrsearned_numberRaised = Convert.ToInt32(dt_prev_year.Rows[0]["PrevNumRaisedGrades"]);  // Grades prior to Grade Level set...
        }


        // This value is passed as the grade-level argument to CalculateCumCredit and to the
        // current and total GPA calls; the previous-years call passes 0 instead.
        int iGradeLevelGPA = 3;

        // Current-year earned credit comes only from the grading-query rows. It is later shown as
        // the year figure and added to the prior-years credit.
        double yearsearned = Grades.CalculateCumCredit(dt_schedulesASGrades, dt_gradevalues, GradeLevelToPullGPAFrom, iGradeLevelGPA, 0.0);

        // These are ref accumulators. Each GPA call writes into its own pair of doubles, and
        // dualCreditsCheckOff is shared by all three. Because it is shared, the second and third
        // calls start from whatever flag value the earlier call left.
        bool dualCreditsCheckOff = false;
        double dualyearsattempted = 0.0, dualyearsgraded = 0.0, gradeLevelOneEarned_denom = 0.0, gradeLevelOneEarned_num = 0.0, dualyearsearned = 0.0, dualyearsattempted_denom = 0.0;

        // This is the previous-years GPA call, with grade level 0 and both leading flags true. Its
        // two ref outputs are not displayed below.
        double prevYearsCumulativeGPA = Grades.CalculateYearCumGPA(true, true, dt_schedulesASGrades, dt_gradevalues, GradeLevelToPullGPAFrom, 0,
                                                                   iAssuranceLicenseNum, gtypescheduleSchoolYear, residentStatus,
                                                                   prevYrsgraded, prevYrsattempted, prevYrsearned_numberRaised,
                                                                   ref dualCreditsCheckOff, ref gradeLevelOneEarned_denom, ref dualyearsearned);
        // This is the current-year call, with the second flag false. Its last two ref arguments
        // receive the year grade points and attempted credit shown in txt_year_grade_points and
        // txt_year_attempted.
        double currentYearsCumulativeGPA = Grades.CalculateYearCumGPA(true, false, dt_schedulesASGrades, dt_gradevalues, GradeLevelToPullGPAFrom, iGradeLevelGPA,
                                                                      iAssuranceLicenseNum, gtypescheduleSchoolYear, residentStatus,
                                                                      prevYrsgraded, prevYrsattempted, prevYrsearned_numberRaised,
                                                                      ref dualCreditsCheckOff, ref dualyearsgraded, ref dualyearsattempted);

        // This total call uses the same flags as the previous-years call but the year's grade
        // level. By the same argument positions, gradeLevelOneEarned_num receives total grade
        // points and dualyearsattempted_denom receives total attempted credit.
        double totalCumulativeGPA = Grades.CalculateYearCumGPA(true, true, dt_schedulesASGrades, dt_gradevalues, GradeLevelToPullGPAFrom, iGradeLevelGPA,
                                                               iAssuranceLicenseNum, gtypescheduleSchoolYear, residentStatus,
                                                               prevYrsgraded, prevYrsattempted, prevYrsearned_numberRaised,
                                                               ref dualCreditsCheckOff, ref gradeLevelOneEarned_num, ref dualyearsattempted_denom);

        // Credit and grade-point figures always show three decimals; only the GPA boxes use the
        // client rounding setting.
        this.txt_previous_earned.Text = prevYrsearned.ToString("N3");
        this.txt_previous_attempted.Text = prevYrsattempted.ToString("N3");
        this.txt_previous_grade_points.Text = prevYrsgraded.ToString("N3");
        this.txt_previous_cum_gpa.Text = prevYearsCumulativeGPA.ToString("N" + iGPARounding);

        // Year earned comes from CalculateCumCredit, while the year attempted and grade points
        // come from the ref outputs of the current-year GPA call.
        this.txt_year_earned.Text = yearsearned.ToString("N3");
        this.txt_year_attempted.Text = dualyearsattempted.ToString("N3");
        this.txt_year_grade_points.Text = dualyearsgraded.ToString("N3");
        this.txt_year_cum_gpa.Text = currentYearsCumulativeGPA.ToString("N" + iGPARounding);  // Local Var Is Current Years GPA from this student's study. Not yearly average gpa.

        // Total earned is computed here rather than taken from a GPA call, for example 18.500
        // prior plus 6.250 this year gives 24.750.
        double totalEarned = prevYrsearned + yearsearned;
        this.txt_total_earned.Text = totalEarned.ToString("N3");
        this.txt_total_attempted.Text = dualyearsattempted_denom.ToString("N3");
        this.txt_total_grade_points.Text = gradeLevelOneEarned_num.ToString("N3");
        this.txt_total_cum_gpa.Text = totalCumulativeGPA.ToString("N" + iGPARounding);

        // Setting the sort only affects the view. ToTable copies the rows out in sorted order, so
        // the blank rows added next land after all real rows.
        dt_studentSchedule.DefaultView.Sort = "SemTri, Period, TermCode, CourseName";
        dt_studentSchedule = dt_studentSchedule.DefaultView.ToTable();
        // Runs for i from 1 to 14 and appends fourteen blank rows with zero or empty values.
        // CourseNumDisplay, SemTri and UpdateDate are not set on them and stay null.
        for (int i = 1; i < 15; i++)
        {
            DataRow newrow = dt_studentSchedule.NewRow();
            newrow["StuRefNum"] = studentStuRefNum;
            newrow["Grade"] = GradeLevelToPullGPAFrom;
            newrow["ResidentStatus"] = residentStatus;
            newrow["CourseNum"] = 0;
            newrow["CourseName"] = "";
            newrow["IsTermExam"] = 0;
            newrow["CourseTermType"] = 0;
            newrow["GradingSchemeID"] = 0;
            newrow["TermCode"] = 0;
            newrow["SectionID"] = 0;
            newrow["Period"] = "-";
            newrow["Capacity"] = 0;
            newrow["SectionLock"] = 0;
            newrow["AutoSequenceID"] = 0;
            newrow["ExamGrade"] = 0;
            newrow["YearGrade"] = 0;
            newrow["Qtr1Grade"] = 0;
            newrow["Qtr2Grade"] = 0;
            newrow["Qtr3Grade"] = 0;
            newrow["Qtr4Grade"] = 0;
            newrow["Sem1Grade"] = 0;
            newrow["Sem2Grade"] = 0;
            newrow["Tri1Grade"] = 0;
            newrow["Tri2Grade"] = 0;
            newrow["Tri3Grade"] = 0;
            newrow["Hex1Grade"] = 0;
            newrow["Hex2Grade"] = 0;
            newrow["Hex3Grade"] = 0;
            newrow["Hex4Grade"] = 0;
            newrow["Hex5Grade"] = 0;
            newrow["Hex6Grade"] = 0;
            newrow["SummerGrade"] = 0;
            newrow["ExamGradeMid"] = 0;
            newrow["YearGradeMid"] = 0;
            newrow["Qtr1GradeMid"] = 0;
            newrow["Qtr2GradeMid"] = 0;
            newrow["Qtr3GradeMid"] = 0;
            newrow["Qtr4GradeMid"] = 0;
            newrow["Sem1GradeMid"] = 0;
            newrow["Sem2GradeMid"] = 0;
            newrow["Tri1GradeMid"] = 0;
            newrow["Tri2GradeMid"] = 0;
            newrow["Tri3GradeMid"] = 0;
            newrow["Hex1GradeMid"] = 0;
            newrow["Hex2GradeMid"] = 0;
            newrow["Hex3GradeMid"] = 0;
            newrow["Hex4GradeMid"] = 0;
            newrow["Hex5GradeMid"] = 0;
            newrow["Hex6GradeMid"] = 0;
            newrow["SummerGradeMid"] = 0;
            newrow["TermComment"] = 0;
            newrow["MidtermComment"] = 0;
            newrow["TermCodeDesc"] = "";
            newrow["TeacherNumber"] = 0;
            newrow["Teacher"] = "";
            newrow["RoomNumber"] = 0;
            newrow["Room"] = "";
            dt_studentSchedule.Rows.Add(newrow);
        }

        // Collects course numbers from the padded schedule for the section lookups below. Blank
        // rows and empty-schedule rows have CourseNum 0 and are skipped. A course listed twice
        // appears twice in both the string and the list. For example, rows with 101, 0 and 205
        // give "101,205".
        string courseNumStringALL = "";
        List<int> listTotalCourses = new List<int>();
        for (short i = 0; i < dt_studentSchedule.Rows.Count; i++)
        {  // Build a string of the courses we need to pull back to check assuracne....
            // A CourseNum that fails Convert.ToInt16, such as one above 32767, is dropped from
            // both the string and the list by the empty catch.
            try
            {
                short courseNumbersAll = Convert.ToInt16(dt_studentSchedule.Rows[i]["CourseNum"]);
                if (courseNumbersAll > 0)
                {
                    if (courseNumStringALL.Length == 0)
                    {
                        courseNumStringALL = Convert.ToString(courseNumbersAll);
                    }
                    else
                    {
                        courseNumStringALL = courseNumStringALL + "," + Convert.ToString(courseNumbersAll);
                    }
                    listTotalCourses.Add(courseNumbersAll);
                }
            }
            catch
            {
            }
        }


        // Each query has a branch for when the student has no courses. That branch matches only
        // course number 0, so no empty IN () list is ever generated.
        string sqlSectionsThisStudent = "";
        string sqlSubDDLContents = "";
        string sqlSectionStudentCount = "";
        if (courseNumStringALL.Length > 0)
        {

            // GROUP BY reduces the sections to one row per course and term pair for the student's
            // courses.
            sqlSectionsThisStudent = "SELECT CourseNum,TermCode FROM " + a_COURSESECTIONS + " WHERE CourseNum IN (" + courseNumStringALL + ") GROUP BY CourseNum, TermCode ORDER BY CourseNum ASC, TermCode ASC;";

            // iSection,Period,iTermCode,Tc, Tt, T, R all pulled from (Courses+coursesections)
            sqlSubDDLContents = "SELECT cs.SectionID , c.CourseTermType , c.CourseNum , cs.Capacity , cs.Period , cs.TermCode , IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort , IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc , (CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher , (CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END) AS Room FROM " + a_COURSES + " c INNER JOIN " + a_COURSESECTIONS + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + a_TEACHERS + " xt ON cs.Teacher = xt.TeacherNumber LEFT JOIN " + a_ROOMS + " xr ON cs.Room = xr.RoomNumber LEFT JOIN " + tbl_TERMS + " x1 ON cs.TermCode = x1.TermCode LEFT JOIN " + tbl_TERMTYPE + " x2 ON c.CourseTermType = x2.TermTypeID WHERE c.CourseNum IN (" + courseNumStringALL + ") ORDER BY c.CourseNum ASC, cs.TermCode ASC , cs.Period ASC, xt.Teacher ASC;";

            // i# of students, iSection, iCourse
            sqlSectionStudentCount = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount FROM " + tbl_SCHEDULEGRADES + " sg INNER JOIN " + tbl_STUDENTS + " s ON sg.StuRefNum = s.StuRefNum WHERE s.DbBuildingNumber = " + lic_Number + " AND s.IsMember > 0 AND sg.Courses IN (" + courseNumStringALL + ") GROUP BY sg.Courses, sg.Sections;";
        }
        else
        {
            sqlSectionsThisStudent = "SELECT CourseNum ,TermCode FROM " + a_COURSESECTIONS + " WHERE CourseNum = 0 GROUP BY CourseNum, TermCode ORDER BY CourseNum ASC, TermCode ASC;";
            sqlSubDDLContents = "SELECT cs.SectionID , c.CourseNum , cs.Period , cs.Capacity, cs.TermCode , IFNULL(x2.TermTypeDescShort, '-') AS TermTypeDescShort , IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc , (CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher , (CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END) AS Room FROM " + a_COURSES + " c INNER JOIN " + a_COURSESECTIONS + " cs ON c.CourseNum = cs.CourseNum LEFT JOIN " + a_TEACHERS + " xt ON cs.Teacher = xt.TeacherNumber LEFT JOIN " + a_ROOMS + " xr ON cs.Room = xr.RoomNumber LEFT JOIN " + tbl_TERMS + " x1 ON cs.TermCode = x1.TermCode LEFT JOIN " + tbl_TERMTYPE + " x2 ON c.CourseTermType = x2.TermTypeID WHERE c.CourseNum = 0 ORDER BY c.CourseNum ASC, cs.TermCode ASC , cs.Period ASC, xt.Teacher ASC;";
            sqlSectionStudentCount = "SELECT sg.Courses , sg.Sections , COUNT(DISTINCT sg.StuRefNum) AS StuCount FROM " + tbl_SCHEDULEGRADES + " sg  INNER JOIN " + tbl_STUDENTS + " s ON sg.StuRefNum = s.StuRefNum WHERE s.DbBuildingNumber = " + lic_Number + " AND s.IsMember > 0 AND sg.Courses = 0 GROUP BY sg.Courses, sg.Sections;";
        }
        // All three tables are fetched even when the student has no courses, so the Session
        // entries below are always replaced.
        DataTable dt_sections = DataAccess.RunSqlQuerywithDataTable(sqlSectionsThisStudent);
        DataTable dt_subs_for_DDL = DataAccess.RunSqlQuerywithDataTable(sqlSubDDLContents);
        // Gets Student Count per Section
        DataTable dt_section_count = DataAccess.RunSqlQuerywithDataTable(sqlSectionStudentCount);

        // The list passed here may contain duplicate course numbers, as built above.
        DataTable dt_DaysMetAll = Courses.InMem_InitDaysMetForACourseSection(listTotalCourses);

        // Stores the lookups in Session so they outlive this request; every call overwrites all
        // four.
        Session["AllSectionTermsThisStudent"] = dt_sections;
        Session["SectionDDL"] = dt_subs_for_DDL;              // Contains all sections for a course. term, period, capacitly, teacher, room....
        Session["StudentSectionCount"] = dt_section_count;    // Count of students in a given section by studystu courses and sections
        Session["DaysMetAllCourses"] = dt_DaysMetAll;
        // Both grids bind the same padded table; the checkbox only chooses which one is visible.
        if (cb_midterms.Checked == false)
        {
            gv_main.DataSource = dt_studentSchedule;
            gv_main.DataBind();
            gv_main.Visible = true;
            gv_main_midterm.Visible = false;
            // The table always holds the 14 blank rows, so 15 or fewer means at most one row came
            // from the query. One such row plus 14 gives 15 and disables header cell 3; two rows
            // give 16 and leave it enabled.
            if (dt_studentSchedule.Rows.Count <= 15)
            {
                gv_main.HeaderRow.Cells[3].Enabled = false;
            }
        }
        else
        {
            // The midterm grid receives the same rows, including the *Mid grade columns, and gets
            // the same header-cell rule.
            gv_main_midterm.DataSource = dt_studentSchedule;
            gv_main_midterm.DataBind();
            gv_main_midterm.Visible = true;
            gv_main.Visible = false;
            if (dt_studentSchedule.Rows.Count <= 15)
            {
                gv_main_midterm.HeaderRow.Cells[3].Enabled = false;
            }
        }
        // These run only after a grid is bound and the Session tables are set, and always in this
        // order.
        ShowHideGradingTerms(dt_studentSchedule);
        LoadGradeRows();

        LoadNewCoursesDDL();
    }
}
