/*
 * Builds a gradebook table for one student in one course section and grading term, runs the shared
 * grade calculation over it, and provides data-binding handlers that copy a grid row's value into
 * a text box, drop-down or check box. DoCalculate first lays out the columns: four identity
 * columns, one text column per assignment, the computed-grade and lock columns, then one note
 * column per assignment. It then loads the student's enrollment by SQL, fills in scores by column
 * position, picks the stored grade and lock flag for the term, and passes the table to
 * Gradebook.CalculateToDate. The result gets a letter grade and goes to DoSetStuCurFinalGrade
 * before it is returned.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using TelmeLio;
using BririVio;
using AldaTor;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using Newtonsoft.Json;

using System.Web.Configuration;


public partial class Scores_assignment_scores : System.Web.UI.Page
{
    public partial class GridViewTemplate : ITemplate
    {
        /// <summary>
        /// The control's NamingContainer is the GridViewRow that holds it, so that row's DataItem
        /// supplies the value of the column named by columnName. A database null comes back from
        /// DataBinder.Eval as DBNull, so it shows as empty text.
        /// </summary>
        private void Percentage_DataBinding(object sender, EventArgs e)
        {
            // Get the TextBox control to bind the column value to.
            TextBox textBox = (TextBox)sender;
            // Get the GridViewRow object that contains the TextBox control.
            GridViewRow row = (GridViewRow)textBox.NamingContainer;
            textBox.Text = DataBinder.Eval(row.DataItem, columnName).ToString();
        }
        /// <summary>
        /// Uses the same row lookup as Percentage_DataBinding, but the value picks the drop-down's
        /// selected item. It must match one of the list's item values, because setting
        /// SelectedValue to a value the list lacks raises an exception during binding.
        /// </summary>
        private void GradeDDL_DataBinding(object sender, EventArgs e)
        {
            // Get the DropDownList control to bind the column value to.
            DropDownList ddl = (DropDownList)sender;
            // Get the GridViewRow object that contains the DropDownList control.
            GridViewRow row = (GridViewRow)ddl.NamingContainer;
            ddl.SelectedValue = DataBinder.Eval(row.DataItem, columnName).ToString();
        }
        /// <summary>
        /// Uses the same row lookup, converted with Convert.ToBoolean. The column must hold a
        /// boolean or a value that converts to one; a DBNull here throws InvalidCastException
        /// rather than leaving the box unchecked.
        /// </summary>
        private void GradeLocked_DataBinding(object sender, EventArgs e)
        {
            // Get the CheckBox control to bind the column value to.
            CheckBox chkBox = (CheckBox)sender;
            // Get the GridViewRow object that contains the CheckBox control.
            GridViewRow row = (GridViewRow)chkBox.NamingContainer;
            chkBox.Checked = Convert.ToBoolean(DataBinder.Eval(row.DataItem, columnName));
        }



    }


    /// <summary>
    /// Holds four string properties; the locked and saved flags are kept as text, not as booleans.
    /// </summary>
    public class AjaxErrors
    {
        public string StuRefNum { get; set; }
        public string FieldToUpdate { get; set; }
        public string locked { get; set; }
        public string saved { get; set; }
    }

    public partial class CalculateGrades
    {
        /// <summary>
        /// Holds a percentage, a grade, a lock flag and a save flag, all as strings.
        /// </summary>
        public string percent { get; set; }
        public string grade { get; set; }
        public string locked { get; set; }
        public string saved { get; set; }


        /// <summary>
        /// Returns the calculated table for the single student StuRefNum in the given section and
        /// term code. A grade_term of "C" selects the current grade columns and any other value
        /// selects the midterm ones. midterm_date is passed to the calculation only when grade_term
        /// is "M".
        /// </summary>
        protected DataTable DoCalculate(Int64 StuRefNum, int course_number, int course_section_id, int grade_term_code, string grade_term, string midterm_date)
        {

            // The resolved table names are spliced into the SQL text below. Students and teachers
            // use one SqlTableDefinitions resolver; categories and grades use the other.
            string sqlStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string sqlTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string sqlCats = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string sqlGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

            // This teacher number scopes the assignment list, the category join, the score lookup,
            // the calculation settings and the grade cutoffs, so every later lookup refers to the
            // same teacher.
            int teacher = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            // Convert.ToBoolean returns false for a null object, so rounding is off when the
            // session value is missing.
            bool IsRound = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();

            // Column order matters. Code below reaches assignment cells by position and assumes
            // exactly these four columns come first, at indexes 0 to 3.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "GradesID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Student";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Advisor";
            dt.Columns.Add(dc);

            // The row order of dt_assign sets both the order of the assignment columns here and
            // the index k used when scores are matched later. Both loops read this same table, so
            // the positions line up.
            DataTable dt_assign = Gradebook.GetCourseAssignments(teacher, course_number, course_section_id, grade_term_code);

            for (int k = 0; k < dt_assign.Rows.Count; k++)
            {
                // Appending "X" and then spaces until Gradebook.ColumnNameExists stops reporting
                // the name gives each assignment its own column even when names repeat. For
                // example, two assignments called "Quiz" become "QuizX" and "QuizX ".
                string col_name_to_check = dt_assign.Rows[k]["AssignmentName"].ToString() + "X";

                while (Gradebook.ColumnNameExists(dt, col_name_to_check))
                {
                    col_name_to_check += " ";
                }

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = col_name_to_check;
                dt.Columns.Add(dc);
            }

            // With j assignments, the columns added from here sit at fixed indexes:
            // PercentageDisplay at 4+j, Percentage 5+j, Grade 6+j, GradeLetter 7+j, GradeNumber
            // 8+j, Locked 9+j and Points 10+j. With 3 assignments, Grade is column 9.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "PercentageDisplay";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Percentage";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "Grade";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "GradeLetter";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "GradeNumber";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "Locked";
            dt.Columns.Add(dc);

            // add a points column
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Points";
            dt.Columns.Add(dc);

            // Adds one note column per assignment after Points, named by its 1-based position in
            // dt_assign.
            for (int k = 0; k < dt_assign.Rows.Count; k++)
            {
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "ScoreNote_" + (k + 1).ToString();
                dt.Columns.Add(dc);
            }

            DataTable dt_stus;

            // The query returns rows for this one StuRefNum only. The category join yields one row
            // per category for this term and teacher; no category columns are selected, so
            // DISTINCT folds those repeats together. If no category exists for the term, the query
            // returns nothing and dt stays empty. Names get a leading '*' when
            // IsStudentStillInClass is 0, and the ORDER BY ignores apostrophes in last names. The
            // filter values are numbers written straight into the SQL text.
            dt_stus = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT g.GradesID "
                + ", st.StuRefNum "
                + ", Teacher AS AdvisorName "
                + ", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', st.LastName, ', ', st.FirstName) ELSE CONCAT(st.LastName, ', ', st.FirstName) END) AS StudentName "

                + ", g.ExamGradeFinal "
                + ", g.YearGradeFinal "
                + ", g.Qtr1GradeFinal "
                + ", g.Qtr2GradeFinal "
                + ", g.Qtr3GradeFinal "
                + ", g.Qtr4GradeFinal "
                + ", g.Sem1GradeFinal "
                + ", g.Sem2GradeFinal "
                + ", g.Tri1GradeFinal "
                + ", g.Tri2GradeFinal "
                + ", g.Tri3GradeFinal "
                + ", g.Hex1GradeFinal "
                + ", g.Hex2GradeFinal "
                + ", g.Hex3GradeFinal "
                + ", g.Hex4GradeFinal "
                + ", g.Hex5GradeFinal "
                + ", g.Hex6GradeFinal "
                + ", g.SummerGradeFinal "

                + ", g.IsLockedExamGradeFinal "
                + ", g.IsLockedYearGradeFinal "
                + ", g.IsLockedQtr1GradeFinal "
                + ", g.IsLockedQtr2GradeFinal "
                + ", g.IsLockedQtr3GradeFinal "
                + ", g.IsLockedQtr4GradeFinal "
                + ", g.IsLockedSem1GradeFinal "
                + ", g.IsLockedSem2GradeFinal "
                + ", g.IsLockedTri1GradeFinal "
                + ", g.IsLockedTri2GradeFinal "
                + ", g.IsLockedTri3GradeFinal "
                + ", g.IsLockedHex1GradeFinal "
                + ", g.IsLockedHex2GradeFinal "
                + ", g.IsLockedHex3GradeFinal "
                + ", g.IsLockedHex4GradeFinal "
                + ", g.IsLockedHex5GradeFinal "
                + ", g.IsLockedHex6GradeFinal "
                + ", g.IsLockedSummerGradeFinal "

                + ", g.ExamGradeCurrent "
                + ", g.YearGradeCurrent "
                + ", g.Qtr1GradeCurrent "
                + ", g.Qtr2GradeCurrent "
                + ", g.Qtr3GradeCurrent "
                + ", g.Qtr4GradeCurrent "
                + ", g.Sem1GradeCurrent "
                + ", g.Sem2GradeCurrent "
                + ", g.Tri1GradeCurrent "
                + ", g.Tri2GradeCurrent "
                + ", g.Tri3GradeCurrent "
                + ", g.Hex1GradeCurrent "
                + ", g.Hex2GradeCurrent "
                + ", g.Hex3GradeCurrent "
                + ", g.Hex4GradeCurrent "
                + ", g.Hex5GradeCurrent "
                + ", g.Hex6GradeCurrent "
                + ", g.SummerGradeCurrent "

                + ", g.ExamGradeMidterm "
                + ", g.YearGradeMidterm "
                + ", g.Qtr1GradeMidterm "
                + ", g.Qtr2GradeMidterm "
                + ", g.Qtr3GradeMidterm "
                + ", g.Qtr4GradeMidterm "
                + ", g.Sem1GradeMidterm "
                + ", g.Sem2GradeMidterm "
                + ", g.Tri1GradeMidterm "
                + ", g.Tri2GradeMidterm "
                + ", g.Tri3GradeMidterm "
                + ", g.Hex1GradeMidterm "
                + ", g.Hex2GradeMidterm "
                + ", g.Hex3GradeMidterm "
                + ", g.Hex4GradeMidterm "
                + ", g.Hex5GradeMidterm "
                + ", g.Hex6GradeMidterm "
                + ", g.SummerGradeMidterm "

                + ", g.IsLockedExamGradeMidterm "
                + ", g.IsLockedYearGradeMidterm "
                + ", g.IsLockedQtr1GradeMidterm "
                + ", g.IsLockedQtr2GradeMidterm "
                + ", g.IsLockedQtr3GradeMidterm "
                + ", g.IsLockedQtr4GradeMidterm "
                + ", g.IsLockedSem1GradeMidterm "
                + ", g.IsLockedSem2GradeMidterm "
                + ", g.IsLockedTri1GradeMidterm "
                + ", g.IsLockedTri2GradeMidterm "
                + ", g.IsLockedTri3GradeMidterm "
                + ", g.IsLockedHex1GradeMidterm "
                + ", g.IsLockedHex2GradeMidterm "
                + ", g.IsLockedHex3GradeMidterm "
                + ", g.IsLockedHex4GradeMidterm "
                + ", g.IsLockedHex5GradeMidterm "
                + ", g.IsLockedHex6GradeMidterm "
                + ", g.IsLockedSummerGradeMidterm "

                + "FROM " + sqlStudents + " st "
                + "JOIN " + sqlGrades + " g ON st.StuRefNum = g.StuRefNum "
                + "JOIN " + sqlCats + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                + "LEFT JOIN " + sqlTeachers + " t ON st.HomeRoom = t.TeacherNumber "
                + "WHERE g.CourseNumber = " + course_number.ToString() + " "
                + "AND g.SectionID = " + course_section_id.ToString() + " "
                + "AND cat.GradeTermCode = " + grade_term_code.ToString() + " "
                + "AND cat.TeacherNumber = " + teacher.ToString() + " "
                + "AND st.StuRefNum = " + StuRefNum.ToString() + " "
                + "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;");

            // Each result row adds exactly one row to dt, so dt row i matches dt_stus row i. The
            // next loop depends on this when it reads StuRefNum and the stored grades from dt_stus
            // by the same index.
            for (int j = 0; j < dt_stus.Rows.Count; j++)
            {
                string stuname = dt_stus.Rows[j]["StudentName"].ToString();
                int gradesID = Convert.ToInt32(dt_stus.Rows[j]["GradesID"]);
                string advisorName = dt_stus.Rows[j]["AdvisorName"].ToString();


                DataRow dr = dt.NewRow();
                dr["GradesID"] = gradesID;
                // Uses the StuRefNum argument rather than the query column; the two are equal
                // because the query filters on it.
                dr["StuRefNum"] = StuRefNum;
                dr["Student"] = stuname;
                dr["Advisor"] = advisorName;

                dt.Rows.Add(dr);
            }

            // The score lookup takes no student argument, so the per-row Select below picks out
            // each student's scores from its result.
            DataTable dt_answers = Gradebook.GetAssignmentScoreInfo(teacher, course_number, course_section_id, grade_term_code);

            // This loop runs over the rows of dt, which has the same count as dt_stus.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Int64 StuRefNum2 = Convert.ToInt64(dt_stus.Rows[i]["StuRefNum"]);

                // DataTable.Select filter expression; the value is numeric, so it needs no quotes.
                string select = "StuRefNum = " + StuRefNum2.ToString();

                foreach (DataRow row in dt_answers.Select(select))
                {
                    int category_answer = Convert.ToInt32(row["CategoryID"]);
                    int assignment_answer = Convert.ToInt32(row["AssignmentID"]);
                    string score_answer = row["ScoreDisplay"].ToString();
                    string note_answer = row["ScoreNote"].ToString();

                    // j is the assignment count and k indexes dt_assign, so k gives the
                    // assignment's position among the assignment columns.
                    int j = dt_assign.Rows.Count;
                    for (int k = 0; k < j; k++)
                    {
                        int category = Convert.ToInt32(dt_assign.Rows[k]["CategoryID"]);
                        int assignment = Convert.ToInt32(dt_assign.Rows[k]["AssignmentID"]);

                        // A score row must match both the category and the assignment id. A score
                        // matching no assignment is ignored, and if several rows match the same
                        // assignment, the last one written stays.
                        if (category_answer == category && assignment_answer == assignment)
                        {
                            // The +4 skips the four identity columns. With 3 assignments, a score
                            // for the second one (k = 1) lands in column 5.
                            dt.Rows[i][k + 4] = score_answer;
                            dt.Rows[i][k + 4 + j + 6] = note_answer;
                        }
                    }
                }



                int grade = 0;
                bool locked = false;

                // Chooses which stored grade and lock flag to show from the term code. Codes 1 and
                // 17 share the year columns, 2 and 3 the semesters, 4 to 7 the quarters, 8 to 10
                // the trimesters, 11 to 16 the six hex terms and 35 summer; any other code uses
                // the exam columns. With grade_term "C", the grade comes from the Current column
                // and the lock from the Final flag. Otherwise both come from the Midterm pair. For
                // example, code 5 with "C" reads Qtr2GradeCurrent and IsLockedQtr2GradeFinal.
                switch (grade_term_code)
                {
                    case 1:
                    case 17:
                        if (grade_term == "C")
                        {
                            // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on
                            // DBNull, so each column chosen by this switch must hold a value.
                            grade = Convert.ToInt32(dt_stus.Rows[i]["YearGradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedYearGradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["YearGradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedYearGradeMidterm"]);
                        }
                        break;
                    case 2:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Sem1GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSem1GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Sem1GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSem1GradeMidterm"]);
                        }
                        break;
                    case 3:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Sem2GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSem2GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Sem2GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSem2GradeMidterm"]);
                        }
                        break;
                    case 4:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr1GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr1GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr1GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr1GradeMidterm"]);
                        }
                        break;
                    case 5:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr2GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr2GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr2GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr2GradeMidterm"]);
                        }
                        break;
                    case 6:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr3GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr3GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr3GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr3GradeMidterm"]);
                        }
                        break;
                    case 7:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr4GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr4GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Qtr4GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedQtr4GradeMidterm"]);
                        }
                        break;
                    case 8:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri1GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri1GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri1GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri1GradeMidterm"]);
                        }
                        break;
                    case 9:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri2GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri2GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri2GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri2GradeMidterm"]);
                        }
                        break;
                    case 10:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri3GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri3GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Tri3GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedTri3GradeMidterm"]);
                        }
                        break;
                    case 11:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex1GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex1GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex1GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex1GradeMidterm"]);
                        }
                        break;
                    case 12:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex2GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex2GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex2GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex2GradeMidterm"]);
                        }
                        break;
                    case 13:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex3GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex3GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex3GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex3GradeMidterm"]);
                        }
                        break;
                    case 14:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex4GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex4GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex4GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex4GradeMidterm"]);
                        }
                        break;
                    case 15:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex5GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex5GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex5GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex5GradeMidterm"]);
                        }
                        break;
                    case 16:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex6GradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex6GradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["Hex6GradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedHex6GradeMidterm"]);
                        }
                        break;
                    case 35:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["SummerGradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSummerGradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["SummerGradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedSummerGradeMidterm"]);
                        }
                        break;
                    default:
                        if (grade_term == "C")
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["ExamGradeCurrent"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedExamGradeFinal"]);
                        }
                        else
                        {
                            grade = Convert.ToInt32(dt_stus.Rows[i]["ExamGradeMidterm"]);
                            locked = Convert.ToBoolean(dt_stus.Rows[i]["IsLockedExamGradeMidterm"]);
                        }
                        break;
                }

                // The stored grade and lock flag are written into the row before the calculation,
                // so CalculateToDate receives them along with the scores.
                dt.Rows[i]["Grade"] = grade;
                dt.Rows[i]["Locked"] = locked;

            }

            string sql_gradecalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // Reads the calculation settings for this section, term and teacher. Only the first
            // returned row is used.
            DataTable dt_calc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType "
                + ", IsGradeScaleBased "
                + ", GradeScaleMax "
                + "FROM " + sql_gradecalculation + " "
                + "WHERE CourseNumber = " + course_number.ToString() + " "
                + "AND SectionID = " + course_section_id.ToString() + " "
                + "AND GradeTermCode = " + grade_term_code.ToString() + " "
                + "AND TeacherNumber = " + teacher + ";");

            // These defaults apply when no settings row exists: calculation type 1, not
            // scale-based, and a scale maximum of 0.
            int gradingCalculationType = 1;
            bool isGradeScaleBased = false;
            double gradeScaleMax = 0;

            if (dt_calc.Rows.Count > 0)
            {
                gradingCalculationType = Convert.ToInt32(dt_calc.Rows[0]["GradeCalculationType"]);
                isGradeScaleBased = Convert.ToBoolean(dt_calc.Rows[0]["IsGradeScaleBased"]);
                gradeScaleMax = Convert.ToDouble(dt_calc.Rows[0]["GradeScaleMax"]);
            }

            // Stays empty unless grade_term is "M", so a midterm date passed with a current-grade
            // request is ignored.
            string midterm_date_param = "";

            if (grade_term == "M")
            {
                midterm_date_param = midterm_date;
            }

            // Loads the grade cutoffs for the same teacher, section and term. They go to the
            // calculation together with the raw score rows in dt_answers.
            DataTable dt_grade = AldaTor.Gradebook.LoadCourseGradeCutoffs(teacher, course_number, course_section_id, grade_term_code);

            // dt_points is an out argument, so CalculateToDate must assign it and this empty table
            // is always replaced. The returned value is not used later in this method.
            DataTable dt_points = new DataTable();

            // Receives the built table, the raw score rows, the cutoffs and the settings read
            // above. It returns dt_calc2, whose Grade column the loop below turns into a letter.
            DataTable dt_calc2 = AldaTor.Gradebook.CalculateToDate(dt, course_number, dt_answers, dt_grade, gradingCalculationType, isGradeScaleBased,
                gradeScaleMax, midterm_date_param, IsRound, out dt_points);

            DataTable dt_gradeVal = AldaTor.Gradebook.LoadGradeValues();

            // Maps each numeric grade to its name from the grade-value list. When no entry has
            // that GradeNumber, the letter stays empty. GradeNumber is a string column, so a grade
            // of 3 is stored as the text "3".
            for (int g = 0; g < dt_calc2.Rows.Count; g++)
            {
                int grade = Convert.ToInt32(dt_calc2.Rows[g]["Grade"]);

                DataRow[] dr_grade = dt_gradeVal.Select("GradeNumber = " + grade.ToString());
                string grade_letter = "";
                if (dr_grade.Length > 0)
                {
                    grade_letter = dr_grade[0]["GradeName"].ToString();
                }


                dt_calc2.Rows[g]["GradeLetter"] = grade_letter;
                dt_calc2.Rows[g]["GradeNumber"] = grade;
            }

            // Skipped when the result has no rows, for example when the student query found
            // nothing. Otherwise the table, with letters filled in, goes to DoSetStuCurFinalGrade
            // before it is returned.
            if (dt_calc2.Rows.Count > 0)
                DoSetStuCurFinalGrade(dt_calc2, course_number, course_section_id, grade_term_code, grade_term);


            // Returns the table produced by CalculateToDate, with the GradeLetter and GradeNumber
            // values set in the loop above.
            return dt_calc2;

        }
    }
}
