/*
 * Builds a table of course sections for one school year and building by reading course and section
 * data from MySQL and expanding each section into one output row per grading term that its grading
 * scheme reports. Two queries run first on the given connection: one for courses joined to their
 * sections and term descriptions, and one for the days each section meets; after that all work
 * happens in memory. For every section row a display name is built, adding met-day labels only
 * when several sections of a course share a term and period. A switch on the grading scheme ID
 * then emits rows through a shared local lambda, gated by an optional default term code and an
 * exam flag. A final DataView pass optionally filters by section term code and sorts by grading
 * term and period.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using SolviVex;


    public partial class schoology_output: System.Web.UI.Page
    {
        /// <summary>
        /// Returns a new DataTable with one row per emitted course section and grading term. When
        /// use_default_term_code is false, every check below short-circuits to true, so
        /// default_term_code has no effect and every grading term a scheme defines for the
        /// section's term is emitted. When it is true, only grading terms whose condition lists
        /// default_term_code survive, and the rows are filtered again by section term code at the
        /// end. show_exam adds the exam grading-term rows. An empty course query yields an empty
        /// table that still has all seven columns.
        /// </summary>
        protected DataTable LoadTeacherCourseSections(bool use_default_term_code, int default_term_code, bool show_exam, string yearXXYY, int bldgNum, MySqlConnection myConnection)
        {
            //create table of course sections for each course

            DataTable dt_course_sections = new DataTable();

            // Output schema: CourseNumber, SectionID and Period are Int32; CourseNumberSection and
            // CourseSectionName are strings; CourseSectionTermCode holds the section's own term
            // code; GradeTermCode holds the grading term the row stands for. The final RowFilter
            // and Sort refer to these column names by text, so renaming a column means changing
            // those strings too.
            DataColumn dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.Int32");
            dc_cn_new.ColumnName = "CourseNumber";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.Int32");
            dc_cn_new.ColumnName = "SectionID";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.String");
            dc_cn_new.ColumnName = "CourseNumberSection";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.String");
            dc_cn_new.ColumnName = "CourseSectionName";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.Int32");
            dc_cn_new.ColumnName = "CourseSectionTermCode";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.Int32");
            dc_cn_new.ColumnName = "GradeTermCode";
            dt_course_sections.Columns.Add(dc_cn_new);

            dc_cn_new = new DataColumn();
            dc_cn_new.DataType = System.Type.GetType("System.Int32");
            dc_cn_new.ColumnName = "Period";
            dt_course_sections.Columns.Add(dc_cn_new);


            //define table names
            string tn_courses;
            string tn_course_sections;
            string tn_course_sections_days;
            string tn_sysinfo_daysCycle;

            string tn_terms;

            // Each physical table name is derived by the shared helper from a base name plus the
            // year and building number, so the same queries serve any year and building. The
            // resulting names are concatenated directly into the SQL text below.
            tn_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            tn_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
            tn_course_sections_days = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, bldgNum);

            // SysInfo_DaysCycle table
            tn_sysinfo_daysCycle = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);

            // The term lookup table has a fixed name that is not scoped by year or building, so
            // every call joins the same term list.
            tn_terms = "Static_Terms";

            //load course information into a datatable
            string sql = "SELECT DISTINCT c.CourseNum , c.CourseName , c.CourseTermType , " +
                "(CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , " +
                "c.IsTermExam , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , x.TermCodeDesc " +
                "FROM " + tn_course_sections + " cs " +
                "JOIN " + tn_courses + " c ON cs.CourseNum = c.CourseNum " +
                "JOIN " + tn_terms + " x ON cs.TermCode = x.TermCode " +
                "WHERE c.CourseName!='' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0 " +
                "ORDER BY c.CourseNum, cs.TermCode, cs.Period;";

            // The course query inner-joins sections to courses and to Static_Terms, so a section
            // is returned only when its course has a non-empty name and a non-zero grading scheme
            // and its term code has a row in Static_Terms. Rows come ordered by course, term and
            // period, and that order is the order rows get appended before the final sort. A null
            // period comes back as 0.
            DataTable dt_course_info = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);


            //load scheduled day information - used to build the description of a course section when there are several sections in the same period
            sql = "SELECT DISTINCT cs.CourseNum , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , cd.DayNumber , d.DayLabels " +
                "FROM " + tn_course_sections + " cs " +
                "JOIN " + tn_course_sections_days + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID " +
                "JOIN " + tn_sysinfo_daysCycle + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 " +
                "ORDER BY cs.CourseNum, cs.TermCode, cs.Period;";

            // The day query returns one row per day a section meets (IsDayMet = 1), paired with
            // that day's label from the day-cycle table by matching LineNumber to DayNumber. The
            // loop reads it only when a course has more than one section in the same term and
            // period.
            DataTable dt_day_schedule = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

            //finished, no database connection is needed



            for (int i = 0; i < dt_course_info.Rows.Count; i++)
            {
                // These values stay as strings because they are spliced into the DataTable.Select
                // filter texts and into the section name; the Int32 columns convert them back when
                // they are assigned.
                string course_number = dt_course_info.Rows[i]["CourseNum"].ToString();
                string course_name = dt_course_info.Rows[i]["CourseName"].ToString();
                string section_id = dt_course_info.Rows[i]["SectionID"].ToString();

                int course_termType = Convert.ToInt32(dt_course_info.Rows[i]["CourseTermType"]);
                // The grading scheme ID chooses the switch case below. The query's WHERE clause
                // already drops null and zero schemes, so it is never null or zero here.
                int course_gradingScheme = Convert.ToInt32(dt_course_info.Rows[i]["GradingSchemeID"]);

                // Holds the section's Period value as text, 0 when it was null in the database. It
                // is used in the filters below, in the " - Per " label, and is converted back into
                // the Int32 Period column.
                string numPeriods = dt_course_info.Rows[i]["Period"].ToString();

                // The section's own term code selects which branch of the grading-scheme switch
                // applies. It is also stored as CourseSectionTermCode, which the final
                // default-term filter matches against.
                int courseSection_termCode = Convert.ToInt32(dt_course_info.Rows[i]["TermCode"]);
                string courseSection_termLabel = dt_course_info.Rows[i]["TermCodeDesc"].ToString();


                //filter on course, terms, and period
                DataRow[] dr_sch = dt_course_info.Select("CourseNum = " + course_number + " AND TermCode = " + courseSection_termCode.ToString() + " AND Period = " + numPeriods );
                string day_details = "";

                // The match includes the current row itself, so more than one row means at least
                // one other section of the same course shares this term and period. Example:
                // course 1234 has sections 1 and 2, both in period 3 of term 2; each finds two
                // rows and gets a day suffix, while a course with one section in that slot gets
                // none.
                if (dr_sch.Length > 1)
                {
                    //filter on course, sections, terms and period

                    DataRow[] dr_day_periods_section = dt_day_schedule.Select("CourseNum = " + course_number + " AND SectionID = " + section_id + " AND TermCode = " + courseSection_termCode.ToString() + " AND Period = " + numPeriods);

                    // Only the current section's days are collected, because its SectionID is part
                    // of this filter. Labels are appended in the order the day query returned
                    // them, with no separator; for example, labels "M" and "W" give "MW".
                    string day_label = "";

                    foreach (DataRow dr_day in dr_day_periods_section)
                    {
                        string day_line = dr_day["DayLabels"].ToString();
                        day_label = day_label + day_line;
                    }

                    // Trimming removes outer whitespace from the combined text. If nothing
                    // remains, for example when the section has no met days on record, the name
                    // gets no " - Days: " part even though the slot is shared.
                    day_label = day_label.Trim();
                    if (day_label != "")
                    {
                        day_details = " - Days: " + day_label;
                    }
                    
                }

                //adds one output row for this course section and the given grade term
                Action<int, string> add_row = (grade_term_code, term_label) =>
                {
                    // The lambda captures this iteration's locals, so each call appends one row
                    // for the current section with only the grading term code and label varying.
                    // It writes straight into dt_course_sections, so the order of add_row calls is
                    // the row order before the final sort.
                    DataRow dr_s = dt_course_sections.NewRow();
                    dr_s["CourseNumber"] = course_number;
                    dr_s["SectionID"] = section_id;
                    // The composite key joins course, section and grading term with fixed
                    // separators. For example, course 1234, section 2 and grading term 5 give
                    // "1234X2Y5", so two rows for the same section differ in the part after "Y".
                    dr_s["CourseNumberSection"] = course_number + "X" + section_id + "Y" + grade_term_code.ToString();
                    // The display name stacks the course name, period, the optional day suffix and
                    // the term label, for example "Algebra - Per 3 - Days: MW - Qtr 2".
                    dr_s["CourseSectionName"] = course_name + " - Per " + numPeriods + day_details + term_label;
                    dr_s["CourseSectionTermCode"] = courseSection_termCode;
                    dr_s["GradeTermCode"] = grade_term_code;
                    // numPeriods is text here; the Int32 Period column converts it, so the later
                    // "GradeTermCode, Period" sort orders periods numerically rather than
                    // alphabetically.
                    dr_s["Period"] = numPeriods;
                    dt_course_sections.Rows.Add(dr_s);
                };

                //term codes: 1 and 17 year, 2-3 semesters, 4-7 quarters, 8-10 trimesters, 11-16 hexmesters,
                //18 and 34 year exam, 19-20 semester exams, 21-24 quarter exams, 25-27 trimester exams, 28-33 hexmester exams

                switch (course_gradingScheme)
                {
                    // Schemes 1 to 4 expect semester sections: a term 2 section splits into
                    // quarters 4 and 5, a term 3 section into quarters 6 and 7, and any other
                    // section term code emits nothing. With a default term code, each quarter is
                    // kept only when the default appears in its condition. For example, default 8
                    // keeps Qtr 1 and Qtr 2 of a term 2 section, and default 10 keeps Qtr 3 and
                    // Qtr 4 of a term 3 section.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        {
                            //quarters, semester exams for schemes 2 and 4, year exam for schemes 1 and 3

                            if (courseSection_termCode == 2)
                            {
                                // With use_default_term_code false, the left operand makes this
                                // and every similar check true, so all quarters of the section are
                                // emitted.
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(4, " - Qtr 1");
                                }
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    add_row(5, " - Qtr 2");
                                    // The semester exam row sits inside the Qtr 2 condition, so it
                                    // appears only when Qtr 2 does. Example: scheme 2, use_default
                                    // true, default 5 and show_exam true give rows for grading
                                    // terms 5 and 19 but not 4.
                                    if (show_exam && (course_gradingScheme == 2 || course_gradingScheme == 4))
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(6, " - Qtr 3");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(7, " - Qtr 4");
                                    if (show_exam && (course_gradingScheme == 2 || course_gradingScheme == 4))
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }

                                // The year exam attaches only to a term 3 section, so each such
                                // section gets at most one Year Exam row, and with a default in
                                // use only for defaults 7 or 10.
                                if (show_exam && (course_gradingScheme == 1 || course_gradingScheme == 3))
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(18, " - Year Exam");
                                    }
                                }
                            }

                            break;
                        }
                    // Same structure as schemes 1 to 4, but a semester section yields three
                    // hexmester grading terms: 11 to 13 for term 2 and 14 to 16 for term 3.
                    // Neighbouring hexmesters share defaults. Default 4 keeps Hex 1 and Hex 2,
                    // default 5 keeps Hex 2 and Hex 3, and default 9 keeps Hex 3 from a term 2
                    // section and Hex 4 from a term 3 section.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        {
                            //hexmesters, semester exams for schemes 6 and 8, year exam for schemes 5 and 7

                            if (courseSection_termCode == 2)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                }
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(12, " - Hex 2");
                                }
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                    if (show_exam && (course_gradingScheme == 6 || course_gradingScheme == 8))
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(14, " - Hex 4");
                                }
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(16, " - Hex 6");
                                    if (show_exam && (course_gradingScheme == 6 || course_gradingScheme == 8))
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }

                                if (show_exam && (course_gradingScheme == 5 || course_gradingScheme == 7))
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(18, " - Year Exam");
                                    }
                                }
                            }

                            break;
                        }
                    // A semester section maps straight to its semester grading term, 2 or 3. Sem 1
                    // on a term 2 section is kept for defaults 4, 5, 8 and 9, and Sem 2 on a term
                    // 3 section for defaults 6, 7, 9 and 10, so default 9 keeps both semesters.
                    case 9:
                    case 10:
                        {
                            //semesters, semester exams for scheme 10, year exam for scheme 9

                            if (courseSection_termCode == 2)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    add_row(2, " - Sem 1");
                                    if (show_exam && course_gradingScheme == 10)
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(3, " - Sem 2");
                                    if (show_exam && course_gradingScheme == 10)
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }

                                if (show_exam && course_gradingScheme == 9)
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(18, " - Year Exam");
                                    }
                                }
                            }

                            break;
                        }
                    // This scheme does not look at the section's term code, so every section,
                    // whatever its term, yields a Year row with grading term 1. With a default in
                    // use, any default from 4 to 10 keeps that row; a default outside that range,
                    // such as 2, drops it. The year exam needs default 7 or 10.
                    case 11:
                        {
                            //year only

                            if (!use_default_term_code || (default_term_code >= 4 && default_term_code <= 10))
                            {
                                add_row(1, " - Year");
                            }

                            if (show_exam)
                            {
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(18, " - Year Exam");
                                }
                            }

                            break;
                        }
                    // Unlike schemes 1 to 4, the semester exam here has its own default check
                    // instead of being nested under the last quarter. With show_exam, Sem 1 Exam
                    // for a term 2 section needs default 5 or 9, and Sem 2 Exam for a term 3
                    // section needs 7 or 10. So default 8 keeps Qtr 1 and Qtr 2 here with no exam,
                    // whereas schemes 2 and 4 would also emit Sem 1 Exam.
                    case 12:
                    case 13:
                        {
                            //quarters with semester exams

                            if (courseSection_termCode == 2)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(4, " - Qtr 1");
                                }
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    add_row(5, " - Qtr 2");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(6, " - Qtr 3");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(7, " - Qtr 4");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }
                            }

                            break;
                        }

                    // This is the hexmester split of semester sections, as in schemes 5 to 8, but
                    // with the exam rows gated separately. On a term 3 section Hex 4 is kept only
                    // for defaults 6 or 9, so default 10 keeps Hex 5 and Hex 6 but not Hex 4,
                    // which differs from schemes 5 to 8.
                    case 14:
                    case 15:
                        {
                            //hexmesters with semester exams

                            if (courseSection_termCode == 2)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                }
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(12, " - Hex 2");
                                }
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
                                {
                                    add_row(14, " - Hex 4");
                                }
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(16, " - Hex 6");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }
                            }

                            break;
                        }


                    // Semesters as in schemes 9 and 10, but each semester exam has its own default
                    // list: Sem 1 Exam needs 5 or 9, and Sem 2 Exam needs 7 or 10. So default 4 or
                    // 8 gives Sem 1 with no exam row.
                    case 16:
                        {
                            //semesters with semester exams

                            if (courseSection_termCode == 2)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    add_row(2, " - Sem 1");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                    {
                                        add_row(19, " - Sem 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 3)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(3, " - Sem 2");
                                }

                                if (show_exam)
                                {
                                    if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                    {
                                        add_row(20, " - Sem 2 Exam");
                                    }
                                }
                            }

                            break;
                        }

                    // This scheme expects quarter sections with term codes 4 to 7; each maps to
                    // its own quarter grading term. Each exam row, 21 to 24, uses the same default
                    // list as its quarter, so with show_exam every kept quarter carries its exam.
                    // A semester or year section under this scheme emits nothing.
                    case 17:
                        {
                            //quarters, each with its own exam

                            if (courseSection_termCode == 4)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(4, " - Qtr 1");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 4 || default_term_code == 8))
                                {
                                    add_row(21, " - Qtr 1 Exam");
                                }
                            }

                            if (courseSection_termCode == 5)
                            {
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    add_row(5, " - Qtr 2");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8 || default_term_code == 9))
                                {
                                    add_row(22, " - Qtr 2 Exam");
                                }
                            }

                            if (courseSection_termCode == 6)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    add_row(6, " - Qtr 3");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9 || default_term_code == 10))
                                {
                                    add_row(23, " - Qtr 3 Exam");
                                }
                            }

                            if (courseSection_termCode == 7)
                            {
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(7, " - Qtr 4");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(24, " - Qtr 4 Exam");
                                }
                            }

                            break;
                        }

                    // Trimester sections 8 to 10 split into two hexmesters each, and without a
                    // default both are emitted. With a default, the if/else chain picks at most
                    // one branch. Term 8 gives both for defaults 4 or 8 and only Hex 2 for 5. Term
                    // 9 gives both for 9, Hex 3 for 5 and Hex 4 for 6. Term 10 gives both for 7 or
                    // 10 and Hex 5 for 6.
                    case 18:
                    case 19:
                        {
                            //hexmesters in trimester sections, with trimester exams

                            if (courseSection_termCode == 8)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                    add_row(12, " - Hex 2");
                                }
                                else if (default_term_code == 5)
                                {
                                    add_row(12, " - Hex 2");
                                }

                                // The trimester exam is checked apart from the hexmester rows. Tri
                                // 1 Exam needs default 5 or 8 even though default 4 also keeps Hex
                                // 1 and Hex 2, so default 4 yields hexmester rows without the
                                // exam.
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
                                {
                                    add_row(25, " - Tri 1 Exam");
                                }
                            }

                            if (courseSection_termCode == 9)
                            {
                                if (!use_default_term_code || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                    add_row(14, " - Hex 4");
                                }
                                else if (default_term_code == 5)
                                {
                                    add_row(13, " - Hex 3");
                                }
                                else if (default_term_code == 6)
                                {
                                    add_row(14, " - Hex 4");
                                }

                                if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
                                {
                                    add_row(26, " - Tri 2 Exam");
                                }
                            }

                            if (courseSection_termCode == 10)
                            {
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                    add_row(16, " - Hex 6");
                                }
                                else if (default_term_code == 6)
                                {
                                    add_row(15, " - Hex 5");
                                }

                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(27, " - Tri 3 Exam");
                                }
                            }

                            break;
                        }

                    // Trimester sections map to their own trimester grading term, 8 to 10. Each
                    // trimester is kept for its trimester default and its neighbouring quarter
                    // defaults, while its exam needs a narrower list. For example, default 4 keeps
                    // Tri 1 with no exam, and default 5 keeps Tri 1 with its exam plus Tri 2 from
                    // a term 9 section.
                    case 20:
                        {
                            //trimesters, each with its own exam

                            if (courseSection_termCode == 8)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(8, " - Tri 1");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
                                {
                                    add_row(25, " - Tri 1 Exam");
                                }
                            }

                            if (courseSection_termCode == 9)
                            {
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
                                {
                                    add_row(9, " - Tri 2");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
                                {
                                    add_row(26, " - Tri 2 Exam");
                                }
                            }

                            if (courseSection_termCode == 10)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(10, " - Tri 3");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(27, " - Tri 3 Exam");
                                }
                            }

                            break;
                        }

                    // Hexmester sections 11 to 16 each map to the same hexmester grading term and
                    // to their own exam, 28 to 33. For some sections the exam list is narrower
                    // than the term list; for example, Hex 2 is kept for default 4 but its exam
                    // only for 5 or 8.
                    case 21:
                        {
                            //hexmester sections, each with its own exam

                            if (courseSection_termCode == 11)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 4 || default_term_code == 8))
                                {
                                    add_row(28, " - Hex 1 Exam");
                                }
                            }

                            if (courseSection_termCode == 12)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(12, " - Hex 2");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
                                {
                                    add_row(29, " - Hex 2 Exam");
                                }
                            }

                            if (courseSection_termCode == 13)
                            {
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 9))
                                {
                                    add_row(30, " - Hex 3 Exam");
                                }
                            }

                            if (courseSection_termCode == 14)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
                                {
                                    add_row(14, " - Hex 4");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 6 || default_term_code == 9))
                                {
                                    add_row(31, " - Hex 4 Exam");
                                }
                            }

                            if (courseSection_termCode == 15)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(32, " - Hex 5 Exam");
                                }
                            }

                            if (courseSection_termCode == 16)
                            {
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(16, " - Hex 6");
                                }
                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(33, " - Hex 6 Exam");
                                }
                            }

                            break;
                        }

                    // Trimester sections split into two hexmesters each, and each hexmester is
                    // checked on its own instead of through an if/else chain. A single year exam,
                    // grading term 34 rather than 18, attaches only to the term 10 section.
                    case 22:
                    case 24:
                        {
                            //hexmesters in trimester sections, with year exam

                            if (courseSection_termCode == 8)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                }
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(12, " - Hex 2");
                                }
                            }

                            if (courseSection_termCode == 9)
                            {
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                }
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
                                {
                                    add_row(14, " - Hex 4");
                                }
                            }

                            if (courseSection_termCode == 10)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(16, " - Hex 6");
                                }

                                if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                                {
                                    add_row(34, " - Year Exam");
                                }
                            }

                            break;
                        }

                    // This uses the same hexmester split as schemes 22 and 24, with trimester
                    // exams nested inside the second hexmester of each trimester section. Tri 1
                    // Exam repeats a default check allowing 5 or 8, whereas Tri 2 and Tri 3 exams
                    // follow their hexmester condition alone. So default 4 keeps Hex 2 without its
                    // exam, while default 6 keeps Hex 4 with Tri 2 Exam.
                    case 23:
                    case 25:
                        {
                            //hexmesters in trimester sections, with trimester exams

                            if (courseSection_termCode == 8)
                            {
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                                {
                                    add_row(11, " - Hex 1");
                                }
                                if (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    add_row(12, " - Hex 2");
                                    if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
                                    {
                                        add_row(25, " - Tri 1 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 9)
                            {
                                if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                                {
                                    add_row(13, " - Hex 3");
                                }
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
                                {
                                    add_row(14, " - Hex 4");
                                    if (show_exam)
                                    {
                                        add_row(26, " - Tri 2 Exam");
                                    }
                                }
                            }

                            if (courseSection_termCode == 10)
                            {
                                if (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(15, " - Hex 5");
                                }
                                if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                                {
                                    add_row(16, " - Hex 6");
                                    if (show_exam)
                                    {
                                        add_row(27, " - Tri 3 Exam");
                                    }
                                }
                            }

                            break;
                        }

                    // Each trimester section maps to its trimester grading term, with the term and
                    // default checks merged into one condition per row. Only a term 10 section can
                    // carry the year exam (34), and only for defaults 7 or 10. Example: show_exam
                    // with default 10 gives Tri 3 and Year Exam for a term 10 section.
                    case 26:
                        {
                            //trimesters with year exam

                            if (courseSection_termCode == 8 && (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                            {
                                add_row(8, " - Tri 1");
                            }
                            if (courseSection_termCode == 9 && (!use_default_term_code || default_term_code == 5 || default_term_code == 6 || default_term_code == 9))
                            {
                                add_row(9, " - Tri 2");
                            }
                            if (courseSection_termCode == 10 && (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                add_row(10, " - Tri 3");
                            }

                            if (show_exam && courseSection_termCode == 10 && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                            {
                                add_row(34, " - Year Exam");
                            }

                            break;
                        }

                    // This is scheme 20 with the exams nested under the trimester rows. Tri 1 Exam
                    // keeps its own narrower check (5 or 8), while Tri 2 and Tri 3 exams follow
                    // their trimester row. So default 5 gives Tri 2 and its exam here, whereas in
                    // scheme 20 Tri 2 Exam needs 6 or 9.
                    case 27:
                        {
                            //trimesters, each with its own exam

                            if (courseSection_termCode == 8 && (!use_default_term_code || default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                            {
                                add_row(8, " - Tri 1");
                                if (show_exam && (!use_default_term_code || default_term_code == 5 || default_term_code == 8))
                                {
                                    add_row(25, " - Tri 1 Exam");
                                }
                            }
                            if (courseSection_termCode == 9 && (!use_default_term_code || default_term_code == 5 || default_term_code == 6 || default_term_code == 9))
                            {
                                add_row(9, " - Tri 2");
                                if (show_exam)
                                {
                                    add_row(26, " - Tri 2 Exam");
                                }
                            }
                            if (courseSection_termCode == 10 && (!use_default_term_code || default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                add_row(10, " - Tri 3");
                                if (show_exam)
                                {
                                    add_row(27, " - Tri 3 Exam");
                                }
                            }

                            break;
                        }

                    // Like scheme 11, this ignores the section's term code, but it uses year
                    // grading term 17 and year exam 34 instead of 1 and 18.
                    case 28:
                        {
                            //year only, with year exam

                            if (!use_default_term_code || (default_term_code >= 4 && default_term_code <= 10))
                            {
                                add_row(17, " - Year");
                            }

                            if (show_exam && (!use_default_term_code || default_term_code == 7 || default_term_code == 10))
                            {
                                add_row(34, " - Year Exam");
                            }

                            break;
                        }

                    // Any grading scheme ID not listed here adds no rows, so its sections are
                    // absent from the result.
                    default:
                        break;
                }
            }


            //now extract filtered rows and build FINAL list of courses and section to build
            if (use_default_term_code)
            {
                // The text returned for the default term code is placed inside an IN (...) filter
                // on CourseSectionTermCode, so it has to be valid DataView filter syntax. Rows
                // whose section term code is not listed are dropped here even if the switch
                // emitted them.
                string filter_end = GetTermCodeList(default_term_code);
                DataView dv_final = new DataView(dt_course_sections);
                string filter1 = "CourseSectionTermCode IN (" + filter_end  + ")";
                dv_final.RowFilter = filter1;
                // ToTable copies the visible rows into a new table in view order, so the result is
                // sorted by grading term and then by period. For example, rows with grading terms
                // 5, 4, 5 and periods 2, 1, 1 come out as (4,1), (5,1), (5,2).
                dv_final.Sort = "GradeTermCode, Period";
                dt_course_sections = dv_final.ToTable();
            }
            else
            {
                // Without a default no row is dropped; only the same sort is applied, so every
                // emitted row is returned.
                DataView dv_final = new DataView(dt_course_sections);
                dv_final.Sort = "GradeTermCode, Period";
                dt_course_sections = dv_final.ToTable();
            }


            // The returned table is the new one built by ToTable, not the table the rows were
            // first added to.
            return dt_course_sections;
        }
    }
