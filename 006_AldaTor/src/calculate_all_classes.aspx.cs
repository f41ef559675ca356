/*
 * Serves a gradebook page that turns away substitute users without gradebook access and office
 * users. On first load it hides the success area and shows a send-to-office link only when the
 * Grades check allows it. It also offers two query helpers that return DataTables: one lists a
 * teacher's course sections, and one lists every student's grades and weights in one section. Both
 * helpers resolve table names per school year (and building) through SqlTableDefinitions before
 * building the SQL.
 */
using TelmeLio;
using BririVio;
using AldaTor;
using DorneNia;
using System;
using System.Data;

public partial class calculate_all_classes : System.Web.UI.Page
{
    /// <summary>
    /// Progress user control declared for the page markup; nothing in this code sets it.
    /// </summary>
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.Button btn_execute;
    protected System.Web.UI.WebControls.PlaceHolder ph_success;
    protected System.Web.UI.UpdatePanel update_panel_links;
    protected System.Web.UI.WebControls.PlaceHolder ph_teacher_to_office;
    protected System.Web.UI.WebControls.LinkButton lb_teacher_to_office;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The access check and link setup run only on the first GET, so postbacks keep whatever
        // visibility the controls already have.
        if (!IsPostBack)
        {
            // Because && binds tighter than ||, this reads as (substitute AND no gradebook access)
            // OR office user. Convert turns missing session values into 0 or false. For example,
            // SubstituteNumber 3 with IsSubstituteGradebookAccess unset gives true && true, so the
            // user is redirected. A regular teacher with no session entries gives false || false
            // and stays.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                // The single-argument Response.Redirect ends the response, so the setup below runs
                // only for users who pass the check.
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            ph_success.Visible = false;

            this.ph_teacher_to_office.Visible = false;

            // The placeholder was hidden just above, so the link appears only when this check
            // returns true for "Grades".
            if (Grades.DisplayTeacherToOfficeLink("Grades"))
            {
                // link is set during page load, unlike gradebook which relies on jquery & ajax
                this.ph_teacher_to_office.Visible = true;

                string grade_number = Gradebook.GetGradeAcceptanceGrades();
                // The LinkButton renders its Text as HTML, so the br tag splits the label onto two
                // lines around the grade list.
                this.lb_teacher_to_office.Text = "Send Grades: " + grade_number + " <br> for All Courses to Office.";
            }

            else
            {
                //don't show the link
                this.ph_teacher_to_office.Visible = false;
            }

            // redundant, but harmless
            this.update_panel_links.Update();
        }
    } // page_load

    /// <summary>
    /// Returns one row per section where the teacher is the gradebook teacher, or is
    /// AdditionalTeacher1 with Teacher2GradebookAccess equal to 2. Rows are ordered by term and
    /// then course number, and a null GradingSchemeID comes back as 0.
    /// </summary>
    protected DataTable LoadTeacherCourseSections(int teacher_number)
    {
        // get a listing of all sections the teacher is a (co) teacher of
        string scLite = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string cs = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        return DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "c.CourseNum, " +
            "c.CourseName, " +
            "c.CourseTermType, " +
            "(CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID, " +
            "cs.SectionID, " +
            "cs.Period, " +
            "cs.TermCode " +
            "FROM " + scLite + " gc " +
            "JOIN " + cs + " cs ON gc.CourseNumber = cs.CourseNum AND gc.SectionID = cs.SectionID " +
            "JOIN " + courses + " c ON cs.CourseNum = c.CourseNum " +
            "WHERE (gc.TeacherNumber = " + teacher_number + " OR " +
            "(cs.AdditionalTeacher1 = " + teacher_number + " AND cs.Teacher2GradebookAccess = 2)) " +
            "ORDER BY cs.TermCode, c.CourseNum;");
    } // LoadTeacherCourseSections

    /// <summary>
    /// Returns one row per student grade record in the section. Each row carries the final grade
    /// and lock flag for every grading period, plus the course's term type, grading scheme and the
    /// per-period weights from the gradebook course table.
    /// </summary>
    protected DataTable LoadStudentGrades(int course_section_teacher_number, int course_number, int course_section_id)
    {
        // get a listing of all students and their grades in one course section
        string students = SqlTableDefinitions.GetAYearTablename("Students");
        string scgrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string cs = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string scLite = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        // Missing weights and grading scheme come back as 0 through IFNULL. The filter uses the
        // section's Teacher column, not the gradebook TeacherNumber or AdditionalTeacher1 used in
        // LoadTeacherCourseSections. The caller must therefore pass the section's Teacher value,
        // which can differ from the number that matched a section through AdditionalTeacher1.
        return DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "s.StuRefNum, " +
            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, " +
            "sg.GradesID, " +
            "sg.ExamGradeFinal, " +
            "sg.YearGradeFinal, " +
            "sg.Qtr1GradeFinal, " +
            "sg.Qtr2GradeFinal, " +
            "sg.Qtr3GradeFinal, " +
            "sg.Qtr4GradeFinal, " +
            "sg.Sem1GradeFinal, " +
            "sg.Sem2GradeFinal, " +
            "sg.Tri1GradeFinal, " +
            "sg.Tri2GradeFinal, " +
            "sg.Tri3GradeFinal, " +
            "sg.Hex1GradeFinal, " +
            "sg.Hex2GradeFinal, " +
            "sg.Hex3GradeFinal, " +
            "sg.Hex4GradeFinal, " +
            "sg.Hex5GradeFinal, " +
            "sg.Hex6GradeFinal, " +
            "sg.SummerGradeFinal, " +
            "sg.IsLockedExamGradeFinal, " +
            "sg.IsLockedYearGradeFinal, " +
            "sg.IsLockedQtr1GradeFinal, " +
            "sg.IsLockedQtr2GradeFinal, " +
            "sg.IsLockedQtr3GradeFinal, " +
            "sg.IsLockedQtr4GradeFinal, " +
            "sg.IsLockedSem1GradeFinal, " +
            "sg.IsLockedSem2GradeFinal, " +
            "sg.IsLockedTri1GradeFinal, " +
            "sg.IsLockedTri2GradeFinal, " +
            "sg.IsLockedTri3GradeFinal, " +
            "sg.IsLockedHex1GradeFinal, " +
            "sg.IsLockedHex2GradeFinal, " +
            "sg.IsLockedHex3GradeFinal, " +
            "sg.IsLockedHex4GradeFinal, " +
            "sg.IsLockedHex5GradeFinal, " +
            "sg.IsLockedHex6GradeFinal, " +
            "sg.IsLockedSummerGradeFinal, " +
            "sg.IsStudentStillInClass, " +
            "c.CourseNum, " +
            "c.CourseTermType, " +
            "IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID, " +
            "cs.SectionID, " +
            "cs.TermCode, " +
            // exam
            "IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightYear, " +
            "IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS1T1, " +
            "IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightT2, " +
            "IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS2T3, " +
            // periods
            "IFNULL(gc.YearGradeWeight, 0) AS YearGradeWeight, " +
            "IFNULL(gc.Qtr1GradeWeight, 0) AS Qtr1GradeWeight, " +
            "IFNULL(gc.Qtr2GradeWeight, 0) AS Qtr2GradeWeight, " +
            "IFNULL(gc.Qtr3GradeWeight, 0) AS Qtr3GradeWeight, " +
            "IFNULL(gc.Qtr4GradeWeight, 0) AS Qtr4GradeWeight, " +
            "IFNULL(gc.Sem1GradeWeight, 0) AS Sem1GradeWeight, " +
            "IFNULL(gc.Sem2GradeWeight, 0) AS Sem2GradeWeight, " +
            "IFNULL(gc.Tri1GradeWeight, 0) AS Tri1GradeWeight, " +
            "IFNULL(gc.Tri2GradeWeight, 0) AS Tri2GradeWeight, " +
            "IFNULL(gc.Tri3GradeWeight, 0) AS Tri3GradeWeight, " +
            "IFNULL(gc.Hex1GradeWeight, 0) AS Hex1GradeWeight, " +
            "IFNULL(gc.Hex2GradeWeight, 0) AS Hex2GradeWeight, " +
            "IFNULL(gc.Hex3GradeWeight, 0) AS Hex3GradeWeight, " +
            "IFNULL(gc.Hex4GradeWeight, 0) AS Hex4GradeWeight, " +
            "IFNULL(gc.Hex5GradeWeight, 0) AS Hex5GradeWeight, " +
            "IFNULL(gc.Hex6GradeWeight, 0) AS Hex6GradeWeight, " +
            "IFNULL(gc.SummerGradeWeight, 0) AS SummerGradeWeight " +
            "FROM " + students + " s " +
            "JOIN " + scgrades + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + cs + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID " +
            "JOIN " + courses + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + scLite + " gc ON gc.CourseNumber = sg.CourseNumber AND gc.SectionID = sg.SectionID " +
            "WHERE cs.Teacher = " + course_section_teacher_number + " AND cs.SectionID = " + course_section_id + " AND c.CourseNum = " + course_number + ";");
    } // LoadStudentGrades

} // page
