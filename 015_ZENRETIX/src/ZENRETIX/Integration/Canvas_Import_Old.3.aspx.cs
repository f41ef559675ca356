/*
 * Turns every course section stored in one building's school-year tables into a list of gradable
 * slots, with one row per grading period or exam. Two queries fetch the sections, with their
 * course and term data, and the days each section meets. A loop then walks the section rows,
 * builds an optional day suffix for each label, and branches on the course's grading scheme ID and
 * the section's term code to append slot rows to one shared result table. When
 * use_default_term_code is set, each branch adds only the slots tied to default_term_code, and a
 * final DataView keeps only the term codes returned by GetTermCodeList. Both paths end by sorting
 * on grading term code, then period.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BririVio;
using static BririVio.Enums;

namespace ZENRETIX.Integration
{
    public partial class Canvas_Import_Old : System.Web.UI.Page
    {
        /// <summary>
        /// Returns a new DataTable in which each row is one grading slot of one section. A row
        /// carries the course and section identifiers, a CourseNumberSection key, a display name,
        /// the section's own term code, the grading component or exam code, and the period.
        /// yearXXYY and bldgNum choose the per-year, per-building tables. show_exam adds exam rows.
        /// use_default_term_code switches every branch from listing all of a section's slots to
        /// listing only those tied to default_term_code. When no section qualifies, the table still
        /// comes back with all eight columns and no rows.
        /// </summary>
        protected DataTable LoadTeacherCourseSections(bool use_default_term_code, int default_term_code, bool show_exam, string yearXXYY, int bldgNum)
        {
            //Load teacher course sections (need this to get all the courses for the teacher and there terms to put in the list)
            DataTable dt_course_sections = new DataTable();

            // The output schema is built before any query runs, so every later NewRow returns a
            // row with these eight columns. The column names are also written into the RowFilter
            // and Sort strings at the end of the method and into every row assignment. Renaming a
            // column here means changing all of those strings, or the assignments will throw for
            // an unknown column.
            DataColumn dtCol_course = new DataColumn();
            // Type.GetType with the full name System.Int32 resolves to the same type as
            // typeof(int). Values assigned to this column are therefore converted by the DataTable
            // to integers on assignment.
            dtCol_course.DataType = System.Type.GetType("System.Int32");
            dtCol_course.ColumnName = "CourseNumber";
            dt_course_sections.Columns.Add(dtCol_course);

            // A new DataColumn is created before each Add because one DataColumn object can belong
            // to only one table, and only once. Reassigning dtCol_course each time lets the single
            // variable be reused without trying to add the same column twice.
            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.String");
            // InternalCourseNumber is text and receives c.CourseNum, the key that the queries join
            // on. CourseNumber is Int32 and receives c.UserCourseID through the CourseNum alias.
            // The two values differ, and both are copied into every output row.
            dtCol_course.ColumnName = "InternalCourseNumber";
            dt_course_sections.Columns.Add(dtCol_course);

            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.Int32");
            // SectionID is Int32 but is filled from a string read with ToString. The DataTable
            // converts the string when it is assigned, so a section ID that does not parse as an
            // integer fails at assignment.
            dtCol_course.ColumnName = "SectionID";
            dt_course_sections.Columns.Add(dtCol_course);

            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.String");
            // CourseNumberSection is the per-slot key. It is built as the course number, the
            // letter X, the section ID, the letter Y, and then the integer of the grading
            // component or exam code. For course 1234, section 2 and the Qtr1 component, it reads
            // 1234X2Y followed by Qtr1's integer value. The key is distinct for every slot of a
            // section, but two input rows with the same course and section would produce equal
            // keys.
            dtCol_course.ColumnName = "CourseNumberSection";
            dt_course_sections.Columns.Add(dtCol_course);

            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.String");
            // CourseSectionName is the readable label. It joins the course name, " - Per " and the
            // period, the optional days suffix, and a slot name such as " - Qtr 1" or " - Sem 2
            // Exam".
            dtCol_course.ColumnName = "CourseSectionName";
            dt_course_sections.Columns.Add(dtCol_course);

            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.Int32");
            // CourseSectionTermCode holds the section's own term code on every row, exam and year
            // rows included. Because of this, the final RowFilter keeps or drops all of a
            // section's slots and exams together. It is never the slot's own component code.
            dtCol_course.ColumnName = "CourseSectionTermCode";
            dt_course_sections.Columns.Add(dtCol_course);

            dtCol_course = new DataColumn();
            dtCol_course.DataType = System.Type.GetType("System.Int32");
            // GradeTermCode holds the integer of an Enums_Times_Grade_Components member for
            // grading slots (quarters, hexmesters, semesters, trimesters, year, summer). For exam
            // rows it holds a Qtr_and_Semester_Exam_Codes member. It is the first key of the final
            // sort, so rows are grouped by this value.
            dtCol_course.ColumnName = "GradeTermCode";
            dt_course_sections.Columns.Add(dtCol_course);

            // PERIOD: the period of each of the teacher's course sections.
            dtCol_course = new DataColumn();
            // Period is Int32, so the final sort orders periods numerically (2 before 10) rather
            // than as text. It is filled from the string _period, which the query makes "0" when
            // the section has no period.
            dtCol_course.DataType = System.Type.GetType("System.Int32");
            dtCol_course.ColumnName = "Period";
            dt_course_sections.Columns.Add(dtCol_course);

            // Each row variable is reassigned with NewRow before use and added to the table right
            // after its fields are set. None of these variables carries data from one slot or loop
            // pass to the next. A row that is built but not passed to Rows.Add would simply be
            // lost.
            DataRow dr_course;
            // The qtr and hex variable names are only labels. Some branches reuse them for other
            // slots; for example, dr_course_qtr4 also builds Hex 4 rows in schemes 18, 19, 22 and
            // 24. What defines a slot is the GradeTermCode and key suffix written into the row,
            // not the variable used.
            DataRow dr_course_qtr2;
            DataRow dr_course_qtr4;
            DataRow dr_course_hex2;
            DataRow dr_course_hex3;
            DataRow dr_course_hex5;
            DataRow dr_course_hex6;

            // Each physical table name is resolved from a base name plus the school year and the
            // building number. The same method therefore reads a different set of Courses,
            // CourseSections, CourseSectionsDays and SysInfo_DaysCycle tables for each year and
            // building pair.
            string tableNameCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            string tableNameCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
            string tableNameCourseSectionDays = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, bldgNum);
            string tableNameDaysCycle = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);

            // Static_Terms is one shared table, not resolved per year or building. It is joined by
            // term code to supply TermCodeDesc, and its join also drops any section whose term
            // code has no row in it.
            string tableNameTerms = "Static_Terms";

            // Returns one row per distinct course section whose course has a non-empty name and a
            // grading scheme that is neither NULL nor 0. The inner joins drop any section that
            // lacks a matching course or Static_Terms row. IFNULL turns a missing period into 0.
            // The CASE on GradingSchemeID never yields 0 here, because the WHERE clause already
            // removes those courses. Rows are ordered by internal course number, term code and
            // period, which is the order slots are appended before the final sort.
            DataTable dt_teacher_course_sections = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT "
                            + "c.UserCourseID AS CourseNum "
                            + ", c.CourseNum AS InternalCourseNumber "
                            + ", c.CourseName "
                            + ", c.CourseTermType "
                            + ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID "
                            + ", c.IsTermExam "
                            + ", cs.SectionID "
                            + ", IFNULL(cs.Period, 0) AS Period "
                            + ", IFNULL(cs.TermCode, 0) AS TermCode "
                            + ", x.TermCodeDesc "
                        + "FROM " + tableNameCourseSections + " cs "
                        + "JOIN " + tableNameCourses + " c ON cs.CourseNum = c.CourseNum "
                        + "JOIN " + tableNameTerms + " x ON cs.TermCode = x.TermCode "
                        + "WHERE c.CourseName!='' "
                        + "AND c.GradingSchemeID IS NOT NULL "
                        + "AND c.GradingSchemeID!=0 "
                        + "ORDER BY c.CourseNum, cs.TermCode, cs.Period;"
            );

            // Lists every day a section meets: each CourseSectionsDays entry with IsDayMet = 1,
            // joined to SysInfo_DaysCycle by LineNumber = DayNumber to get its DayLabels text. It
            // returns the same CourseNum alias, SectionID, Period and TermCode as the first query,
            // so the loop can pick one section's days with a Select on those four columns. It has
            // no course-name or grading-scheme filter, but only sections from the first query are
            // ever looked up in it.
            DataTable dt_course_section_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT "
                            + "c.UserCourseID AS CourseNum "
                            + ", c.CourseNum AS InternalCourseNumber "
                            + ", cs.SectionID "
                            + ", IFNULL(cs.Period, 0) AS Period "
                            + ", IFNULL(cs.TermCode, 0) AS TermCode "
                            + ", cd.DayNumber "
                            + ", d.DayLabels "
                        + "FROM " + tableNameCourseSections + " cs "
                        + "JOIN " + tableNameCourseSectionDays + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID "
                        + "JOIN " + tableNameDaysCycle + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 "
                        + "JOIN " + tableNameCourses + " c ON c.CourseNum = cs.CourseNum "
                        + "ORDER BY cs.CourseNum, cs.TermCode, cs.Period;"
            );

            //Now build the course/section values, adding more rows and time, as applicable
            for (int i = 0; i < dt_teacher_course_sections.Rows.Count; i++)
            {
                // CourseNum here is the UserCourseID alias from the query. It is used quoted in
                // the Select filters below and stored in the Int32 CourseNumber column, so it has
                // to be an integer string.
                string _course_num = dt_teacher_course_sections.Rows[i]["CourseNum"].ToString();
                // The internal course number is only copied into each row's InternalCourseNumber.
                // It plays no part in the keys or filters built below.
                string _internal_course_number = dt_teacher_course_sections.Rows[i]["InternalCourseNumber"].ToString();
                // The course name cannot be empty here, because the first query's WHERE clause
                // excludes courses with an empty name. It becomes the start of every label for
                // this section.
                string _course_name = dt_teacher_course_sections.Rows[i]["CourseName"].ToString();
                // The section ID stays a string because it is concatenated, without quotes, into
                // the days Select filter and into every CourseNumberSection key. It must therefore
                // be numeric for that filter expression to parse.
                string _section_id = dt_teacher_course_sections.Rows[i]["SectionID"].ToString();
                int _course_term_type = Convert.ToInt32(dt_teacher_course_sections.Rows[i]["CourseTermType"]);
                // The grading scheme is read as an int and turned back into a string for the
                // switch below. It is never 0, because the query's WHERE clause drops courses
                // whose scheme is NULL or 0.
                int _grading_scheme_id = Convert.ToInt32(dt_teacher_course_sections.Rows[i]["GradingSchemeID"]);
                // The period is text. The IFNULL in the query guarantees a number, so it can be
                // placed without quotes into both Select filters, and "0" stands for a section
                // without a period.
                string _period = dt_teacher_course_sections.Rows[i]["Period"].ToString();
                // Every branch below compares the term code against Enums_Term_Codes members. A
                // section whose term code matches none of the members its scheme's branch tests
                // gets no rows from that branch.
                int _term_code = Convert.ToInt32(dt_teacher_course_sections.Rows[i]["TermCode"]);
                string _term_code_desc = dt_teacher_course_sections.Rows[i]["TermCodeDesc"].ToString();

                //filter days for this course/section/term
                DataRow[] drFilteredDays = dt_teacher_course_sections.Select("CourseNum = '" + _course_num.ToString() + "'" + " AND TermCode = " + _term_code.ToString() + " AND Period = " + _period);

                // _days_text stays empty unless the check below finds other sections sharing this
                // slot. It is inserted after the period in every label for this section, including
                // exam labels.
                string _days_text = "";
                // The Select just above counts rows of the first query's result that share this
                // row's course number, term code and period. The day list is built only when more
                // than one row matches, for example two sections of one course both in period 3 of
                // the same term. A section alone in its course, term and period keeps an empty
                // _days_text and no day suffix.
                if (drFilteredDays.Length > 1)
                {
                    // _section_days gathers the day labels of this one section. It is reset for
                    // each section, so labels never leak from one section to the next.
                    string _section_days = "";
                    //build child rows
                    foreach (DataRow dr in dt_course_section_days.Select("CourseNum = '" + _course_num.ToString() + "'"
                        + " AND SectionID = " + _section_id.ToString()
                        + " AND TermCode = " + _term_code.ToString()
                        + " AND Period = " + _period)
                    )
                    {
                        // Each matching day row adds its DayLabels text. The Select matches on
                        // course, section, term and period, so two sections sharing a period do
                        // not mix their days.
                        string _day_label = dr["DayLabels"].ToString();
                        // Labels are appended with no separator, so any spacing between days has
                        // to come from the DayLabels values themselves. Labels "A" and "B" give
                        // "AB", while "A " and "B " give "A B " before trimming.
                        _section_days += _day_label;
                    }
                    // Trim removes only leading and trailing whitespace, so spaces between days
                    // that came from the labels are kept. "A B " becomes "A B".
                    _section_days = _section_days.Trim();
                    // When the section has no met-day rows, or every label is blank, no suffix is
                    // added, even though it shares its slot with other sections.
                    if (_section_days != "")
                    {
                        // The suffix sits between the period and the slot name in every label.
                        // With course Algebra, period 3 and days "A B", the Qtr 1 label reads
                        // "Algebra - Per 3 - Days: A B - Qtr 1".
                        _days_text = " - Days: " + _section_days;
                    }
                }


                // The grading scheme ID decides how many slots a section gets and which exams
                // apply. The switch is on the string form, so every case label is a decimal
                // string. An ID with no matching case adds no rows for the section. So does a
                // matching case whose term-code tests all fail.
                switch (_grading_scheme_id.ToString())
                {
                    // Schemes 1 to 4 split a semester section into two quarter slots: Semester_1
                    // sections get Qtr 1 and Qtr 2, and Semester_2 sections get Qtr 3 and Qtr 4.
                    // Schemes 2 and 4 add one semester exam per semester. Schemes 1 and 3 instead
                    // add a single year exam on the Semester_2 section. A section with any other
                    // term code gets no rows under these schemes.
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                        // The Semester_1 and Semester_2 tests are separate ifs rather than
                        // else-if. A section has only one term code, so at most one of them adds
                        // quarter rows for it.
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_1))
                        {
                            //Rows for Semester 1 classes
                            if (!use_default_term_code)
                            {
                                // Without default filtering, a Semester_1 section always gets both
                                // first-semester quarter slots. default_term_code is not consulted
                                // anywhere on this path.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                // With course Algebra, period 3 and no days suffix, this label
                                // reads "Algebra - Per 3 - Qtr 1". The key reads course, X,
                                // section, Y and the Qtr1 integer.
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Qtr 2 row repeats every field of the Qtr 1 row except the
                                // key suffix, the label ending and GradeTermCode.
                                // CourseSectionTermCode still holds the Semester_1 term code.
                                dr_course_qtr2 = dt_course_sections.NewRow();
                                dr_course_qtr2["CourseNumber"] = _course_num;
                                dr_course_qtr2["InternalCourseNumber"] = _internal_course_number;
                                dr_course_qtr2["SectionID"] = _section_id;
                                dr_course_qtr2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                dr_course_qtr2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                dr_course_qtr2["CourseSectionTermCode"] = _term_code;
                                dr_course_qtr2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                dr_course_qtr2["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_qtr2);

                                // The first-semester exam needs show_exam and scheme 2 or 4. With
                                // scheme 1 or 3 a Semester_1 section gets no exam at all, because
                                // those schemes take their one exam on the Semester_2 section.
                                if (show_exam && (_grading_scheme_id == 2 || _grading_scheme_id == 4))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    // Exam rows put a Qtr_and_Semester_Exam_Codes value in both
                                    // the key suffix and GradeTermCode. An exam is therefore
                                    // sorted by its exam code among the grading components, not
                                    // next to the quarter it follows.
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // In default mode each quarter is added only for certain default
                                // codes. Qtr 1 needs Quarter_1 or Trimester_1. Trace with default
                                // Quarter_2: this test fails and the next one passes, so the
                                // section lists only Qtr 2.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // Qtr 2 needs Quarter_2, Trimester_1 or Trimester_2. A Trimester_1
                                // default therefore gives a Semester_1 section both Qtr 1 and Qtr
                                // 2. Quarter_3, Quarter_4 and Trimester_3 give it neither.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                {
                                    dr_course_qtr2 = dt_course_sections.NewRow();
                                    dr_course_qtr2["CourseNumber"] = _course_num;
                                    dr_course_qtr2["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_qtr2["SectionID"] = _section_id;
                                    dr_course_qtr2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                    dr_course_qtr2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                    dr_course_qtr2["CourseSectionTermCode"] = _term_code;
                                    dr_course_qtr2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                    dr_course_qtr2["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_qtr2);

                                    // The first-semester exam is nested inside the Qtr 2 block. In
                                    // default mode it can appear only with the defaults that add
                                    // Qtr 2 (Quarter_2, Trimester_1 or Trimester_2), and then only
                                    // for the semester-based schemes checked next.
                                    if (show_exam)
                                    {
                                        if (_grading_scheme_id == 2 || _grading_scheme_id == 4) // Only add the semester exam when the grading scheme is semester based.
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                        }

                        // Semester_2 sections take the Qtr 3 and Qtr 4 pair. The structure mirrors
                        // the Semester_1 block, with the later quarters and the second-semester
                        // exam code.
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2))
                        {
                            //Rows for Semester 2 classes
                            if (!use_default_term_code)
                            {
                                // Without defaults, Qtr 3 and Qtr 4 are both added for every
                                // Semester_2 section under schemes 1 to 4, whatever
                                // default_term_code holds.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // dr_course_qtr4 builds the Qtr 4 row. CourseSectionTermCode still
                                // stores Semester_2, so the final filter keeps or drops this row
                                // together with Qtr 3.
                                dr_course_qtr4 = dt_course_sections.NewRow();
                                dr_course_qtr4["CourseNumber"] = _course_num;
                                dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                dr_course_qtr4["SectionID"] = _section_id;
                                dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                dr_course_qtr4["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_qtr4);

                                // As in the first semester, the Sem 2 exam needs show_exam and
                                // scheme 2 or 4. It is added after Qtr 4, but the final sort
                                // reorders rows by GradeTermCode anyway.
                                if (show_exam && (_grading_scheme_id == 2 || _grading_scheme_id == 4))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // Default mode adds Qtr 3 for Quarter_3, Trimester_2 or
                                // Trimester_3. Trimester_3 gives both Qtr 3 and Qtr 4, Quarter_3
                                // gives only Qtr 3, and Trimester_2 gives Qtr 2 on Semester_1
                                // sections and Qtr 3 here.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // Qtr 4 needs Quarter_4 or Trimester_3. The Sem 2 exam sits inside
                                // this block, so in default mode it appears only with those two
                                // defaults.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course_qtr4 = dt_course_sections.NewRow();
                                    dr_course_qtr4["CourseNumber"] = _course_num;
                                    dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_qtr4["SectionID"] = _section_id;
                                    dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                    dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                    dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                    dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                    dr_course_qtr4["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_qtr4);

                                    // The exam needs show_exam and a semester-based scheme, on top
                                    // of the Qtr 4 default condition above. All three must hold
                                    // for the row to be added.
                                    if (show_exam)
                                    {
                                        if (_grading_scheme_id == 2 || _grading_scheme_id == 4) // Only add the semester exam when the grading scheme is semester based.
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                        }
                        // Add the Year Exam - show/hide done in row filter
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2) && show_exam && (_grading_scheme_id == 1 || _grading_scheme_id == 3))    // Only show when the course terms are 'Continuous'
                        {
                            // Each Semester_2 section of scheme 1 or 3 gets at most one year exam
                            // row, and its Semester_1 counterpart gets none. With defaults the row
                            // appears only when default_term_code is Quarter_4 or Trimester_3.
                            // Earlier defaults list the quarters without the year exam.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    // Year exam rows use Year_Exam_Code for both the key suffix
                                    // and GradeTermCode, so they sort after or before quarter
                                    // slots according to that code's integer.
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the year exam is added once show_exam holds,
                                // the section is Semester_2 and the scheme is 1 or 3. No other
                                // condition applies.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // Leaving the case here keeps schemes 1 to 4 out of the hexmester logic
                        // that follows.
                        break;
                    // Schemes 5 to 8 follow the same shape as 1 to 4, but split each semester into
                    // three hexmester slots: Hex 1 to 3 for Semester_1 and Hex 4 to 6 for
                    // Semester_2. Schemes 6 and 8 take semester exams. Schemes 5 and 7 take one
                    // year exam on the Semester_2 section.
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                        // Semester_1 sections get the first three hexmester slots. Sections with
                        // other term codes fall past both semester tests and get, at most, nothing
                        // but what the year-exam test below allows, which also requires
                        // Semester_2.
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_1))
                        {
                            //Rows for Semester 1 classes
                            if (!use_default_term_code)
                            {
                                // Non-default mode adds Hex 1, Hex 2 and Hex 3 in that order. Each
                                // takes its own GradeTermCode from Enums_Times_Grade_Components
                                // and shares the section's term code.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Hex 2 row differs from Hex 1 only in the key suffix, the
                                // label ending and GradeTermCode.
                                dr_course_hex2 = dt_course_sections.NewRow();
                                dr_course_hex2["CourseNumber"] = _course_num;
                                dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex2["SectionID"] = _section_id;
                                dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                dr_course_hex2["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex2);

                                // Hex 3 is the last first-semester slot. All three rows store
                                // Semester_1 as CourseSectionTermCode.
                                dr_course_hex3 = dt_course_sections.NewRow();
                                dr_course_hex3["CourseNumber"] = _course_num;
                                dr_course_hex3["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex3["SectionID"] = _section_id;
                                dr_course_hex3["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                dr_course_hex3["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                dr_course_hex3["CourseSectionTermCode"] = _term_code;
                                dr_course_hex3["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                dr_course_hex3["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex3);

                                // The first-semester exam needs show_exam and scheme 6 or 8, the
                                // semester-exam schemes of this group. Schemes 5 and 7 get no exam
                                // on a Semester_1 section.
                                if (show_exam && (_grading_scheme_id == 6 || _grading_scheme_id == 8))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // Default mode adds Hex 1 only for Quarter_1 or Trimester_1.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // Hex 2 needs Quarter_1, Quarter_2 or Trimester_1. Quarter_1
                                // therefore yields Hex 1 and Hex 2, and Quarter_2 yields Hex 2 and
                                // Hex 3, so Hex 2 shows under both first-semester quarters.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                {
                                    dr_course_hex2 = dt_course_sections.NewRow();
                                    dr_course_hex2["CourseNumber"] = _course_num;
                                    dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex2["SectionID"] = _section_id;
                                    dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course_hex2["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex2);
                                }
                                // Hex 3 needs Quarter_2 or Trimester_2. Trimester_1 yields Hex 1
                                // and Hex 2 but not Hex 3. Trimester_2 yields only Hex 3 from the
                                // first semester.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                {
                                    dr_course_hex3 = dt_course_sections.NewRow();
                                    dr_course_hex3["CourseNumber"] = _course_num;
                                    dr_course_hex3["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex3["SectionID"] = _section_id;
                                    dr_course_hex3["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course_hex3["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course_hex3["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex3["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course_hex3["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex3);

                                    // The Sem 1 exam is tied to the Hex 3 block, so with defaults
                                    // it appears only for Quarter_2 or Trimester_2. A Trimester_1
                                    // default lists Hex 1 and Hex 2 without an exam.
                                    if (show_exam)
                                    {
                                        if (_grading_scheme_id == 6 || _grading_scheme_id == 8) // Only add SEM 1 exams grade times when the grading scheme is semester based.
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                        }

                        // Semester_2 sections get Hex 4 to Hex 6. The rules mirror the Semester_1
                        // block with later slots and the second-semester exam code.
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2))
                        {
                            //Rows for Semester 2 classes
                            if (!use_default_term_code)
                            {
                                // Non-default mode adds all three second-semester hexmester slots
                                // for every Semester_2 section under schemes 5 to 8.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Hex 5 row has the same fields as Hex 4 apart from key
                                // suffix, label ending and GradeTermCode.
                                dr_course_hex5 = dt_course_sections.NewRow();
                                dr_course_hex5["CourseNumber"] = _course_num;
                                dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex5["SectionID"] = _section_id;
                                dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                dr_course_hex5["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex5);

                                // Hex 6 is the last grading slot of the year under these schemes.
                                // Its CourseSectionTermCode is still Semester_2.
                                dr_course_hex6 = dt_course_sections.NewRow();
                                dr_course_hex6["CourseNumber"] = _course_num;
                                dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex6["SectionID"] = _section_id;
                                dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                dr_course_hex6["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex6);

                                // The Sem 2 exam needs show_exam and scheme 6 or 8. Schemes 5 and
                                // 7 use the year exam handled after this block instead.
                                if (show_exam && (_grading_scheme_id == 6 || _grading_scheme_id == 8))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // Default mode adds Hex 4 for Quarter_3, Trimester_2 or
                                // Trimester_3. Trimester_2 thus yields Hex 3 on a Semester_1
                                // section and Hex 4 on a Semester_2 section of the same course.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // Hex 5 needs Quarter_3, Quarter_4 or Trimester_3. Quarter_3
                                // therefore yields Hex 4 and Hex 5.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course_hex5 = dt_course_sections.NewRow();
                                    dr_course_hex5["CourseNumber"] = _course_num;
                                    dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex5["SectionID"] = _section_id;
                                    dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course_hex5["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex5);
                                }
                                // Hex 6 needs Quarter_4 or Trimester_3. With Trimester_3, a
                                // Semester_2 section gets Hex 4, Hex 5 and Hex 6. With Quarter_4,
                                // it gets Hex 5 and Hex 6.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course_hex6 = dt_course_sections.NewRow();
                                    dr_course_hex6["CourseNumber"] = _course_num;
                                    dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex6["SectionID"] = _section_id;
                                    dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course_hex6["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex6);

                                    // The Sem 2 exam sits inside the Hex 6 block, so in default
                                    // mode it shows only for Quarter_4 or Trimester_3, and only
                                    // for schemes 6 and 8.
                                    if (show_exam)
                                    {
                                        if (_grading_scheme_id == 6 || _grading_scheme_id == 8) // Only add SEM 2 exams grade times when the grading scheme is semester based.
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                        }
                        // Add the Year Exam - show/hide done in row filter
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2) && show_exam && (_grading_scheme_id == 5 || _grading_scheme_id == 7))
                        {
                            // Schemes 5 and 7 get a year exam on the Semester_2 section. In
                            // default mode it is limited to Quarter_4 or Trimester_3, the same
                            // defaults that show Hex 6.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    // The year exam key has the same form in every semester-based
                                    // scheme: course, X, section, Y and Year_Exam_Code. Only one
                                    // such row is ever built per section.
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the year exam is added whenever show_exam
                                // holds for a scheme 5 or 7 Semester_2 section.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }
                        // Leaving here keeps schemes 5 to 8 out of the semester-slot logic below.
                        break;
                    // Schemes 9 and 10 grade each semester as a single slot: Sem 1 for Semester_1
                    // sections and Sem 2 for Semester_2 sections. Scheme 10 adds semester exams.
                    // Scheme 9 adds one year exam on the Semester_2 section.
                    case "9":
                    case "10":
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_1))
                        {
                            //Rows for Semester 1 classes
                            if (!use_default_term_code)
                            {
                                // Non-default mode adds one Sem 1 row, with GradeTermCode from
                                // Enums_Times_Grade_Components.Semester_1.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Sem 1 exam is only for scheme 10. Scheme 9 sections get no
                                // first-semester exam.
                                if (show_exam && _grading_scheme_id == 10)
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // Default mode adds Sem 1 for any of Quarter_1, Quarter_2,
                                // Trimester_1 or Trimester_2. Quarter_3, Quarter_4 and Trimester_3
                                // add nothing for a Semester_1 section.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // In default mode the Sem 1 exam follows the Sem 1 row for all
                                    // four of those defaults, not only the last quarter. This
                                    // differs from schemes 12 to 16, which hold the exam back
                                    // until Quarter_2 or Trimester_2.
                                    if (show_exam && _grading_scheme_id == 10)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                        }

                        // Semester_2 sections get a single Sem 2 slot under these schemes.
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2))
                        {
                            //Rows for Semester 2 classes
                            if (!use_default_term_code)
                            {
                                // Non-default mode adds the Sem 2 row unconditionally for a
                                // Semester_2 section.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_2);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_2;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Sem 2 exam is only for scheme 10 with show_exam.
                                if (show_exam && _grading_scheme_id == 10)
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else //use default settings
                            {
                                // Default mode adds Sem 2 for Quarter_3, Quarter_4, Trimester_2 or
                                // Trimester_3. Trimester_2 is in both this list and the Sem 1
                                // list, so that default lists both semesters of a scheme 9 or 10
                                // course.
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Sem 2 exam follows the Sem 2 row for each of those four
                                    // defaults when the scheme is 10.
                                    if (show_exam && _grading_scheme_id == 10)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                        }

                        // Add the Year Exam - show/hide done in row filter
                        if (_term_code == (int)(Enums.Enums_Term_Codes.Semester_2) && show_exam && _grading_scheme_id == 9)
                        {
                            // The scheme 9 year exam needs, in default mode, Quarter_4 or
                            // Trimester_3. Trimester_2 and Quarter_3 show Sem 2 without it.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the scheme 9 year exam is added whenever
                                // show_exam holds and the section is Semester_2.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // Leaving here keeps schemes 9 and 10 out of the year-long case below.
                        break;
                    // Scheme 11 grades a section as a single whole-year slot. It never tests the
                    // term code, so every section with this scheme gets a Year row whatever its
                    // term. That row still carries the section's own term code for the final
                    // filter.
                    case "11":
                        //Rows for year long classes
                        if (!use_default_term_code)
                        {
                            // Non-default mode uses YEAR_Period as the component code. Scheme 28
                            // uses YEAR instead, so the two year schemes produce different keys
                            // and GradeTermCode values.
                            dr_course = dt_course_sections.NewRow();
                            dr_course["CourseNumber"] = _course_num;
                            dr_course["InternalCourseNumber"] = _internal_course_number;
                            dr_course["SectionID"] = _section_id;
                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.YEAR_Period);
                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year";
                            dr_course["CourseSectionTermCode"] = _term_code;
                            dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.YEAR_Period;
                            dr_course["Period"] = _period;
                            dt_course_sections.Rows.Add(dr_course);
                        }
                        else //use default settings
                        {
                            // Default mode adds the Year row for any of the seven listed default
                            // codes. A default_term_code outside that set adds nothing for the
                            // section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3)
                                )
                            {
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                // The key is assigned before InternalCourseNumber here. The order
                                // of column assignments does not change the finished row.
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.YEAR_Period);
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.YEAR_Period;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }
                        // Add the Year Exam - show/hide done in row filter
                        if (show_exam)
                        {
                            // The year exam needs show_exam. In default mode only Quarter_4 or
                            // Trimester_3 add it, so earlier defaults list the Year row without
                            // the exam.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                    || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3)
                                    )
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, every scheme 11 section gets the year exam
                                // when show_exam is set.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // Leaving here keeps scheme 11 out of the quarter-with-exam logic below.
                        break;
                    // Schemes 12 and 13 give the same quarter slots as 1 to 4, but switch on the
                    // term code. When show_exam is set they attach a semester exam to every
                    // section, with no test on the scheme ID.
                    case "12":
                    case "13":
                        // The inner switch has cases only for Semester_1 and Semester_2. Any other
                        // term code leaves the switch with no rows added.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Semester_1):
                                //Rows for Semester 1 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds Qtr 1 and Qtr 2 for a first-semester
                                    // section.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Qtr 2 row shares the section's Semester_1 term code with
                                    // Qtr 1.
                                    dr_course_qtr2 = dt_course_sections.NewRow();
                                    dr_course_qtr2["CourseNumber"] = _course_num;
                                    dr_course_qtr2["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_qtr2["SectionID"] = _section_id;
                                    dr_course_qtr2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                    dr_course_qtr2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                    dr_course_qtr2["CourseSectionTermCode"] = _term_code;
                                    dr_course_qtr2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                    dr_course_qtr2["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_qtr2);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 1 for Quarter_1 or Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                    // Qtr 2 needs Quarter_2, Trimester_1 or Trimester_2, so
                                    // Trimester_1 lists both quarters and Trimester_2 only Qtr 2.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course_qtr2 = dt_course_sections.NewRow();
                                        dr_course_qtr2["CourseNumber"] = _course_num;
                                        dr_course_qtr2["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_qtr2["SectionID"] = _section_id;
                                        dr_course_qtr2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                        dr_course_qtr2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                        dr_course_qtr2["CourseSectionTermCode"] = _term_code;
                                        dr_course_qtr2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                        dr_course_qtr2["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_qtr2);
                                    }
                                }

                                // Here the exam is a separate step after the quarter rows, not
                                // nested in them, and it has no scheme-ID condition. Only
                                // show_exam and, with defaults, default_term_code decide it.
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Default mode adds the Sem 1 exam for Quarter_2 or
                                        // Trimester_2. Trimester_1 shows Qtr 1 and Qtr 2 here
                                        // without the exam, while schemes 2 and 4 would show it.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, every Semester_1 section of these
                                        // schemes gets the Sem 1 exam when show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                // Breaking here prevents the Semester_2 case from also running for
                                // a first-semester section.
                                break;
                            // The Semester_2 case mirrors Semester_1, with Qtr 3, Qtr 4 and the
                            // Sem 2 exam.
                            case (int)(Enums.Enums_Term_Codes.Semester_2):
                                //Rows for Semester 2 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Qtr 3 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Qtr 4 row has the same term code as Qtr 3, so both rows
                                    // pass or fail the final filter together.
                                    dr_course_qtr4 = dt_course_sections.NewRow();
                                    dr_course_qtr4["CourseNumber"] = _course_num;
                                    dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_qtr4["SectionID"] = _section_id;
                                    dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                    dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                    dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                    dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                    dr_course_qtr4["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_qtr4);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 3 for Quarter_3, Trimester_2 or
                                    // Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                    // Qtr 4 needs Quarter_4 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course_qtr4 = dt_course_sections.NewRow();
                                        dr_course_qtr4["CourseNumber"] = _course_num;
                                        dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_qtr4["SectionID"] = _section_id;
                                        dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                        dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                        dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                        dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                        dr_course_qtr4["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_qtr4);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Default mode adds the Sem 2 exam for Quarter_4 or
                                        // Trimester_3, the same defaults that add Qtr 4.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, every Semester_2 section gets the Sem
                                        // 2 exam when show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        // This break ends the outer grading scheme case for schemes 12 and 13.
                        break;
                    // Schemes 14 and 15 pair the hexmester slots of schemes 5 to 8 with the
                    // scheme-independent semester exams of 12 and 13.
                    case "14":
                    case "15":
                        // Only Semester_1 and Semester_2 term codes are handled; any other term
                        // code produces no rows.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Semester_1):
                                //Rows for Semester 1 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds Hex 1, Hex 2 and Hex 3 for a
                                    // first-semester section.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Hex 2 row keeps the Semester_1 term code of the section.
                                    dr_course_hex2 = dt_course_sections.NewRow();
                                    dr_course_hex2["CourseNumber"] = _course_num;
                                    dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex2["SectionID"] = _section_id;
                                    dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course_hex2["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex2);

                                    // Hex 3 completes the first-semester set.
                                    dr_course_hex3 = dt_course_sections.NewRow();
                                    dr_course_hex3["CourseNumber"] = _course_num;
                                    dr_course_hex3["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex3["SectionID"] = _section_id;
                                    dr_course_hex3["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course_hex3["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course_hex3["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex3["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course_hex3["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex3);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 1 for Quarter_1 or Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                    // Hex 2 needs Quarter_1, Quarter_2 or Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1)
                                        )
                                    {
                                        dr_course_hex2 = dt_course_sections.NewRow();
                                        dr_course_hex2["CourseNumber"] = _course_num;
                                        dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex2["SectionID"] = _section_id;
                                        dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                        dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                        dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                        dr_course_hex2["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex2);
                                    }
                                    // Hex 3 needs Quarter_2 or Trimester_2. Quarter_2 therefore
                                    // lists Hex 2 and Hex 3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course_hex3 = dt_course_sections.NewRow();
                                        dr_course_hex3["CourseNumber"] = _course_num;
                                        dr_course_hex3["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex3["SectionID"] = _section_id;
                                        dr_course_hex3["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                        dr_course_hex3["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                        dr_course_hex3["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex3["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                        dr_course_hex3["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex3);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Sem 1 exam in default mode needs Quarter_2 or
                                        // Trimester_2, the same defaults that add Hex 3.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            // InternalCourseNumber is set before CourseNumber
                                            // here. The order of assignment does not change the
                                            // row.
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Sem 1 exam is added for every
                                        // Semester_1 section when show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                            // Semester_2 sections get Hex 4 to Hex 6.
                            case (int)(Enums.Enums_Term_Codes.Semester_2):
                                //Rows for Semester 2 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 4 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Hex 5 row follows the same pattern.
                                    dr_course_hex5 = dt_course_sections.NewRow();
                                    dr_course_hex5["CourseNumber"] = _course_num;
                                    dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex5["SectionID"] = _section_id;
                                    dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course_hex5["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex5);

                                    // Hex 6 completes the second-semester set.
                                    dr_course_hex6 = dt_course_sections.NewRow();
                                    dr_course_hex6["CourseNumber"] = _course_num;
                                    dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex6["SectionID"] = _section_id;
                                    dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course_hex6["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex6);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 4 only for Quarter_3 or Trimester_2.
                                    // Schemes 5 to 8 also accept Trimester_3 here. With a
                                    // Trimester_3 default, these schemes therefore list only Hex 5
                                    // and Hex 6 for a Semester_2 section.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                    // Hex 5 needs Quarter_3, Quarter_4 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course_hex5 = dt_course_sections.NewRow();
                                        dr_course_hex5["CourseNumber"] = _course_num;
                                        dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex5["SectionID"] = _section_id;
                                        dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                        dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                        dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                        dr_course_hex5["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex5);
                                    }
                                    // Hex 6 needs Quarter_4 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course_hex6 = dt_course_sections.NewRow();
                                        dr_course_hex6["CourseNumber"] = _course_num;
                                        dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex6["SectionID"] = _section_id;
                                        dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                        dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                        dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                        dr_course_hex6["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex6);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Sem 2 exam in default mode needs Quarter_4 or
                                        // Trimester_3.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, every Semester_2 section gets the Sem
                                        // 2 exam when show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        break;
                    // Scheme 16 grades each semester as a single slot, like 9 and 10. It adds the
                    // semester exam whenever show_exam is set, with no scheme condition.
                    case "16":

                        // Only the two semester term codes are handled; other term codes give no
                        // rows.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Semester_1):
                                //Rows for Semester 1 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Sem 1 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Sem 1 for Quarter_1, Quarter_2,
                                    // Trimester_1 or Trimester_2.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1)
                                        || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2)
                                        )
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Sem 1 exam in default mode needs Quarter_2 or
                                        // Trimester_2. Quarter_1 and Trimester_1 list Sem 1
                                        // without its exam.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Sem 1 exam is added for every
                                        // first-semester section when show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                            // The Semester_2 case adds Sem 2 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Semester_2):
                                //Rows for Semester 2 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Sem 2 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Sem 2 for Quarter_3, Quarter_4,
                                    // Trimester_2 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Semester_2);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Semester_2;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Sem 2 exam in default mode needs Quarter_4 or
                                        // Trimester_3.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            // The field order differs from the neighbouring
                                            // blocks, which does not change the row.
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Sem 2 exam is added whenever
                                        // show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Sem 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Semester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        break;

                    // Scheme 17 expects sections whose term code is itself a quarter. Each
                    // Quarter_N section gets exactly one Qtr N slot and, when show_exam is set,
                    // that quarter's exam.
                    case "17": // Qtrs only

                        // Term codes other than the four quarters add nothing under this scheme.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Quarter_1):
                                //Rows for Quarter 1 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Qtr 1 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 1 for Quarter_1 or Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The quarter exam uses the same default condition as its
                                        // quarter row. In default mode the exam appears exactly
                                        // when Qtr 1 does.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Qtr 1 exam is added whenever
                                        // show_exam is set.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                            // The Quarter_2 case gives Qtr 2 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Quarter_2):
                                //Rows for Quarter 2 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Qtr 2 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 2 for Quarter_2, Trimester_1 or
                                    // Trimester_2.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr2);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr2;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Qtr 2 exam uses the same three defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Qtr 2 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                            // The Quarter_3 case gives Qtr 3 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Quarter_3):
                                //Rows for Quarter 3 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Qtr 3 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 3 for Quarter_3, Trimester_2 or
                                    // Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Qtr 3 exam uses the same three defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_3_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_3_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Qtr 3 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                            // The Quarter_4 case gives Qtr 4 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Quarter_4):
                                //Rows for Quarter 4 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Qtr 4 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Qtr 4 for Quarter_4 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Qtr4);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Qtr4;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Qtr 4 exam uses the same two defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_4_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_4_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Qtr 4 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_4_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Qtr 4 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Quarter_4_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        // This break ends scheme 17.
                        break;
                    // Schemes 18 and 19 take sections whose term code is a trimester and grade
                    // each trimester as two hexmester slots. Trimester_1 gets Hex 1 and 2,
                    // Trimester_2 Hex 3 and 4, and Trimester_3 Hex 5 and 6. Each section also gets
                    // its trimester exam when show_exam is set.
                    case "18":
                    case "19":

                        // Term codes other than the three trimesters produce no rows.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Trimester_1):
                                //Rows for Trimester 1 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds Hex 1 and Hex 2 for a Trimester_1
                                    // section.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Hex 2 row keeps the Trimester_1 term code.
                                    dr_course_hex2 = dt_course_sections.NewRow();
                                    dr_course_hex2["CourseNumber"] = _course_num;
                                    dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex2["SectionID"] = _section_id;
                                    dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course_hex2["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex2);
                                }
                                else //use default settings
                                {
                                    // Default Quarter_1 or Trimester_1 adds both Hex 1 and Hex 2.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);

                                        dr_course_hex2 = dt_course_sections.NewRow();
                                        dr_course_hex2["CourseNumber"] = _course_num;
                                        dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex2["SectionID"] = _section_id;
                                        dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                        dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                        dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                        dr_course_hex2["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex2);
                                    }
                                    // Default Quarter_2 adds only Hex 2 for a Trimester_1 section.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2))
                                    {
                                        dr_course_hex2 = dt_course_sections.NewRow();
                                        dr_course_hex2["CourseNumber"] = _course_num;
                                        dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex2["SectionID"] = _section_id;
                                        dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                        dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                        dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                        dr_course_hex2["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex2);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 1 exam in default mode needs Quarter_2 or
                                        // Trimester_1. A Quarter_1 default shows Hex 1 and Hex 2
                                        // without it.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 1 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Trimester_2 case gives the middle two hexmester slots.
                            case (int)(Enums.Enums_Term_Codes.Trimester_2):
                                //Rows for Trimester 2 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds Hex 3 and Hex 4.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // dr_course_qtr4 is reused here for Hex 4; the GradeTermCode
                                    // it writes is Hex4.
                                    dr_course_qtr4 = dt_course_sections.NewRow();
                                    dr_course_qtr4["CourseNumber"] = _course_num;
                                    dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_qtr4["SectionID"] = _section_id;
                                    dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                    dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course_qtr4["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_qtr4);
                                }
                                else //use default settings
                                {
                                    // Default Trimester_2 adds Hex 3 and Hex 4 together.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);

                                        dr_course_qtr4 = dt_course_sections.NewRow();
                                        dr_course_qtr4["CourseNumber"] = _course_num;
                                        dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_qtr4["SectionID"] = _section_id;
                                        dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                        dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                        dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                        dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                        dr_course_qtr4["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_qtr4);
                                    }
                                    // Default Quarter_2 adds Hex 3 alone. Quarter_2 therefore
                                    // lists Hex 2 on Trimester_1 sections and Hex 3 on Trimester_2
                                    // sections.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                    // Default Quarter_3 adds Hex 4 alone.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3))
                                    {
                                        dr_course_qtr4 = dt_course_sections.NewRow();
                                        dr_course_qtr4["CourseNumber"] = _course_num;
                                        dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_qtr4["SectionID"] = _section_id;
                                        dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                        dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                        dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                        dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                        dr_course_qtr4["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_qtr4);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 2 exam in default mode needs Quarter_3 or
                                        // Trimester_2. Quarter_2 lists Hex 3 without it.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 2 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Trimester_3 case gives the last two hexmester slots.
                            case (int)(Enums.Enums_Term_Codes.Trimester_3):
                                //Rows for Trimester 3 classes
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds Hex 5 and Hex 6.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Hex 6 row keeps the Trimester_3 term code.
                                    dr_course_hex6 = dt_course_sections.NewRow();
                                    dr_course_hex6["CourseNumber"] = _course_num;
                                    dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                    dr_course_hex6["SectionID"] = _section_id;
                                    dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                    dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course_hex6["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course_hex6);
                                }
                                else //use default settings
                                {
                                    // Default Quarter_4 or Trimester_3 adds Hex 5 and Hex 6
                                    // together.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);

                                        dr_course_hex6 = dt_course_sections.NewRow();
                                        dr_course_hex6["CourseNumber"] = _course_num;
                                        dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                        dr_course_hex6["SectionID"] = _section_id;
                                        dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                        dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                        dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                        dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                        dr_course_hex6["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course_hex6);
                                    }
                                    // Default Quarter_3 adds Hex 5 alone. Quarter_3 thus lists Hex
                                    // 4 and Hex 5 across the two later trimesters.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 3 exam in default mode needs Quarter_4 or
                                        // Trimester_3.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 3 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        // This break ends schemes 18 and 19.
                        break;

                    // Scheme 20 gives each trimester section one Tri slot matching its term code,
                    // plus that trimester's exam when show_exam is set.
                    case "20": //  Trimester courses
                        // Term codes other than the three trimesters produce no rows.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Trimester_1):
                                // The non-default path lists the Tri 1 slot unconditionally. The
                                // default path checks default_term_code first.
                                if (!use_default_term_code)
                                {
                                    // The Tri 1 row uses Enums_Times_Grade_Components.Tri1 for
                                    // both the key suffix and GradeTermCode.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Tri 1 for Quarter_1, Quarter_2 or
                                    // Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 1 exam in default mode needs Quarter_2 or
                                        // Trimester_1. Quarter_1 shows Tri 1 without its exam.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 1 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Trimester_2 case gives Tri 2 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Trimester_2):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Tri 2 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Tri 2 for Quarter_2, Quarter_3 or
                                    // Trimester_2. Quarter_2 thus lists both Tri 1 and Tri 2
                                    // across sections.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 2 exam in default mode needs Quarter_3 or
                                        // Trimester_2.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 2 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Trimester_3 case gives Tri 3 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Trimester_3):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Tri 3 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Tri 3 for Quarter_3, Quarter_4 or
                                    // Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Tri 3 exam in default mode needs Quarter_4 or
                                        // Trimester_3.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Tri 3 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        // This break ends scheme 20.
                        break;
                    // Scheme 21 takes sections whose term code is a hexmester. Each one gets the
                    // Hex slot with the same number, plus that hexmester's exam when show_exam is
                    // set.
                    case "21": //  Hexmester courses
                        // Term codes other than the six hexmesters produce no rows.
                        switch (_term_code)
                        {
                            case (int)(Enums.Enums_Term_Codes.Hexmester_1):
                                // The non-default path lists Hex 1 unconditionally for a
                                // Hexmester_1 section.
                                if (!use_default_term_code)
                                {
                                    // The Hex 1 row stores the section's Hexmester_1 term code for
                                    // the final filter.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 1 for Quarter_1 or Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 1 exam uses the same defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 1 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_1_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_1_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Hexmester_2 case gives Hex 2 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Hexmester_2):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 2 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 2 for Quarter_1, Quarter_2 or
                                    // Trimester_1.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 2 exam needs Quarter_2 or Trimester_1, one
                                        // default fewer than its row. Quarter_1 lists Hex 2
                                        // without the exam.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_2_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_2_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 2 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Hexmester_3 case gives Hex 3 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Hexmester_3):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 3 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 3 for Quarter_2 or Trimester_2.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 3 exam uses the same two defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_3_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_3_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 3 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Hexmester_4 case gives Hex 4 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Hexmester_4):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 4 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 4 for Quarter_3 or Trimester_2.
                                    // Trimester_2 thus lists Hex 3 and Hex 4 across sections.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 4 exam uses the same two defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_4_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_4_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 4 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_4_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_4_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Hexmester_5 case gives Hex 5 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Hexmester_5):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 5 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 5 for Quarter_3, Quarter_4 or
                                    // Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 5 exam needs Quarter_4 or Trimester_3. Quarter_3
                                        // lists Hex 5 without the exam.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_5_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_5_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 5 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_5_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_5_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;

                            // The Hexmester_6 case gives Hex 6 and its exam.
                            case (int)(Enums.Enums_Term_Codes.Hexmester_6):
                                if (!use_default_term_code)
                                {
                                    // Non-default mode adds the Hex 6 row.
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                else //use default settings
                                {
                                    // Default mode adds Hex 6 for Quarter_4 or Trimester_3.
                                    if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }

                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 6 exam uses the same two defaults as its row.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Qtr_and_Semester_Exam_Codes.Hexmester_6_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Hexmester_6_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                    else
                                    {
                                        // Without defaults, the Hex 6 exam depends only on
                                        // show_exam.
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_6_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Hexmester_6_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                                break;
                        }
                        // This break ends scheme 21.
                        break;
                    // Schemes 22 and 24 split each trimester section into two hexmester slots,
                    // like 18 and 19, but test the term code with ifs instead of a switch. Instead
                    // of per-trimester exams, they give one year exam on the Trimester_3 section.
                    // A section with a non-trimester term code gets no rows.
                    case "22":
                    case "24":
                        // Without defaults, the slots depend only on the term code. With defaults,
                        // each slot has its own pair of default and term-code tests.
                        if (!use_default_term_code)
                        {
                            // A Trimester_1 section gets Hex 1 and Hex 2 in non-default mode.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                            {
                                //Rows for trimester 1 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Hex 2 row keeps the Trimester_1 term code.
                                dr_course_hex2 = dt_course_sections.NewRow();
                                dr_course_hex2["CourseNumber"] = _course_num;
                                dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex2["SectionID"] = _section_id;
                                dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                dr_course_hex2["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex2);
                            }
                            // A Trimester_2 section gets Hex 3 and Hex 4.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                            {
                                //Rows for trimester 2 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // dr_course_qtr4 holds the Hex 4 row here.
                                dr_course_qtr4 = dt_course_sections.NewRow();
                                dr_course_qtr4["CourseNumber"] = _course_num;
                                dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                dr_course_qtr4["SectionID"] = _section_id;
                                dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                dr_course_qtr4["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_qtr4);
                            }
                            // A Trimester_3 section gets Hex 5 and Hex 6.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                            {
                                //Rows for trimester 3 classes
                                dr_course_hex5 = dt_course_sections.NewRow();
                                dr_course_hex5["CourseNumber"] = _course_num;
                                dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex5["SectionID"] = _section_id;
                                dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                dr_course_hex5["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex5);

                                // The Hex 6 row keeps the Trimester_3 term code.
                                dr_course_hex6 = dt_course_sections.NewRow();
                                dr_course_hex6["CourseNumber"] = _course_num;
                                dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex6["SectionID"] = _section_id;
                                dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                dr_course_hex6["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex6);
                            }
                        }
                        else
                        {
                            // Default mode nests the term-code test inside each default test, one
                            // slot per if. Hex 1 needs Quarter_1 or Trimester_1 on a Trimester_1
                            // section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Hex 2 needs Quarter_1, Quarter_2 or Trimester_1 on a Trimester_1
                            // section. Quarter_1 therefore yields Hex 1 and Hex 2, and Quarter_2
                            // only Hex 2.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Hex 3 needs Quarter_2 or Trimester_2 on a Trimester_2 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Hex 4 needs Quarter_3 or Trimester_2 on a Trimester_2 section.
                            // Trimester_2 thus yields Hex 3 and Hex 4, and Quarter_3 only Hex 4.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Hex 5 needs Quarter_3, Quarter_4 or Trimester_3 on a Trimester_3
                            // section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Hex 6 needs Quarter_4 or Trimester_3 on a Trimester_3 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                        }

                        // Add the Year Exam with the last trimester
                        if (show_exam && _term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                        {
                            // The year exam test runs after both modes and applies only to the
                            // Trimester_3 section. It uses Trimester_Year_Exam_Code, a different
                            // code from the Year_Exam_Code of the semester schemes. With defaults
                            // it needs Quarter_4 or Trimester_3.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the year exam is added whenever show_exam
                                // holds for a Trimester_3 section.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // This break ends schemes 22 and 24.
                        break;
                    // Schemes 23 and 25 build the same hexmester pairs as 22 and 24, but add a
                    // trimester exam for each trimester section instead of a single year exam.
                    case "23":
                    case "25":

                        // The non-default path adds slots and exams by term code alone. The
                        // default path checks default_term_code for each slot.
                        if (!use_default_term_code)
                        {
                            // A Trimester_1 section gets Hex 1 and Hex 2.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                            {
                                //Rows for trimester 1 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // The Hex 2 row keeps the Trimester_1 term code.
                                dr_course_hex2 = dt_course_sections.NewRow();
                                dr_course_hex2["CourseNumber"] = _course_num;
                                dr_course_hex2["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex2["SectionID"] = _section_id;
                                dr_course_hex2["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                dr_course_hex2["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                dr_course_hex2["CourseSectionTermCode"] = _term_code;
                                dr_course_hex2["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                dr_course_hex2["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex2);
                            }
                            // A Trimester_2 section gets Hex 3 and Hex 4.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                            {
                                //Rows for trimester 2 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);

                                // dr_course_qtr4 holds the Hex 4 row here.
                                dr_course_qtr4 = dt_course_sections.NewRow();
                                dr_course_qtr4["CourseNumber"] = _course_num;
                                dr_course_qtr4["InternalCourseNumber"] = _internal_course_number;
                                dr_course_qtr4["SectionID"] = _section_id;
                                dr_course_qtr4["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                dr_course_qtr4["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                dr_course_qtr4["CourseSectionTermCode"] = _term_code;
                                dr_course_qtr4["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                dr_course_qtr4["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_qtr4);
                            }
                            // A Trimester_3 section gets Hex 5 and Hex 6.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                            {
                                //Rows for trimester 3 classes
                                dr_course_hex5 = dt_course_sections.NewRow();
                                dr_course_hex5["CourseNumber"] = _course_num;
                                dr_course_hex5["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex5["SectionID"] = _section_id;
                                dr_course_hex5["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                dr_course_hex5["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                dr_course_hex5["CourseSectionTermCode"] = _term_code;
                                dr_course_hex5["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                dr_course_hex5["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex5);

                                // The Hex 6 row keeps the Trimester_3 term code.
                                dr_course_hex6 = dt_course_sections.NewRow();
                                dr_course_hex6["CourseNumber"] = _course_num;
                                dr_course_hex6["InternalCourseNumber"] = _internal_course_number;
                                dr_course_hex6["SectionID"] = _section_id;
                                dr_course_hex6["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                dr_course_hex6["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                dr_course_hex6["CourseSectionTermCode"] = _term_code;
                                dr_course_hex6["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                dr_course_hex6["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course_hex6);
                            }

                            // In non-default mode the exam is added after the slots and chosen by
                            // the section's term code. A section whose term code is not a
                            // trimester gets neither slots nor exam.
                            if (show_exam)
                            {
                                // A Trimester_1 section gets the Tri 1 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // A Trimester_2 section gets the Tri 2 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // A Trimester_3 section gets the Tri 3 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                        }
                        else
                        {
                            // Default mode adds Hex 1 for Quarter_1 or Trimester_1 on a
                            // Trimester_1 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Default mode adds Hex 2 for Quarter_1, Quarter_2 or Trimester_1 on a
                            // Trimester_1 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Tri 1 exam is nested inside the Hex 2 block and also
                                    // needs Quarter_2 or Trimester_1. A Quarter_1 default lists
                                    // Hex 1 and Hex 2 without the exam.
                                    if (show_exam)
                                    {
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                            // Default mode adds Hex 3 for Quarter_2 or Trimester_2 on a
                            // Trimester_2 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Default mode adds Hex 4 for Quarter_3 or Trimester_2 on a
                            // Trimester_2 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex4);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 4";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex4;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Tri 2 exam follows Hex 4 with no further default test,
                                    // so it appears for Quarter_3 or Trimester_2 when show_exam is
                                    // set.
                                    if (show_exam)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                            // Default mode adds Hex 5 for Quarter_3, Quarter_4 or Trimester_3 on a
                            // Trimester_3 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex5);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 5";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex5;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Default mode adds Hex 6 for Quarter_4 or Trimester_3 on a
                            // Trimester_3 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Hex6);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Hex 6";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Hex6;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Tri 3 exam comes with Hex 6, so it needs Quarter_4 or
                                    // Trimester_3.
                                    if (show_exam)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                        }

                        // This break ends schemes 23 and 25.
                        break;

                    // Scheme 26 gives each trimester section one Tri slot, like 20, plus one year
                    // exam on the Trimester_3 section, like 22 and 24.
                    case "26":

                        // The non-default path picks the slot by term code alone.
                        if (!use_default_term_code)
                        {
                            // A Trimester_1 section gets Tri 1.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                            {
                                //Rows for trimester 1 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }

                            // A Trimester_2 section gets Tri 2.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                            {
                                //Rows for trimester 2 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }

                            // A Trimester_3 section gets Tri 3.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                            {
                                //Rows for trimester 3 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }
                        else
                        {
                            // Default mode adds Tri 1 for Quarter_1, Quarter_2 or Trimester_1 on a
                            // Trimester_1 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Default mode adds Tri 2 for Quarter_2, Quarter_3 or Trimester_2.
                            // Quarter_2 and Quarter_3 each appear in two of these lists, so those
                            // defaults list two trimesters across sections.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            // Default mode adds Tri 3 for Quarter_3, Quarter_4 or Trimester_3.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                        }

                        // Add the Year Exam with the last trimester
                        if (show_exam && _term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                        {
                            // The year exam goes on the Trimester_3 section only. In default mode
                            // it needs Quarter_4 or Trimester_3.
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the year exam is added whenever show_exam
                                // holds for a Trimester_3 section.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }
                        // This break ends scheme 26.
                        break;

                    // Scheme 27 gives each trimester section one Tri slot plus that trimester's
                    // exam.
                    case "27":

                        // The non-default path adds the slot and, with show_exam, the exam by term
                        // code alone.
                        if (!use_default_term_code)
                        {
                            // A Trimester_1 section gets Tri 1.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                            {
                                //Rows for trimester 1 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }

                            // A Trimester_2 section gets Tri 2.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                            {
                                //Rows for trimester 2 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }

                            // A Trimester_3 section gets Tri 3.
                            if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                            {
                                //Rows for trimester 3 classes
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }

                            // Without defaults, each trimester section gets its matching exam when
                            // show_exam is set.
                            if (show_exam)
                            {
                                // A Trimester_1 section gets the Tri 1 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // A Trimester_2 section gets the Tri 2 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                                // A Trimester_3 section gets the Tri 3 exam.
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                        }
                        else
                        {
                            // Default mode adds Tri 1 for Quarter_1, Quarter_2 or Trimester_1 on a
                            // Trimester_1 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_1))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri1);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri1;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    if (show_exam)
                                    {
                                        // Among the Tri 1 defaults, only Quarter_2 and Trimester_1
                                        // add the Tri 1 exam.
                                        if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1))
                                        {
                                            dr_course = dt_course_sections.NewRow();
                                            dr_course["CourseNumber"] = _course_num;
                                            dr_course["InternalCourseNumber"] = _internal_course_number;
                                            dr_course["SectionID"] = _section_id;
                                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 1 Exam";
                                            dr_course["CourseSectionTermCode"] = _term_code;
                                            dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_1_Exam_Code);
                                            dr_course["Period"] = _period;
                                            dt_course_sections.Rows.Add(dr_course);
                                        }
                                    }
                                }
                            }
                            // Default mode adds Tri 2 for Quarter_2, Quarter_3 or Trimester_2 on a
                            // Trimester_2 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_2))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri2);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri2;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Tri 2 exam has no further default test, so it shows with
                                    // all three Tri 2 defaults when show_exam is set.
                                    if (show_exam)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 2 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_2_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                            // Default mode adds Tri 3 for Quarter_3, Quarter_4 or Trimester_3 on a
                            // Trimester_3 section.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4) || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                            {
                                if (_term_code == (int)(Enums.Enums_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.Tri3);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.Tri3;
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);

                                    // The Tri 3 exam shows with all three Tri 3 defaults when
                                    // show_exam is set.
                                    if (show_exam)
                                    {
                                        dr_course = dt_course_sections.NewRow();
                                        dr_course["CourseNumber"] = _course_num;
                                        dr_course["InternalCourseNumber"] = _internal_course_number;
                                        dr_course["SectionID"] = _section_id;
                                        dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Tri 3 Exam";
                                        dr_course["CourseSectionTermCode"] = _term_code;
                                        dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_3_Exam_Code);
                                        dr_course["Period"] = _period;
                                        dt_course_sections.Rows.Add(dr_course);
                                    }
                                }
                            }
                        }

                        // This break ends scheme 27.
                        break;

                    // Scheme 28 grades the whole year as one slot using the YEAR component and
                    // attaches Trimester_Year_Exam_Code as its exam. Like scheme 11, it ignores
                    // the section's term code.
                    case "28":
                        // Without defaults, the Year row is added for every section under this
                        // scheme.
                        if (!use_default_term_code)
                        {
                            //Rows for yearly classes
                            dr_course = dt_course_sections.NewRow();
                            dr_course["CourseNumber"] = _course_num;
                            dr_course["InternalCourseNumber"] = _internal_course_number;
                            dr_course["SectionID"] = _section_id;
                            // Scheme 28 uses YEAR, not the YEAR_Period of scheme 11, so its keys
                            // and GradeTermCode values differ from scheme 11's.
                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.YEAR);
                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year";
                            dr_course["CourseSectionTermCode"] = _term_code;
                            dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.YEAR;
                            dr_course["Period"] = _period;
                            dt_course_sections.Rows.Add(dr_course);
                        }
                        else // use default term code.
                        {
                            // Default mode adds the Year row for any of the seven listed defaults.
                            // Other values of default_term_code add nothing.
                            if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_1)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_2)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_3)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_1)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_2)
                                || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3)
                                )
                            {
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.YEAR);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.YEAR;
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // The year exam needs show_exam. In default mode it also needs Quarter_4
                        // or Trimester_3.
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == (int)(Enums.Enums_Default_Term_Codes.Quarter_4)
                                    || default_term_code == (int)(Enums.Enums_Default_Term_Codes.Trimester_3))
                                {
                                    dr_course = dt_course_sections.NewRow();
                                    dr_course["CourseNumber"] = _course_num;
                                    dr_course["InternalCourseNumber"] = _internal_course_number;
                                    dr_course["SectionID"] = _section_id;
                                    // The key and GradeTermCode use Trimester_Year_Exam_Code, as
                                    // in schemes 22 to 26.
                                    dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                    dr_course["CourseSectionTermCode"] = _term_code;
                                    dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                    dr_course["Period"] = _period;
                                    dt_course_sections.Rows.Add(dr_course);
                                }
                            }
                            else
                            {
                                // Without defaults, the year exam depends only on show_exam.
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Year Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Enums.Qtr_and_Semester_Exam_Codes.Trimester_Year_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }

                        // This break ends scheme 28.
                        break;
                    // Scheme 29 produces rows only without default filtering: one summer slot and,
                    // with show_exam, a summer exam. In default mode it adds nothing, whatever
                    // default_term_code holds.
                    case "29":
                        if (!use_default_term_code)
                        {
                            //Row for summer course
                            dr_course = dt_course_sections.NewRow();
                            dr_course["CourseNumber"] = _course_num;
                            dr_course["InternalCourseNumber"] = _internal_course_number;
                            dr_course["SectionID"] = _section_id;
                            // The summer slot uses the SUMMER component, and its label ends in " -
                            // Smr".
                            dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Enums_Times_Grade_Components.SUMMER);
                            dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Smr";
                            dr_course["CourseSectionTermCode"] = _term_code;
                            dr_course["GradeTermCode"] = (int)Enums.Enums_Times_Grade_Components.SUMMER;
                            dr_course["Period"] = _period;
                            dt_course_sections.Rows.Add(dr_course);

                            // The summer exam is added right after the summer slot when show_exam
                            // is set.
                            if (show_exam)
                            {
                                dr_course = dt_course_sections.NewRow();
                                dr_course["CourseNumber"] = _course_num;
                                dr_course["InternalCourseNumber"] = _internal_course_number;
                                dr_course["SectionID"] = _section_id;
                                // The summer exam uses Summer_1_Exam_Code for the key suffix and
                                // GradeTermCode.
                                dr_course["CourseNumberSection"] = _course_num + "X" + _section_id + "Y" + (int)(Enums.Qtr_and_Semester_Exam_Codes.Summer_1_Exam_Code);
                                dr_course["CourseSectionName"] = _course_name + " - Per " + _period + _days_text + " - Smr 1 Exam";
                                dr_course["CourseSectionTermCode"] = _term_code;
                                dr_course["GradeTermCode"] = (int)(Qtr_and_Semester_Exam_Codes.Summer_1_Exam_Code);
                                dr_course["Period"] = _period;
                                dt_course_sections.Rows.Add(dr_course);
                            }
                        }
                        // This break ends the grading scheme switch for scheme 29.
                        break;
                }
            }

            // Filtering and sorting happen once, through this view, after every section's slots
            // have been appended.
            DataView courseSectionView;

            // only show the teachers courses for the sections & include the term codes associated with the default term code that is set for the control.
            if (use_default_term_code)
            {
                // GetTermCodeList turns default_term_code into the section term codes that stay
                // visible. Its string is placed inside IN (...) unchanged, so it must be a
                // comma-separated list valid in a DataColumn expression. The filter applies to
                // CourseSectionTermCode, so a slot added above is still dropped when its section's
                // term code is not in that list.
                string list_of_term_codes = GetTermCodeList(default_term_code);
                courseSectionView = new DataView(dt_course_sections);
                string szRowFilter = "CourseSectionTermCode IN (" + list_of_term_codes + ")";
                courseSectionView.RowFilter = szRowFilter;
                // The view sorts by GradeTermCode, then by the numeric Period. Rows group by
                // grading component or exam code first, so slots of one course end up spread
                // across those groups rather than kept together.
                courseSectionView.Sort = "GradeTermCode, Period";
                // ToTable copies the filtered and sorted view into a new DataTable with the same
                // eight columns. That table replaces the working table, and rows outside the
                // filter are gone from the result.
                dt_course_sections = courseSectionView.ToTable();
            }
            else
            {
                // Without defaults, no row filter is set, so every slot is kept and only the sort
                // is applied.
                courseSectionView = new DataView(dt_course_sections);
                courseSectionView.Sort = "GradeTermCode, Period";
                dt_course_sections = courseSectionView.ToTable();
            }

            // In both branches the returned table is the copy made by ToTable, so its row order is
            // the sorted order.
            return dt_course_sections;
        }
    }
}
