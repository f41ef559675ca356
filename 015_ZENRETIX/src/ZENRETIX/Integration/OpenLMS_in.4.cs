/*
 * Builds the list of gradable teacher course sections, one result row per section per grading
 * period it is split into. LoadTeacherCourseSections reads two result sets for one year and
 * building: sections that have a Google course id and a nonzero grading scheme, and the days each
 * section meets. For each section, its grading scheme and section term code pick which
 * grade-period rows AddCourseSectionRow appends, and use_default_term_code with default_term_code
 * can narrow that choice. The collected rows are then filtered, in the default-term case only, and
 * sorted into a new table that is returned.
 */
namespace ZENRETIX.Integration
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using Google.Apis.Classroom.v1.Data;
    using Google.Apis.Json;
    using HtmlAgilityPack;
    using Ionic.Zip;
    using Microsoft.Owin;
    using BririVio;
    using MySql.Data.MySqlClient;
    using Newtonsoft.Json;
    using RestSharp;
    using FileHelpers;
    using Google.Apis.Auth.OAuth2;
    using Google.Apis.Services;
    using Google.Apis.Classroom.v1;
    using SolviVex;

    public partial class OpenLMS_in
    {
        /// <summary>
        /// Loads the teacher course sections into memory and stores them
        /// in a data table
        /// </summary>
        /// <param name="yearXXYY">The year xx yy.</param>
        /// <param name="myConnection">My connection.</param>
        /// <param name="bldgNum">The BLDG num.</param>
        /// <param name="use_default_term_code">if set to <c>true</c> [use default term code].</param>
        /// <param name="default_term_code">The default term code.</param>
        /// <param name="show_exam">if set to <c>true</c> [show exam].</param>
        protected DataTable LoadTeacherCourseSections(
            string yearXXYY,
            MySqlConnection myConnection,
            int bldgNum,
            bool use_default_term_code,
            int default_term_code,
            bool show_exam)
        {
            // The result table. Its eight columns are added by name in the steps below, and
            // AddCourseSectionRow fills them by those same names, so renaming a column here means
            // renaming it there too.
            DataTable dtReturnMe = new DataTable();
            DataColumn myColumn = new DataColumn();

            // CourseNumber is typed Int32 but receives the Google course id text from the first
            // query. DataRow assignment converts the text, so an id that is not a 32-bit integer
            // makes the assignment throw and ends the whole load.
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "CourseNumber";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            // InternalCourseNumber holds the local course number, kept apart from CourseNumber
            // because the query puts the Google id in the column it names CourseNum.
            myColumn.ColumnName = "InternalCourseNumber";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            myColumn.ColumnName = "SectionID";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            // CourseNumberSection is a string because it holds a composite key of course id,
            // section and grade term code joined with letter separators.
            myColumn.ColumnName = "CourseNumberSection";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.String");
            // CourseSectionName is the display text built in AddCourseSectionRow from the course
            // name, period, optional meeting days and grade-period label.
            myColumn.ColumnName = "CourseSectionName";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            // CourseSectionTermCode is the section's own term code from the database. When a
            // default term code is used, the final filter tests this column, not GradeTermCode.
            myColumn.ColumnName = "CourseSectionTermCode";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            // GradeTermCode is the grading period a row stands for. One section can yield several
            // rows that differ only in this column, its label and its key.
            myColumn.ColumnName = "GradeTermCode";
            dtReturnMe.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = System.Type.GetType("System.Int32");
            // Period is Int32 so the final sort orders periods numerically, 2 before 10, rather
            // than as text.
            myColumn.ColumnName = "Period";
            dtReturnMe.Columns.Add(myColumn);



            // All four per-year table names come from the same call with the same yearXXYY and
            // bldgNum, so every joined table belongs to one year and building.
            string tbl_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                "Courses",
                yearXXYY,
                bldgNum);



            string tbl_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                "CourseSections",
                yearXXYY,
                bldgNum);



            string tbl_coursesectionsdays = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                "CourseSectionsDays",
                yearXXYY,
                bldgNum);



            string tbl_sysinfo_dayscycle = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                "SysInfo_DaysCycle",
                yearXXYY,
                bldgNum);

            // Static_Terms is used under a fixed name, so the same table is joined whatever the
            // year or building.
            string tbl_staticterms = "Static_Terms";



            // Fetches one row per distinct section of a course that has a name, a nonzero grading
            // scheme and a Google course id. The Google id is aliased CourseNum, so from here on
            // CourseNum means that id, and InternalCourseNumber holds the local number. The inner
            // join with Static_Terms drops sections whose term code has no entry there, including
            // NULL term codes, since NULL never equals anything. IFNULL turns a missing period
            // into 0, so Period can be spliced into the Select filters below as a number.
            DataTable dtCourses = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                 "SELECT DISTINCT " +
                 "cs.GoogleCourseID AS CourseNum  " +
                 ",c.CourseNum AS InternalCourseNumber " +
                 ",c.CourseTermType  " +
                 ",c.CourseName  " +
                 ",(CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID  " +
                 ",c.IsTermExam  " +
                 ",cs.SectionID  " +
                 ",IFNULL(cs.Period, 0) AS Period  " +
                 ",IFNULL(cs.TermCode, 0) AS TermCode  " +
                 ",x.TermCodeDesc  " +
                "FROM " + tbl_coursesections + " cs  " +
                "JOIN " + tbl_courses + " c ON cs.CourseNum = c.CourseNum " +
                "JOIN " + tbl_staticterms + " x ON cs.TermCode = x.TermCode  " +
                "WHERE  " +
                "     c.CourseName!='' " +
                "AND c.GradingSchemeID IS NOT NULL " +
                "AND c.GradingSchemeID != 0 " +
                "AND cs.GoogleCourseID <> '' " +
                "ORDER BY c.CourseNum, cs.TermCode, cs.Period;",
                myConnection);

            // Fetches the days each section meets. Only day entries with IsDayMet = 1 join, and
            // each brings its label from the day cycle table. It uses the same CourseNum alias and
            // the same IFNULL defaults as the first query, so its rows can be matched to dtCourses
            // rows by Google id, section, term and period. A section with no met days has no rows
            // here.
            DataTable dtCourseSectionDays = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT DISTINCT " +
            "cs.GoogleCourseID AS CourseNum " +
            ",c.CourseNum AS InternalCourseNumber  " +
            ",cs.SectionID " +
            ",IFNULL(cs.Period, 0) AS Period " +
            ",IFNULL(cs.TermCode, 0) AS TermCode " +
            ",cd.DayNumber " +
            ",d.DayLabels  " +

            "FROM " + tbl_coursesections + " cs " +
            "JOIN " + tbl_coursesectionsdays + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID  " +
            "JOIN " + tbl_sysinfo_dayscycle + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1  " +
            "JOIN " + tbl_courses + " c ON c.CourseNum = cs.CourseNum  " +

            "WHERE cs.GoogleCourseID <> ''  " +
            "ORDER BY cs.CourseNum, cs.TermCode, cs.Period;",
            myConnection);



            // Each dtCourses row is one section in one term. Depending on its grading scheme and
            // term code, it adds zero, one or several rows to the result.
            for (int index = 0; index < dtCourses.Rows.Count; ++index)
            {
                // Values that end up in filter expressions or the display name are kept as text;
                // only the three values tested in the switch are converted to int.
                string CourseNum = dtCourses.Rows[index]["CourseNum"].ToString();
                string InternalCourseNumber = dtCourses.Rows[index]["InternalCourseNumber"].ToString();
                string CourseName = dtCourses.Rows[index]["CourseName"].ToString();
                string SectionID = dtCourses.Rows[index]["SectionID"].ToString();
                int CourseTermType = System.Convert.ToInt32(dtCourses.Rows[index]["CourseTermType"]);
                // GradingSchemeID is never NULL or 0 here, because the first query filters both
                // out, so every row reaches either a numbered case or the default.
                int GradingSchemeID = System.Convert.ToInt32(dtCourses.Rows[index]["GradingSchemeID"]);
                string Period = dtCourses.Rows[index]["Period"].ToString();
                // TermCode is the section's term. It picks the branch inside each grading scheme
                // and is written unchanged to CourseSectionTermCode.
                int TermCode = System.Convert.ToInt32(dtCourses.Rows[index]["TermCode"]);
                string TermCodeDesc = dtCourses.Rows[index]["TermCodeDesc"].ToString();


                // Finds every section row that shares this Google course id, term and period.
                // CourseNum is quoted as text; TermCode and Period are spliced unquoted and
                // compare as numbers. Example: two sections of course 500 in term 2, period 3,
                // give two matches, so both get a days suffix; a section alone in its period gets
                // one match and none.
                DataRow[] dr = dtCourses.Select(
                    "CourseNum = '" + CourseNum + "' AND " +
                    "TermCode = " + TermCode + " AND " +
                    "Period = " + Period + ""
                    );

                // Stays empty unless the match above found more than one row, so only sections
                // that share a course, term and period carry a days part in their name.
                string section_days = "";

                if (dr.Length > 1)
                {
                    string labels = "";

                    // Adds SectionID to the match, so only this section's met days are read and
                    // not those of the other section in the same period.
                    DataRow[] drs_cource_section_days = dtCourseSectionDays.Select(
                        "CourseNum = '" + CourseNum + "' AND " +
                        "SectionID = " + SectionID + " AND " +
                        "TermCode = " + TermCode + " AND " +
                        "Period = " + Period + ""
                        );

                    // Labels are appended with no separator, in the order Select returns them. For
                    // example, labels A and C become AC.
                    foreach (DataRow drsd in drs_cource_section_days)
                    {
                        string day = drsd["DayLabels"].ToString();
                        labels += day;
                    }

                    // Trim strips only the outer ends, so any spaces between the joined labels
                    // stay.
                    labels = labels.Trim();

                    // If no met days were found, the name gets no days part, even when sections
                    // share a period.
                    if (labels != "")
                    {
                        section_days = " - Days: " + labels;
                    }
                }

                // Captures this row's values, so each branch below names only the grade term code
                // and its label. Every call appends exactly one result row, so adding the same
                // pair twice would give a duplicate row.
                Action<int, string> addRow = (gradeTermCode, label) =>
                    AddCourseSectionRow(
                        dtReturnMe,
                        CourseNum,
                        InternalCourseNumber,
                        SectionID,
                        CourseName,
                        Period,
                        section_days,
                        TermCode,
                        gradeTermCode,
                        label);

                // The grading scheme decides which grading periods a section is split into. Within
                // a scheme, TermCode picks the periods, and when use_default_term_code is true,
                // default_term_code narrows them further. Grade term codes and labels are fixed
                // across all cases: 1 and 17 Year, 2–3 Sem, 4–7 Qtr, 8–10 Tri, 11–16 Hex, 18 and
                // 34 Year Exam, 19–20 Sem Exam, 21–24 Qtr Exam, 25–27 Tri Exam, 28–33 Hex Exam,
                // 35–36 Summer.
                switch (GradingSchemeID)
                {
                    // Schemes 1–4 split semester sections into quarters. Schemes 2 and 4 add a
                    // semester exam per semester; 1 and 3 instead add one year exam on the
                    // TermCode 3 section.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // A TermCode 2 section yields Qtr 1 and Qtr 2. Term codes other than 2 and
                        // 3 add nothing in this scheme.
                        if (TermCode == 2)
                        {
                            // Without a default term code, both quarters, and the exam when it
                            // applies, are always added.
                            if (!use_default_term_code)
                            {
                                addRow(4, "Qtr 1");
                                addRow(5, "Qtr 2");

                                if (show_exam && (GradingSchemeID == 2 || GradingSchemeID == 4))
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                            else
                            {
                                // Trace for a TermCode 2 section: default 4 adds only Qtr 1; 5 or
                                // 9 adds only Qtr 2; 8 adds both; 6, 7 and 10 add nothing.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    addRow(4, "Qtr 1");
                                }

                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    addRow(5, "Qtr 2");

                                    // The semester exam comes only with Qtr 2, so default 4 gives
                                    // a scheme 2 section Qtr 1 but no exam, while default 8 gives
                                    // both quarters and the exam.
                                    if (show_exam && (GradingSchemeID == 2 || GradingSchemeID == 4))
                                    {
                                        addRow(19, "Sem 1 Exam");
                                    }
                                }
                            }
                        }

                        // A TermCode 3 section yields Qtr 3 and Qtr 4, mirroring the TermCode 2
                        // branch.
                        if (TermCode == 3)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(6, "Qtr 3");
                                addRow(7, "Qtr 4");

                                if (show_exam && (GradingSchemeID == 2 || GradingSchemeID == 4))
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }
                            else
                            {
                                // Default 6, 9 or 10 adds Qtr 3, and 7 or 10 adds Qtr 4. So
                                // default 10 adds both, 9 adds only Qtr 3, and 7 adds only Qtr 4.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    addRow(6, "Qtr 3");
                                }

                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(7, "Qtr 4");

                                    // The Sem 2 exam comes only with Qtr 4, that is, with default
                                    // 7 or 10.
                                    if (show_exam && (GradingSchemeID == 2 || GradingSchemeID == 4))
                                    {
                                        addRow(20, "Sem 2 Exam");
                                    }
                                }
                            }

                            // The year exam is attached only to the TermCode 3 section, so a
                            // TermCode 2 section never gets it. Under a default term code it also
                            // needs 7 or 10.
                            if (show_exam && (GradingSchemeID == 1 || GradingSchemeID == 3))
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(18, "Year Exam");
                                    }
                                }
                                else
                                {
                                    addRow(18, "Year Exam");
                                }
                            }
                        }
                        break;

                    // Schemes 5–8 split semester sections into three hexes each. Schemes 6 and 8
                    // add semester exams and 5 and 7 a year exam, in the same pattern as schemes
                    // 1–4.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        if (TermCode == 2)
                        {
                            if (!use_default_term_code)
                            {
                                // Without a default, a TermCode 2 section always gets all three
                                // first-semester hexes.
                                addRow(11, "Hex 1");
                                addRow(12, "Hex 2");
                                addRow(13, "Hex 3");

                                if (show_exam && (GradingSchemeID == 6 || GradingSchemeID == 8))
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                            else
                            {
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    addRow(11, "Hex 1");
                                }

                                // Hex 2 is added for defaults 4, 5 and 8. So default 4 gives Hex 1
                                // and Hex 2, 5 gives Hex 2 and Hex 3, 8 gives Hex 1 and Hex 2, and
                                // 9 gives only Hex 3.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    addRow(12, "Hex 2");
                                }

                                // Hex 3 and the semester exam come with default 5 or 9. Default 8
                                // stops at Hex 2 and adds no exam.
                                if (default_term_code == 5 || default_term_code == 9)
                                {
                                    addRow(13, "Hex 3");

                                    if (show_exam && (GradingSchemeID == 6 || GradingSchemeID == 8))
                                    {
                                        addRow(19, "Sem 1 Exam");
                                    }
                                }
                            }
                        }

                        if (TermCode == 3)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(14, "Hex 4");
                                addRow(15, "Hex 5");
                                addRow(16, "Hex 6");

                                if (show_exam && (GradingSchemeID == 6 || GradingSchemeID == 8))
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }
                            else
                            {
                                // Trace for a TermCode 3 section: default 6 adds Hex 4 and Hex 5,
                                // 7 adds Hex 5 and Hex 6, 9 adds only Hex 4, and 10 adds all
                                // three.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    addRow(14, "Hex 4");
                                }

                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(15, "Hex 5");
                                }

                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(16, "Hex 6");

                                    // The Sem 2 exam comes only with Hex 6, so it needs default 7
                                    // or 10.
                                    if (show_exam && (GradingSchemeID == 6 || GradingSchemeID == 8))
                                    {
                                        addRow(20, "Sem 2 Exam");
                                    }
                                }
                            }

                            // Schemes 5 and 7 get the year exam on the TermCode 3 section only,
                            // with the same default check as in schemes 1–4.
                            if (show_exam && (GradingSchemeID == 5 || GradingSchemeID == 7))
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(18, "Year Exam");
                                    }
                                }
                                else
                                {
                                    addRow(18, "Year Exam");
                                }
                            }
                        }
                        break;

                    // Schemes 9 and 10 keep each semester section as one semester row. Scheme 10
                    // adds a semester exam with it; scheme 9 adds a year exam on the TermCode 3
                    // section.
                    case 9:
                    case 10:
                        if (TermCode == 2)
                        {
                            // The Sem 1 row is added unless a default term code outside 4, 5, 8
                            // and 9 is in force. For example, default 6 adds nothing for a
                            // TermCode 2 section.
                            if (!use_default_term_code ||
                                default_term_code == 4 || default_term_code == 5 ||
                                default_term_code == 8 || default_term_code == 9)
                            {
                                addRow(2, "Sem 1");

                                if (show_exam && GradingSchemeID == 10)
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                        }

                        if (TermCode == 3)
                        {
                            // The Sem 2 row needs no default, or default 6, 7, 9 or 10.
                            if (!use_default_term_code ||
                                default_term_code == 6 || default_term_code == 7 ||
                                default_term_code == 9 || default_term_code == 10)
                            {
                                addRow(3, "Sem 2");

                                if (show_exam && GradingSchemeID == 10)
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }

                            // The scheme 9 year exam sits outside the Sem 2 check, but under a
                            // default it needs 7 or 10, which the Sem 2 check also admits.
                            if (show_exam && GradingSchemeID == 9)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(18, "Year Exam");
                                    }
                                }
                                else
                                {
                                    addRow(18, "Year Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 11 adds one Year row per section whatever its TermCode. With a
                    // default term code, that code must lie in 4–10; any other value adds no Year
                    // row.
                    case 11:
                        if (!use_default_term_code ||
                            (default_term_code >= 4 && default_term_code <= 10))
                        {
                            addRow(1, "Year");
                        }

                        // The year exam also ignores TermCode. Under a default it needs 7 or 10,
                        // so default 4 gives the Year row without the exam.
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(18, "Year Exam");
                                }
                            }
                            else
                            {
                                addRow(18, "Year Exam");
                            }
                        }
                        break;

                    // Schemes 12 and 13 add the same quarters as schemes 1–4, but give every
                    // semester section its semester exam when show_exam is set, with no split by
                    // scheme number.
                    case 12:
                    case 13:
                        if (TermCode == 2)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(4, "Qtr 1");
                                // Without a default, both quarters of the first semester are
                                // added.
                                addRow(5, "Qtr 2");
                            }
                            else
                            {
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    addRow(4, "Qtr 1");
                                }

                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    addRow(5, "Qtr 2");
                                }
                            }

                            // The exam check sits outside the quarter checks. Under a default, Sem
                            // 1 Exam needs 5 or 9, so default 8 adds Qtr 1 and Qtr 2 without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        addRow(19, "Sem 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 3)
                        {
                            // Sections with term codes other than 2 and 3 fall through both
                            // branches and add nothing for these schemes.
                            if (!use_default_term_code)
                            {
                                addRow(6, "Qtr 3");
                                addRow(7, "Qtr 4");
                            }
                            else
                            {
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    addRow(6, "Qtr 3");
                                }

                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(7, "Qtr 4");
                                }
                            }

                            // Under a default, Sem 2 Exam needs 7 or 10; default 6 or 9 adds Qtr 3
                            // alone.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(20, "Sem 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }
                        }
                        break;

                    // Schemes 14 and 15 add hexes for semester sections and, when show_exam is
                    // set, a semester exam for each semester section regardless of scheme number.
                    case 14:
                    case 15:
                        if (TermCode == 2)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(11, "Hex 1");
                                addRow(12, "Hex 2");
                                addRow(13, "Hex 3");
                            }
                            else
                            {
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    addRow(11, "Hex 1");
                                }

                                // Hex 2 is admitted by defaults 4, 5 and 8, matching schemes 5–8.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    addRow(12, "Hex 2");
                                }

                                if (default_term_code == 5 || default_term_code == 9)
                                {
                                    addRow(13, "Hex 3");
                                }
                            }

                            // Under a default, Sem 1 Exam needs 5 or 9, the same codes that admit
                            // Hex 3.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        addRow(19, "Sem 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 3)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(14, "Hex 4");
                                addRow(15, "Hex 5");
                                addRow(16, "Hex 6");
                            }
                            else
                            {
                                // Here Hex 4 needs default 6 or 9, so default 10 adds only Hex 5
                                // and Hex 6 for these schemes.
                                if (default_term_code == 6 || default_term_code == 9)
                                {
                                    addRow(14, "Hex 4");
                                }

                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(15, "Hex 5");
                                }

                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(16, "Hex 6");
                                }
                            }

                            // Under a default, Sem 2 Exam needs 7 or 10, the codes that admit Hex
                            // 6.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(20, "Sem 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 16 keeps semester rows as in schemes 9–10 and gives each semester its
                    // own exam whenever show_exam is set.
                    case 16:
                        if (TermCode == 2)
                        {
                            // The Sem 1 row is admitted by defaults 4, 5, 8 and 9, but its exam
                            // only by 5 and 9.
                            if (!use_default_term_code ||
                                default_term_code == 4 || default_term_code == 5 ||
                                default_term_code == 8 || default_term_code == 9)
                            {
                                addRow(2, "Sem 1");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        addRow(19, "Sem 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(19, "Sem 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 3)
                        {
                            // The Sem 2 row is admitted by defaults 6, 7, 9 and 10, but its exam
                            // only by 7 and 10.
                            if (!use_default_term_code ||
                                default_term_code == 6 || default_term_code == 7 ||
                                default_term_code == 9 || default_term_code == 10)
                            {
                                addRow(3, "Sem 2");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(20, "Sem 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(20, "Sem 2 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 17 expects quarter sections, TermCode 4–7. Each gives one quarter row
                    // and that quarter's exam (21–24), and each quarter is admitted by the same
                    // defaults as in schemes 1–4.
                    case 17:
                        if (TermCode == 4)
                        {
                            // Trace: default 8 admits Qtr 1 and its exam for a TermCode 4 section;
                            // default 5 admits neither.
                            if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                            {
                                addRow(4, "Qtr 1");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        addRow(21, "Qtr 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(21, "Qtr 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 5)
                        {
                            if (!use_default_term_code ||
                                default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                            {
                                addRow(5, "Qtr 2");
                            }

                            // For each quarter the exam's default check repeats the row's, so
                            // under a default the exam appears exactly when its quarter does.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                    {
                                        addRow(22, "Qtr 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(22, "Qtr 2 Exam");
                                }
                            }
                        }
                        else if (TermCode == 6)
                        {
                            if (!use_default_term_code ||
                                default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                            {
                                addRow(6, "Qtr 3");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                    {
                                        addRow(23, "Qtr 3 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(23, "Qtr 3 Exam");
                                }
                            }
                        }
                        else if (TermCode == 7)
                        {
                            // Qtr 4 and its exam need default 7 or 10.
                            if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                            {
                                addRow(7, "Qtr 4");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(24, "Qtr 4 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(24, "Qtr 4 Exam");
                                }
                            }
                        }
                        break;

                    // Schemes 18 and 19 expect trimester sections, TermCode 8–10, and split each
                    // into two hexes: 8 into Hex 1–2, 9 into Hex 3–4, 10 into Hex 5–6. Each
                    // trimester has its own exam.
                    case 18:
                    case 19:
                        if (TermCode == 8)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(11, "Hex 1");
                                addRow(12, "Hex 2");
                            }
                            else
                            {
                                // Defaults 4 and 8 add both Hex 1 and Hex 2; default 5 adds only
                                // Hex 2; other codes add neither.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    addRow(11, "Hex 1");
                                    addRow(12, "Hex 2");
                                }

                                if (default_term_code == 5)
                                {
                                    addRow(12, "Hex 2");
                                }
                            }

                            // Under a default, the Tri 1 exam needs 5 or 8, so default 4 adds both
                            // hexes without the exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        addRow(25, "Tri 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(25, "Tri 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 9)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(13, "Hex 3");
                                addRow(14, "Hex 4");
                            }
                            else
                            {
                                // Default 9 adds Hex 3 and Hex 4, 5 adds only Hex 3, and 6 adds
                                // only Hex 4.
                                if (default_term_code == 9)
                                {
                                    addRow(13, "Hex 3");
                                    addRow(14, "Hex 4");
                                }

                                if (default_term_code == 5)
                                {
                                    addRow(13, "Hex 3");
                                }

                                if (default_term_code == 6)
                                {
                                    addRow(14, "Hex 4");
                                }
                            }

                            // The Tri 2 exam needs default 6 or 9 under a default term code.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        addRow(26, "Tri 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(26, "Tri 2 Exam");
                                }
                            }
                        }
                        else if (TermCode == 10)
                        {
                            if (!use_default_term_code)
                            {
                                addRow(15, "Hex 5");
                                addRow(16, "Hex 6");
                            }
                            else
                            {
                                // Default 7 or 10 adds Hex 5 and Hex 6; 6 adds only Hex 5.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(15, "Hex 5");
                                    addRow(16, "Hex 6");
                                }

                                if (default_term_code == 6)
                                {
                                    addRow(15, "Hex 5");
                                }
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(27, "Tri 3 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 20 gives each trimester section one trimester row (grade term codes
                    // 8–10) and its trimester exam (25–27).
                    case 20:
                        if (TermCode == 8)
                        {
                            // Tri 1 is admitted by defaults 4, 5 and 8, Tri 2 by 5, 6 and 9, and
                            // Tri 3 by 6, 7 and 10. Each exam needs only the last two codes of its
                            // row's set.
                            if (!use_default_term_code ||
                                default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                addRow(8, "Tri 1");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        addRow(25, "Tri 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(25, "Tri 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 9)
                        {
                            if (!use_default_term_code ||
                                default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
                            {
                                addRow(9, "Tri 2");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        addRow(26, "Tri 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(26, "Tri 2 Exam");
                                }
                            }
                        }
                        else if (TermCode == 10)
                        {
                            if (!use_default_term_code ||
                                default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                addRow(10, "Tri 3");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(27, "Tri 3 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 21 expects hex sections, TermCode 11–16. Each gives one hex row with
                    // the same number as its TermCode and its hex exam (28–33).
                    case 21:
                        if (TermCode == 11)
                        {
                            // Hex 1 and its exam are admitted by defaults 4 and 8.
                            if (!use_default_term_code || default_term_code == 4 || default_term_code == 8)
                            {
                                addRow(11, "Hex 1");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        addRow(28, "Hex 1 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(28, "Hex 1 Exam");
                                }
                            }
                        }
                        else if (TermCode == 12)
                        {
                            // Hex 2 is admitted by defaults 4, 5 and 8, but its exam only by 5 and
                            // 8.
                            if (!use_default_term_code ||
                                default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                addRow(12, "Hex 2");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        addRow(29, "Hex 2 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(29, "Hex 2 Exam");
                                }
                            }
                        }
                        else if (TermCode == 13)
                        {
                            // Hex 3 and its exam share the check for defaults 5 and 9; Hex 4 below
                            // uses 6 and 9.
                            if (!use_default_term_code || default_term_code == 5 || default_term_code == 9)
                            {
                                addRow(13, "Hex 3");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        addRow(30, "Hex 3 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(30, "Hex 3 Exam");
                                }
                            }
                        }
                        else if (TermCode == 14)
                        {
                            if (!use_default_term_code || default_term_code == 6 || default_term_code == 9)
                            {
                                addRow(14, "Hex 4");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        addRow(31, "Hex 4 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(31, "Hex 4 Exam");
                                }
                            }
                        }
                        else if (TermCode == 15)
                        {
                            // Hex 5 is admitted by defaults 6, 7 and 10, but its exam only by 7
                            // and 10.
                            if (!use_default_term_code ||
                                default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                addRow(15, "Hex 5");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(32, "Hex 5 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(32, "Hex 5 Exam");
                                }
                            }
                        }
                        else if (TermCode == 16)
                        {
                            if (!use_default_term_code || default_term_code == 7 || default_term_code == 10)
                            {
                                addRow(16, "Hex 6");
                            }

                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        addRow(33, "Hex 6 Exam");
                                    }
                                }
                                else
                                {
                                    addRow(33, "Hex 6 Exam");
                                }
                            }
                        }
                        break;

                    // Schemes 22 and 24 split trimester sections into hexes as in schemes 18–19,
                    // but add a single Year Exam, grade term code 34, on the TermCode 10 section
                    // instead of trimester exams.
                    case 22:
                    case 24:
                        // The outer test is on use_default_term_code here. Each check in the
                        // default branch combines the default codes with the TermCode, so each hex
                        // has exactly one condition deciding it.
                        if (!use_default_term_code)
                        {
                            if (TermCode == 8)
                            {
                                addRow(11, "Hex 1");
                                addRow(12, "Hex 2");
                            }

                            if (TermCode == 9)
                            {
                                addRow(13, "Hex 3");
                                addRow(14, "Hex 4");
                            }

                            if (TermCode == 10)
                            {
                                addRow(15, "Hex 5");
                                addRow(16, "Hex 6");
                            }
                        }
                        else
                        {
                            // Trace with default 5: a TermCode 8 section gets Hex 2, a TermCode 9
                            // section gets Hex 3, and a TermCode 10 section gets nothing.
                            if ((default_term_code == 4 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(11, "Hex 1");
                            }

                            if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(12, "Hex 2");
                            }

                            if ((default_term_code == 5 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(13, "Hex 3");
                            }

                            if ((default_term_code == 6 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(14, "Hex 4");
                            }

                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(15, "Hex 5");
                            }

                            if ((default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(16, "Hex 6");
                            }
                        }

                        // The year exam appears only on the TermCode 10 section, and under a
                        // default only with 7 or 10.
                        if (show_exam && TermCode == 10)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(34, "Year Exam");
                                }
                            }
                            else
                            {
                                addRow(34, "Year Exam");
                            }
                        }
                        break;

                    // Schemes 23 and 25 add the same hexes as schemes 22 and 24, but each
                    // trimester section gets its own trimester exam.
                    case 23:
                    case 25:
                        if (!use_default_term_code)
                        {
                            if (TermCode == 8)
                            {
                                addRow(11, "Hex 1");
                                addRow(12, "Hex 2");
                            }

                            if (TermCode == 9)
                            {
                                addRow(13, "Hex 3");
                                addRow(14, "Hex 4");
                            }

                            if (TermCode == 10)
                            {
                                addRow(15, "Hex 5");
                                addRow(16, "Hex 6");
                            }

                            // Without a default, each section gets the exam for its own trimester,
                            // so a TermCode 9 section gets Hex 3, Hex 4 and Tri 2 Exam.
                            if (show_exam)
                            {
                                if (TermCode == 8)
                                {
                                    addRow(25, "Tri 1 Exam");
                                }

                                if (TermCode == 9)
                                {
                                    addRow(26, "Tri 2 Exam");
                                }

                                if (TermCode == 10)
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        else
                        {
                            if ((default_term_code == 4 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(11, "Hex 1");
                            }

                            if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(12, "Hex 2");

                                // Under a default, the Tri 1 exam rides with Hex 2 and also needs
                                // 5 or 8, so default 4 gives Hex 1 and Hex 2 without the exam.
                                if (show_exam && (default_term_code == 5 || default_term_code == 8))
                                {
                                    addRow(25, "Tri 1 Exam");
                                }
                            }

                            if ((default_term_code == 5 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(13, "Hex 3");
                            }

                            if ((default_term_code == 6 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(14, "Hex 4");

                                // The Tri 2 exam comes with Hex 4, that is, defaults 6 or 9.
                                // Default 5 gives Hex 3 but no Tri 2 exam.
                                if (show_exam)
                                {
                                    addRow(26, "Tri 2 Exam");
                                }
                            }

                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(15, "Hex 5");
                            }

                            if ((default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(16, "Hex 6");

                                // The Tri 3 exam comes with Hex 6, that is, defaults 7 or 10.
                                // Default 6 gives Hex 5 alone.
                                if (show_exam)
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 26 keeps each trimester section as one trimester row and adds the
                    // single Year Exam (34) on the TermCode 10 section.
                    case 26:
                        if (!use_default_term_code)
                        {
                            if (TermCode == 8)
                            {
                                addRow(8, "Tri 1");
                            }

                            if (TermCode == 9)
                            {
                                addRow(9, "Tri 2");
                            }

                            if (TermCode == 10)
                            {
                                addRow(10, "Tri 3");
                            }
                        }
                        else
                        {
                            // Under a default, each trimester is admitted by three codes: Tri 1 by
                            // 4, 5 and 8, Tri 2 by 5, 6 and 9, and Tri 3 by 6, 7 and 10.
                            if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(8, "Tri 1");
                            }

                            if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(9, "Tri 2");
                            }

                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(10, "Tri 3");
                            }
                        }

                        // The year exam needs the TermCode 10 section, and under a default 7 or
                        // 10, so default 6 adds Tri 3 without it.
                        if (show_exam && TermCode == 10)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(34, "Year Exam");
                                }
                            }
                            else
                            {
                                addRow(34, "Year Exam");
                            }
                        }
                        break;

                    // Scheme 27 is scheme 26 with a trimester exam per section in place of the
                    // year exam.
                    case 27:
                        if (!use_default_term_code)
                        {
                            if (TermCode == 8)
                            {
                                addRow(8, "Tri 1");
                            }

                            if (TermCode == 9)
                            {
                                addRow(9, "Tri 2");
                            }

                            if (TermCode == 10)
                            {
                                addRow(10, "Tri 3");
                            }

                            // Without a default, each section's exam matches its TermCode: 8 gives
                            // Tri 1 Exam, 9 Tri 2 Exam, 10 Tri 3 Exam.
                            if (show_exam)
                            {
                                if (TermCode == 8)
                                {
                                    addRow(25, "Tri 1 Exam");
                                }

                                if (TermCode == 9)
                                {
                                    addRow(26, "Tri 2 Exam");
                                }

                                if (TermCode == 10)
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        else
                        {
                            if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8) && TermCode == 8)
                            {
                                addRow(8, "Tri 1");

                                // The Tri 1 exam needs 5 or 8 on top of the row's condition. The
                                // Tri 2 and Tri 3 exams come with their rows whenever show_exam is
                                // set.
                                if (show_exam && (default_term_code == 5 || default_term_code == 8))
                                {
                                    addRow(25, "Tri 1 Exam");
                                }
                            }

                            if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9) && TermCode == 9)
                            {
                                addRow(9, "Tri 2");

                                if (show_exam)
                                {
                                    addRow(26, "Tri 2 Exam");
                                }
                            }

                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10) && TermCode == 10)
                            {
                                addRow(10, "Tri 3");

                                if (show_exam)
                                {
                                    addRow(27, "Tri 3 Exam");
                                }
                            }
                        }
                        break;

                    // Scheme 28 follows scheme 11 but uses grade term code 17 for the Year row and
                    // 34 for its exam, and likewise ignores TermCode.
                    case 28:
                        if (!use_default_term_code ||
                            (default_term_code >= 4 && default_term_code <= 10))
                        {
                            addRow(17, "Year");
                        }

                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    addRow(34, "Year Exam");
                                }
                            }
                            else
                            {
                                addRow(34, "Year Exam");
                            }
                        }
                        break;

                    // Scheme 29 adds the Summer row for every section, plus Summer Exam when
                    // show_exam is set, without checking TermCode or the default term code. The
                    // final filter can still drop these rows when a default is in use.
                    case 29:
                        addRow(35, "Summer");

                        if (show_exam)
                        {
                            addRow(36, "Summer Exam");
                        }
                        break;

                    default:
                        // Any other scheme adds no rows. Because the switch ends the loop body,
                        // continue moves straight to the next section, just as break would.
                        continue;
                }
            }

            // With a default term code, rows are kept only when the section's own term code
            // appears in the list that GetTermCodeList returns, so a row admitted by the switch
            // can still be dropped here. The list is placed inside IN ( ), so it has to be a
            // comma-separated list in DataColumn expression syntax.
            if (use_default_term_code)
            {
                string term_code_list = GetTermCodeList(default_term_code);
                // DefaultView is the table's own view. Setting RowFilter and Sort changes what
                // that view shows, and ToTable then copies the visible rows, in sorted order, into
                // a new table.
                DataView dv = dtReturnMe.DefaultView;
                string filter = "CourseSectionTermCode IN (" + term_code_list + ")";
                dv.RowFilter = filter;
                // Sorting by GradeTermCode first groups rows by grading period: all Qtr 1 rows (4)
                // come before all Qtr 2 rows (5), each group ordered by period.
                dv.Sort = "GradeTermCode, Period";
                // dtReturnMe is replaced by the filtered, sorted copy; the unfiltered table built
                // in the loop is no longer referenced.
                dtReturnMe = dv.ToTable();
            }
            else
            {
                // Without a default every row is kept, and only the sort applies.
                DataView dv = dtReturnMe.DefaultView;
                dv.Sort = "GradeTermCode, Period";
                dtReturnMe = dv.ToTable();
            }

            // Both paths return a new table produced by ToTable, sorted by grade period and then
            // period, and filtered only in the default-term case.
            return dtReturnMe;
        }

        /// <summary>
        /// Adds one course section row for the given grade term to the table.
        /// </summary>
        private static void AddCourseSectionRow(
            DataTable dtReturnMe,
            string CourseNum,
            string InternalCourseNumber,
            string SectionID,
            string CourseName,
            string Period,
            string section_days,
            int TermCode,
            int GradeTermCode,
            string label)
        {
            // NewRow gives a row with this table's columns but does not attach it; the Add call at
            // the end does.
            DataRow myRow = dtReturnMe.NewRow();
            // String values assigned to Int32 columns here and below are converted on assignment.
            // Text that isn't a 32-bit integer throws and stops the whole load.
            myRow["CourseNumber"] = CourseNum;
            myRow["InternalCourseNumber"] = InternalCourseNumber;
            myRow["SectionID"] = SectionID;
            // Key example: Google id 500, section 2 and grade term 5 give 500X2Y5. The letters
            // keep the parts apart, so 1X23Y4 and 12X3Y4 stay distinct, and one section split into
            // quarters gets a separate key per quarter.
            myRow["CourseNumberSection"] =
                CourseNum + "X" +
                SectionID + "Y" +
                GradeTermCode;
            // Name example: Biology, period 3, days AC and label Qtr 1 give "Biology - Per 3 -
            // Days: AC - Qtr 1". section_days already starts with its own " - ", or is empty.
            myRow["CourseSectionName"] =
                CourseName + " - Per " + Period + section_days + " - " + label;
            // TermCode is the section's term and GradeTermCode the grading period; the final
            // filter uses the first and the sort uses the second.
            myRow["CourseSectionTermCode"] = TermCode;
            myRow["GradeTermCode"] = GradeTermCode;
            myRow["Period"] = Period;
            // The row is appended at the end, so rows sit in loop and call order until the final
            // sort reorders them.
            dtReturnMe.Rows.Add(myRow);
        }
    }
}
