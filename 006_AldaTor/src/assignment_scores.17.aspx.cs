/*
 * Reads and sets the midterm date for course sections and returns midterm grade figures for a
 * student. Current_To_Midterm reads one section's row from the per-year-and-building courses table
 * and picks the date column that matches the grade term code. Curent_Midterm inherits from
 * CalculateGrades and, for a midterm, calls DoSetMidTerm, then DoCalculate, then
 * DoSetStuMidtermGrade, either for one section or for every row returned for the teacher's
 * sections. It then maps the calculated rows to percent, grade and locked strings.
 */
using GossamerConfig;
using TelmeLio;
using ZENRETIXEntities;
using AldaTor;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;

/// <summary>
/// This module handles all webservice calls for calculating, setting, and synchronizing midterm data.
/// </summary>
public partial class Scores_assignment_scores : Page
{
    //FETCH CALL FOR MIDTERM DATE
    public partial class Current_To_Midterm
    {
        /// <summary>
        /// Always returns a list with exactly one element. Its MidtermDate is an empty string when
        /// grade_term is not "M" or when no date is found, so callers read element zero without
        /// checking the count.
        /// </summary>
        public List<Current_To_Midterm> FetchMidTermDate(int course_number, int course_section_id, string grade_term, int grade_term_code)
        {
            var Lmid = new List<Current_To_Midterm>();
            string MidtermDate = "";
            // Ordinal, case-sensitive comparison: "m" or " M" skip the lookup and yield an empty
            // date.
            if (grade_term == "M")
            {
                MidtermDate = DoGetMidTermDate(course_number, course_section_id, grade_term, grade_term_code);
            }
            Lmid.Add(new Current_To_Midterm
            {
                MidtermDate = MidtermDate
            });
            return Lmid;
        }
        protected string DoGetMidTermDate(int course_number, int course_section_id, string grade_term, int grade_term_code)
        {
            // The physical table name is resolved from a base name, so the same query targets
            // whichever year and building table GetYearAndBuildingNumTablename returns.
            var gradebook_courses_summTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

            // The teacher number narrows the courses-table lookup together with course number and
            // section id, so a section with a different teacher on record returns no row.
            var teachernumber = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            string result = "";
            // Every date column is formatted with DATE_FORMAT as two-digit month, two-digit day
            // and four-digit year separated by slashes, then cast to CHAR, so the caller receives
            // display strings rather than dates. A NULL column arrives as DBNull and
            // Convert.ToString turns it into an empty string. The numeric arguments are
            // concatenated straight into the SQL text.
            DataTable queryresult = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS CHAR) AS ExamMidtermDate ," + " CAST(DATE_FORMAT(YearMidtermDate, '%m/%d/%Y') AS CHAR) AS YearMidtermDate ," + " CAST(DATE_FORMAT(Qtr1MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr1MidtermDate ," + " CAST(DATE_FORMAT(Qtr2MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr2MidtermDate ," + " CAST(DATE_FORMAT(Qtr3MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr3MidtermDate ," + " CAST(DATE_FORMAT(Qtr4MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr4MidtermDate ," + " CAST(DATE_FORMAT(Sem1MidtermDate, '%m/%d/%Y') AS CHAR) AS Sem1MidtermDate ," + " CAST(DATE_FORMAT(Sem2MidtermDate, '%m/%d/%Y') AS CHAR) AS Sem2MidtermDate ," + " CAST(DATE_FORMAT(Tri1MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri1MidtermDate ," + " CAST(DATE_FORMAT(Tri2MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri2MidtermDate ," + " CAST(DATE_FORMAT(Tri3MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri3MidtermDate ," + " CAST(DATE_FORMAT(Hex1MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex1MidtermDate ," + " CAST(DATE_FORMAT(Hex2MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex2MidtermDate ," + " CAST(DATE_FORMAT(Hex3MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex3MidtermDate ," + " CAST(DATE_FORMAT(Hex4MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex4MidtermDate ," + " CAST(DATE_FORMAT(Hex5MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex5MidtermDate ," + " CAST(DATE_FORMAT(Hex6MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex6MidtermDate ," + " CAST(DATE_FORMAT(SummerMidtermDate, '%m/%d/%Y') AS CHAR) AS SummerMidtermDate" + " FROM " + gradebook_courses_summTable + " WHERE TeacherNumber = " + teachernumber + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";");

            // With zero rows the result stays empty. With several rows only the first is read.
            if (queryresult.Rows.Count > 0)
            {
                // Codes map to columns as follows: 1 and 17 use the year date, 2–3 the semesters,
                // 4–7 the quarters, 8–10 the trimesters, 11–16 the six hex terms, and 35 summer.
                // For example, code 9 reads Tri2MidtermDate.
                switch (Convert.ToInt32(grade_term_code))
                {
                    case 1:
                    case 17:
                        result = Convert.ToString(queryresult.Rows[0]["YearMidtermDate"]);
                        break;

                    case 2:
                        result = Convert.ToString(queryresult.Rows[0]["Sem1MidtermDate"]);
                        break;

                    case 3:
                        result = Convert.ToString(queryresult.Rows[0]["Sem2MidtermDate"]);
                        break;

                    case 4:
                        result = Convert.ToString(queryresult.Rows[0]["Qtr1MidtermDate"]);
                        break;

                    case 5:
                        result = Convert.ToString(queryresult.Rows[0]["Qtr2MidtermDate"]);
                        break;

                    case 6:
                        result = Convert.ToString(queryresult.Rows[0]["Qtr3MidtermDate"]);
                        break;

                    case 7:
                        result = Convert.ToString(queryresult.Rows[0]["Qtr4MidtermDate"]);
                        break;

                    case 8:
                        result = Convert.ToString(queryresult.Rows[0]["Tri1MidtermDate"]);
                        break;

                    case 9:
                        result = Convert.ToString(queryresult.Rows[0]["Tri2MidtermDate"]);
                        break;

                    case 10:
                        result = Convert.ToString(queryresult.Rows[0]["Tri3MidtermDate"]);
                        break;

                    case 11:
                        result = Convert.ToString(queryresult.Rows[0]["Hex1MidtermDate"]);
                        break;

                    case 12:
                        result = Convert.ToString(queryresult.Rows[0]["Hex2MidtermDate"]);
                        break;

                    case 13:
                        result = Convert.ToString(queryresult.Rows[0]["Hex3MidtermDate"]);
                        break;

                    case 14:
                        result = Convert.ToString(queryresult.Rows[0]["Hex4MidtermDate"]);
                        break;

                    case 15:
                        result = Convert.ToString(queryresult.Rows[0]["Hex5MidtermDate"]);
                        break;

                    case 16:
                        result = Convert.ToString(queryresult.Rows[0]["Hex6MidtermDate"]);
                        break;

                    case 35:
                        result = Convert.ToString(queryresult.Rows[0]["SummerMidtermDate"]);
                        break;

                    // Any code not listed above, such as 0, 18 or a negative value, falls back to
                    // ExamMidtermDate rather than returning empty.
                    default:
                        result = Convert.ToString(queryresult.Rows[0]["ExamMidtermDate"]);
                        break;
                }
            }
            return result;
        }
    }

    // This class handles midterm calculations
    public partial class Curent_Midterm : CalculateGrades
    {
        /// <summary>
        /// Has three paths. For grade_term "M" it works on either one section or all of the
        /// teacher's sections, depending on set_midterm_date_all_courses. For any other term it
        /// only maps the DoCalculate result. The result list may be empty.
        /// </summary>
        public List<Curent_Midterm> FetchSetMidTerm(long StuRefNum, int course_number, int course_section_id, string grade_term, string midterm_date, int grade_term_code, bool set_midterm_date_all_courses)
        {
            var l = new List<Curent_Midterm>();
            // For a midterm we first store the proposed date; otherwise we return the current calculation under that date
            if (grade_term == "M")
            {
                if (set_midterm_date_all_courses == false)
                {
                    DoSetMidTerm(course_number, course_section_id, grade_term_code, midterm_date);
                    // The same midterm_date is passed to DoCalculate, and this call comes after
                    // DoSetMidTerm for the same section and term code.
                    DataTable queryresult = DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, grade_term, midterm_date);

                    // On success, each calculated row becomes one element built from the
                    // PercentageDisplay, GradeLetter and Locked columns. On failure, a single
                    // element with saved set to "False" is returned instead, and its other fields
                    // are left unset.
                    if (DoSetStuMidtermGrade(queryresult, course_number, course_section_id, grade_term_code, grade_term))
                    {
                        l = (from row in queryresult.Rows.Cast<DataRow>()
                             select new Curent_Midterm
                             {
                                 percent = row["PercentageDisplay"].ToString()
                                 ,
                                 grade = row["GradeLetter"].ToString()
                                 ,
                                 locked = row["Locked"].ToString()
                                 ,
                             }).ToList();
                    }
                    else
                    {
                        l.Add(new Curent_Midterm
                        {
                            saved = "False"
                        });
                    }
                }
                else
                {
                    // The three tables are joined below, so all three names must resolve for the
                    // same year and building.
                    var GradesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
                    var summTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
                    var catTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
                    // The teacher of the requested section defines the scope: all sections with
                    // that teacher number are processed, not just the one passed in.
                    var teachernumber = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
                    // First, we get a table of all the classes that need to have their midterm calculation calculated 
                    // and its grades set
                    DataTable update_course_sections = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT gg.GradesID" + " , gg.StuRefNum , gg.CourseNumber , gg.SectionID" + " FROM " + GradesTable + " gg" + " JOIN " + summTable + " gc ON gg.CourseNumber = gc.CourseNumber" + " AND gg.SectionID = gc.SectionID" + " JOIN " + catTable + " cat ON gc.CourseNumber = cat.CourseNumber" + " AND gc.SectionID = cat.SectionID" + " WHERE gg.IsStudentStillInClass = 1" + " AND cat.GradeTermCode = " + grade_term_code + " AND gc.TeacherNumber = " + teachernumber + ";");

                    // The query returns one row per distinct GradesID for students still in class,
                    // in sections that have a category with this term code. A section therefore
                    // appears once per such row, and DoSetMidTerm and DoCalculate run for it on
                    // each row. For example, a section with 20 such rows is processed 20 times.
                    for (int i = 0; i < update_course_sections.Rows.Count; i++)
                    {
                        var course_number_temp = Convert.ToInt32(update_course_sections.Rows[i]["CourseNumber"]);
                        var course_section_id_temp = Convert.ToInt32(update_course_sections.Rows[i]["SectionID"]);
                        var StuRefNum_temp = Convert.ToInt64(update_course_sections.Rows[i]["StuRefNum"]);

                        // Each call uses the section from the current row, not the caller's
                        // section, while midterm_date and grade_term_code stay the same for every
                        // row.
                        DoSetMidTerm(course_number_temp, course_section_id_temp, grade_term_code, midterm_date);
                        DataTable queryresult = DoCalculate(StuRefNum_temp, course_number_temp, course_section_id_temp, grade_term_code, grade_term, midterm_date);

                        if (DoSetStuMidtermGrade(queryresult, course_number_temp, course_section_id_temp, grade_term_code, grade_term))
                        {
                            // Only the row that matches the caller's student, course and section
                            // fills the result, using a fresh DoCalculate call. The assignment
                            // replaces the list, so "False" entries added for earlier rows are
                            // discarded, while failures on later rows are still appended. If no
                            // row matches, the list holds only failure entries or is empty.
                            if (course_number_temp == course_number && course_section_id_temp == course_section_id && StuRefNum_temp == StuRefNum)
                            {
                                l = (from row in DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, grade_term, midterm_date).Rows.Cast<DataRow>()
                                     select new Curent_Midterm
                                     {
                                         percent = row["PercentageDisplay"].ToString(),
                                         grade = row["GradeLetter"].ToString(),
                                         locked = row["Locked"].ToString(),
                                     }).ToList();
                            }
                        }
                        else
                        {
                            // One failure entry is added for each row whose save returned false,
                            // so the list can hold several entries marked "False".
                            l.Add(new Curent_Midterm
                            {
                                saved = "False"
                            });
                        }
                    }
                }
            }
            else
            {
                // Outside a midterm, nothing is set or saved. The calculation is mapped directly,
                // with midterm_date still passed through to DoCalculate.
                l = (from row in DoCalculate(StuRefNum, course_number, course_section_id, grade_term_code, grade_term, midterm_date).Rows.Cast<DataRow>()
                     select new Curent_Midterm
                     {
                         percent = row["PercentageDisplay"].ToString(),
                         grade = row["GradeLetter"].ToString(),
                         locked = row["Locked"].ToString(),
                     }).ToList();
            }
            // Callers must handle an empty list, a list of calculated rows, or entries carrying
            // only saved set to "False".
            return l;
        }
    }
}
