/*
 * Turns one school year's and building's course schedule into a flat table of gradable section
 * entries. Two queries run first. One lists every section of a named, graded course with its
 * period and term code. The other lists the cycle days each section meets. The loop reads the
 * first result once, adds a days label when several sections share a course, term and period, and
 * uses the course's grading scheme ID to decide how many rows the section yields: one per grading
 * term, plus optional exam rows. Under use_default_term_code, per-scheme tests and a final term
 * filter narrow the output, which is sorted by GradeTermCode then Period in both modes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Data;
using System.Security;
using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ZENRETIX.Integration
{
    public partial class SFTP_Imports
    {
        /// <summary>
        /// Returns a new DataTable with one row for each pair of section and grading term. yearXXYY
        /// and bldgNum only choose the per-year, per-building table names. myConnection is passed
        /// to the query helper and is not opened, closed or disposed here, so the caller keeps
        /// ownership of it. show_exam gates every exam row. When use_default_term_code is false,
        /// default_term_code is read only by the quarter 2 and quarter 3 exam tests of scheme 17.
        /// Otherwise it picks which term rows each scheme emits, and it also feeds the final
        /// filter.
        /// </summary>
        public static System.Data.DataTable LoadTeacherCourseSections(string yearXXYY, MySqlConnection myConnection, int bldgNum, bool use_default_term_code, int default_term_code, bool show_exam)
        {//2/17/20
            //Term code 1=year, 2=semester 1, 3=semester 2, 4=quarter 1, 5=quarter 2, 6=quarter 3, 7=quarter 4, 8=trimester 1, 9=trimester 2, 10=trimester 3, 11=hexamester 1, 12=hexamester 2, 13=hexamester 3, 14=hexamester 4, 15=hexamester 5, 16=hexamester 6

            System.Data.DataTable dt2;

            // CourseTerm2Code holds the section ID as text. It is spliced unquoted into the dt3
            // filter and into every CourseNumberSection key, so for the numeric comparison in that
            // filter it has to be an integer string.
            string CourseNumber, InternalCourseNumber, CourseTermType, CourseName, CourseTerm2Code;
            // CourseGradingSchemeID_int picks the switch case. CourseTermCode is the section's own
            // schedule term, and each case compares it against fixed values to decide which rows
            // to emit.
            int CourseTermCode, CourseGradingSchemeID_int, CourseTermType_int;
            // Period stays text so it can be appended to names and filter strings without
            // formatting. The Int32 Period column converts it back when a row is filled. The
            // query's IFNULL turns a missing period into 0, so the string is never empty.
            string Period;

            // These row variables are reused many times. Each NewRow builds a fresh detached row
            // with dt2's columns, and Rows.Add attaches it. Reassigning dr or dr2 after an Add
            // therefore never changes a row already stored in dt2.
            System.Data.DataRow dr, dr2, dr3, dr4, dr5, dr6;

            // dt2 collects every output row of the loop. It has no primary key or unique
            // constraint, so Rows.Add never rejects a row whose CourseNumberSection repeats one
            // already present.
            dt2 = new System.Data.DataTable();

            // CourseNumber is typed Int32 but receives the UserCourseID string. DataRow assignment
            // converts the value to the column type, so a UserCourseID that is not an integer
            // string throws when its row is filled.
            var dc0 = new DataColumn();
            dc0.DataType = Type.GetType("System.Int32");
            dc0.ColumnName = "CourseNumber";
            dt2.Columns.Add(dc0);

            // InternalCourseNumber carries the courses table's own CourseNum, while CourseNumber
            // carries the user-facing UserCourseID. A consumer can join back to the schedule on
            // either one.
            var dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "InternalCourseNumber";
            dt2.Columns.Add(dc);

            // SectionID is filled from the text in CourseTerm2Code and converted to Int32 on
            // assignment, so a section ID must be numeric.
            var dc3 = new DataColumn();
            dc3.DataType = Type.GetType("System.Int32");
            dc3.ColumnName = "SectionID";
            dt2.Columns.Add(dc3);

            // CourseNumberSection is a composite key: course number, the letter X, section ID, the
            // letter Y, then grade term code. For course 1050, section 2 and grade term 4 it reads
            // 1050X2Y4. The same section yields a different key for each grading term, so the key
            // separates rows that would otherwise share course and section.
            var dc2 = new DataColumn();
            dc2.DataType = Type.GetType("System.String");
            dc2.ColumnName = "CourseNumberSection";
            dt2.Columns.Add(dc2);

            // CourseSectionName is the display text. It is built as course name, " - Per ",
            // period, an optional days label, then a term label such as " - Qtr 1" or " - Sem 2
            // Exam". An example is "Biology - Per 3 - Qtr 1".
            var dc5 = new DataColumn();
            dc5.DataType = Type.GetType("System.String");
            dc5.ColumnName = "CourseSectionName";
            dt2.Columns.Add(dc5);

            // CourseSectionTermCode copies the section's schedule term code and is the same for
            // every row that section yields. The final default-term filter tests this column, not
            // GradeTermCode.
            var dc6 = new DataColumn();
            dc6.DataType = Type.GetType("System.Int32");
            dc6.ColumnName = "CourseSectionTermCode";
            dt2.Columns.Add(dc6);


            // GradeTermCode is the grading period the row stands for, chosen by the switch. It
            // always equals the number after Y in CourseNumberSection, and it is the first key of
            // the final sort.
            var dc7 = new DataColumn();
            dc7.DataType = Type.GetType("System.Int32");
            dc7.ColumnName = "GradeTermCode";
            dt2.Columns.Add(dc7);

            // Period is typed Int32 so the final sort orders periods numerically. Period 10 sorts
            // after 9, not between 1 and 2 as it would in a string column.
            var dc8 = new DataColumn();
            dc8.DataType = Type.GetType("System.Int32");
            dc8.ColumnName = "Period";
            dt2.Columns.Add(dc8);

            //get list of course section days
            string str_table_name_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            // Each physical table name comes from a logical name plus the school year and building
            // number. Every query below therefore reads only that year's and building's schedule.
            string str_table_name_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
            string str_table_name_sectionsdays = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, bldgNum);
            string str_table_name_dayscycle = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);
            // The terms lookup table is used under one fixed name, with no year or building
            // suffix.
            string str_table_name_terms = "Static_Terms";

            // Lists every section of a course that has a non-empty name and a non-NULL, non-zero
            // grading scheme. Because the WHERE clause drops NULL and zero scheme IDs, the CASE
            // fallback to 0 never reaches the result. The inner join to the terms table drops any
            // section whose term code has no entry there, including a NULL term code, so a 0 from
            // IFNULL on TermCode cannot survive. DISTINCT together with the joins gives one row
            // per section, ordered by internal course number, term code and period.
            System.Data.DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.UserCourseID AS CourseNum " +
                ", c.CourseNum AS InternalCourseNumber " +
                ", c.CourseTermType " +
                ", c.CourseName " +
                ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID " +
                ", c.IsTermExam " +
                ", cs.SectionID " +
                ", IFNULL(cs.Period, 0) AS Period " +
                ", IFNULL(cs.TermCode, 0) AS TermCode " +
                ", x.TermCodeDesc " +
                "FROM " + str_table_name_sections + " cs " +
                "JOIN " + str_table_name_courses + " c ON cs.CourseNum = c.CourseNum " +
                "JOIN " + str_table_name_terms + " x ON cs.TermCode = x.TermCode " +
                "WHERE c.CourseName!='' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0 " +
                "ORDER BY c.CourseNum, cs.TermCode, cs.Period;", myConnection);

            // Lists the cycle days each section meets. The join to the days-cycle table keeps only
            // day entries flagged IsDayMet = 1 and brings in their DayLabels text. The columns
            // mirror the first query's keys (user course ID as CourseNum, SectionID, Period,
            // TermCode), so rows can be matched with DataTable.Select. This query does not filter
            // on course name or grading scheme, so it can hold sections the loop never looks up;
            // they are ignored. The ORDER BY leaves out DayNumber, so the order of one section's
            // days is whatever the database returns.
            System.Data.DataTable dt3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.UserCourseID AS CourseNum " +
                ", c.CourseNum AS InternalCourseNumber " +
                ", cs.SectionID " +
                ", IFNULL(cs.Period, 0) AS Period " +
                ", IFNULL(cs.TermCode, 0) AS TermCode , cd.DayNumber " +
                ", d.DayLabels " +
                "FROM " + str_table_name_sections + " cs " +
                "JOIN " + str_table_name_sectionsdays + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID " +
                "JOIN " + str_table_name_dayscycle + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 " +
                "JOIN " + str_table_name_courses + " c ON c.CourseNum = cs.CourseNum " +
                "ORDER BY cs.CourseNum, cs.TermCode, cs.Period;", myConnection);


            // Each row of the first query is one section. The body reads that section's fields,
            // works out its optional days label, then lets the switch append zero or more rows to
            // dt2. If the first query returns no rows, dt2 keeps its columns and no rows, and is
            // still sorted and returned.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // The user-facing course ID is used both as the output CourseNumber and as the
                // quoted text key in both Select filters below.
                CourseNumber = dt1.Rows[i]["CourseNum"].ToString();
                InternalCourseNumber = dt1.Rows[i]["InternalCourseNumber"].ToString();
                // CourseName is copied as read. The query already removes empty names, so every
                // generated display name starts with real text.
                CourseName = dt1.Rows[i]["CourseName"].ToString();
                CourseTerm2Code = dt1.Rows[i]["SectionID"].ToString();

                CourseTermType_int = Convert.ToInt32(dt1.Rows[i]["CourseTermType"]);
                // Convert.ToInt32 cannot meet a DBNull here. The query's CASE maps NULL to 0, and
                // its WHERE clause removes NULL and 0 anyway, so this value is always a scheme ID
                // of at least 1.
                CourseGradingSchemeID_int = Convert.ToInt32(dt1.Rows[i]["GradingSchemeID"]);
                Period = dt1.Rows[i]["Period"].ToString();
                // This is the section's schedule term code. Each switch case tests it against
                // fixed values, and a term code that no test in the chosen case accepts produces
                // no rows for this section.
                CourseTermCode = Convert.ToInt32(dt1.Rows[i]["TermCode"]);
                CourseTermType = dt1.Rows[i]["TermCodeDesc"].ToString();

                // Finds every section of the same user course that shares this term and period,
                // including the current section. A count above 1 therefore means at least two
                // sections meet in the same slot. CourseNum is compared as quoted text while
                // TermCode and Period are numeric. For course 1050, term 2 and period 3 the filter
                // reads CourseNum = '1050' AND TermCode = 2 AND Period = 3.
                System.Data.DataRow[] foundRows = dt1.Select("CourseNum = '" + CourseNumber + "' AND TermCode = " + CourseTermCode.ToString() + " AND Period = " + Period);

                //6/4/20 - only add days label if section has more than 1 period - this will match to the periods in grading/attendance
                string daysLabel = "";
                // Days are named only when the slot is shared. A section alone in its course, term
                // and period keeps an empty daysLabel, so its names go straight from the period to
                // the term label.
                if (foundRows.Length > 1)
                {
                    // str_daysLabel collects the raw labels for one section. It is reset for each
                    // section, so days never carry over from the previous row of the loop.
                    string str_daysLabel = "";

                    // Pulls this exact section's met days from the second query. SectionID is part
                    // of the match so that a sibling section sharing the slot does not contribute
                    // its days. If the section has no met-day rows, the loop below runs zero times
                    // and no suffix is added.
                    System.Data.DataRow[] foundRows3 = dt3.Select("CourseNum = '" + CourseNumber + "' AND SectionID = " + CourseTerm2Code + " AND TermCode = " + CourseTermCode.ToString() + " AND Period = " + Period);

                    // Labels are joined with no separator. A section meeting on days labelled M
                    // and W gives MW, and labels that already carry their own spacing keep it.
                    foreach (System.Data.DataRow getCourseNumberSectionDay in foundRows3)
                    {
                        // DayLabels is read with ToString, so a NULL label from the database
                        // becomes an empty string and adds nothing.
                        string curDayLabel = getCourseNumberSectionDay["DayLabels"].ToString();
                        str_daysLabel += curDayLabel;
                    }

                    // Trim removes spaces at both ends. A set of labels that is only whitespace
                    // ends up empty and gets no days suffix.
                    str_daysLabel = str_daysLabel.Trim();
                    if (str_daysLabel != "")
                    {
                        // For MW the suffix becomes " - Days: MW". Every name this section
                        // produces carries it right after the period, for example "Biology - Per 3
                        // - Days: MW - Qtr 1", which tells apart sections that would otherwise get
                        // identical names.
                        daysLabel = " - Days: " + str_daysLabel;
                    }
                }

                // The grading scheme ID selects the expansion rule. A scheme ID that no case lists
                // adds nothing for this section. Inside a case, a term code that none of its tests
                // accept also adds nothing. In every case below, the rows emitted with a default
                // term are a subset of those emitted without one, so setting a default only ever
                // removes rows.
                switch (CourseGradingSchemeID_int)
                {
                    // Schemes 1 to 4 split semester sections into quarter rows. Term code 2 yields
                    // Qtr 1 and Qtr 2 (grade terms 4 and 5), and term code 3 yields Qtr 3 and Qtr
                    // 4 (6 and 7). With show_exam, schemes 2 and 4 add a per-semester exam (19 or
                    // 20), while schemes 1 and 3 get a single Year Exam (18) on the term 3
                    // section. A section with any other term code yields nothing under these
                    // schemes.
                    case 1:
                    case 2:
                    case 3:
                    case 4:

                        //semester 1
                        if (CourseTermCode == 2)
                        {//Semester 1
                            // Without a default term, every quarter of the semester is emitted. A
                            // term 2 section of scheme 2 with show_exam therefore yields three
                            // rows: Qtr 1, Qtr 2 and Sem 1 Exam.
                            if (!use_default_term_code)
                            {
                                // secname is declared once per branch and overwritten before each
                                // row, because each row needs its own grade term suffix.
                                String secname;

                                //quarter 1
                                dr = dt2.NewRow();
                                // All rows for one section repeat the same course, internal course
                                // and section values. Only the key suffix, the term label and
                                // GradeTermCode change between them.
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // For course 1050, section 2 this gives 1050X2Y4. The 4 after Y
                                // matches the GradeTermCode set a few lines below, which keeps the
                                // key and the term column in step.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                dr["CourseNumberSection"] = secname;
                                // With period 3 and no shared slot this reads "Biology - Per 3 -
                                // Qtr 1". A shared slot inserts the days label before " - Qtr 1".
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                // CourseSectionTermCode stays 2 for both quarter rows, because it
                                // records the schedule term, not the grading period.
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 4;
                                dr["Period"] = Period;
                                // The row must be added before dr is reassigned. A row created by
                                // NewRow but never added would be dropped.
                                dt2.Rows.Add(dr);


                                //quarter 2
                                dr2 = dt2.NewRow();
                                // The Qtr 2 row uses dr2, but dr2 is only a different name; it is
                                // a brand-new row like dr.
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // For course 1050, section 2 this gives 1050X2Y5. The Qtr 1 and
                                // Qtr 2 rows share course and section, and only the suffix after Y
                                // tells them apart.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                // Grade term 5 places this row after every Qtr 1 row in the final
                                // sort, whatever its period.
                                dr2["GradeTermCode"] = 5;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);

                                //exam
                                if (show_exam && (CourseGradingSchemeID_int == 2 || CourseGradingSchemeID_int == 4))
                                {
                                    // Only schemes 2 and 4 get the semester exam here. Schemes 1
                                    // and 3 get the Year Exam further down instead, and only on
                                    // the semester 2 section.
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The exam key uses grade term 19, for example 1050X2Y19. It
                                    // sorts after the quarter rows of every semester and section.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 19;
                                    // Period is copied into the exam row too, so within grade term
                                    // 19 the exam rows are ordered by period like any other term.
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // With a default term the quarter rows are emitted selectively.
                                // Qtr 1 appears for defaults 4 or 8, and Qtr 2 for 5, 8 or 9.
                                // Default 8 yields both quarters, default 4 only Qtr 1, and
                                // default 9 only Qtr 2. Any other value, such as 6, 7 or 10, emits
                                // nothing for a term 2 section.
                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    // The two default tests are independent ifs, not else-ifs, so
                                    // one default value such as 8 can trigger both.
                                    String secname;

                                    //quarter 1
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Under a default term the key is built exactly as in the
                                    // non-default path, so a row has the same identity in both
                                    // modes.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 4;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // The Sem 1 exam is nested inside this block. With a default term
                                // it appears only when Qtr 2 also appears, that is for defaults 5,
                                // 8 or 9, and never for default 4.
                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    // secname is declared again in this sibling block because C#
                                    // scopes it to the enclosing braces.
                                    String secname;

                                    //quarter 2
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y5 is the same as in the non-default branch.
                                    // Switching modes changes which rows exist, never how a row is
                                    // named.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 5;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);

                                    //exam
                                    if (show_exam && (CourseGradingSchemeID_int == 2 || CourseGradingSchemeID_int == 4))
                                    {
                                        // Exam row under a default term. It still needs show_exam
                                        // and scheme 2 or 4, the same test as the non-default
                                        // path.
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 19 again, for example 1050X2Y19. Semester 1
                                        // exams share one key suffix across schemes 1 to 8.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 19;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }

                        //semester 2
                        if (CourseTermCode == 3)
                        {//Semester 2
                            // Without a default term, a term 3 section mirrors semester 1 with Qtr
                            // 3 and Qtr 4 (grade terms 6 and 7) and, for schemes 2 and 4, the Sem
                            // 2 Exam (20).
                            if (!use_default_term_code)
                            {
                                // This secname belongs to the semester 2 block and is separate
                                // from the semester 1 variable of the same name.
                                String secname;

                                //quarter 3
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Course 1050, section 2 gets 1050X2Y6 here and 1050X2Y7 for
                                // quarter 4.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                // CourseSectionTermCode is 3 for these rows, which is the value
                                // the final default-term filter checks.
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 6;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //quarter 4
                                dr3 = dt2.NewRow();
                                // The Qtr 4 row is held in dr3 only for naming. Using dr again
                                // would work just as well, since each row is added before the
                                // variable is reused.
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // The suffix 7 matches the Qtr 4 grade term below, so the key for
                                // course 1050, section 2 is 1050X2Y7.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 7;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                                //exam
                                if (show_exam && (CourseGradingSchemeID_int == 2 || CourseGradingSchemeID_int == 4))
                                {
                                    // This is the semester 2 exam for schemes 2 and 4 only. It is
                                    // added after both quarter rows, but the final sort places it
                                    // by its grade term of 20, not by insertion order.
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 gives keys like 1050X2Y20 and is shared as the
                                    // semester 2 exam code across several schemes.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 20;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // With a default term, Qtr 3 appears for defaults 6, 9 or 10, and
                                // Qtr 4 for 7 or 10. Default 10 yields both, default 9 only Qtr 3,
                                // and default 7 only Qtr 4.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    // Each default block declares its own secname because each
                                    // sits in its own braces.
                                    String secname;

                                    //quarter 3
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key is the same as in the non-default path, for example
                                    // 1050X2Y6, so the consumer sees one stable identity for
                                    // quarter 3.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 6;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // As in semester 1, the exam is nested in the later quarter's
                                // block. Defaults 7 and 10 therefore carry the Sem 2 Exam, while
                                // default 6 or 9 shows Qtr 3 without it.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    // A fresh secname for this block. It is overwritten for the
                                    // exam row inside the same block.
                                    String secname;

                                    //quarter 4
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // For section 2 of course 1050 this yields 1050X2Y7.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 7;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);

                                    //exam
                                    if (show_exam && (CourseGradingSchemeID_int == 2 || CourseGradingSchemeID_int == 4))
                                    {

                                        // This exam row needs show_exam and scheme 2 or 4, on top
                                        // of default 7 or 10 from the enclosing test.
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 20 again, matching the non-default semester 2
                                        // exam.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 20;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }

                        //semester exams
                        if (CourseTermCode == 3 && show_exam && (CourseGradingSchemeID_int == 1 || CourseGradingSchemeID_int == 3))
                        {
                            //full year
                            if (use_default_term_code)
                            {
                                // The Year Exam for schemes 1 and 3 hangs on the semester 2
                                // section only, so a course with only a term 2 section gets no
                                // year exam. With a default term it appears for defaults 7 or 10.
                                // Without one it is added whenever show_exam is set, alongside the
                                // Qtr 3 and Qtr 4 rows above.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    // Grade term 18 is the year exam suffix here, for example
                                    // 1050X2Y18. The key is built before the row because it is the
                                    // only per-row value that varies.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    dr["CourseNumberSection"] = secname;
                                    // The label reads "Year Exam" although the row comes from the
                                    // semester 2 section. CourseSectionTermCode below still
                                    // records 3.
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 18;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // Without a default term there is no further gate. show_exam plus
                                // scheme 1 or 3 on a term 3 section is enough.
                                string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;

                                // The year exam row is built like every other row. Only the key
                                // suffix and label mark it as the year exam.
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 18;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }
                        // The semester 1 and semester 2 tests in this case are separate ifs. A
                        // section has one term code, though, so at most one of them runs for a
                        // given section.
                        break;
                    // Schemes 5 to 8 split each semester section into three hex rows. Term code 2
                    // yields Hex 1 to Hex 3 (grade terms 11 to 13), and term code 3 yields Hex 4
                    // to Hex 6 (14 to 16). Schemes 6 and 8 add the semester exam (19 or 20).
                    // Schemes 5 and 7 instead get the Year Exam (18) on the term 3 section.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        //trimester 1
                        if (Convert.ToInt32(CourseTermCode) == 2)
                        {//Semester 1
                            // Without a default term, a term 2 section of scheme 8 with show_exam
                            // yields four rows: Hex 1, Hex 2, Hex 3 and Sem 1 Exam.
                            if (!use_default_term_code)
                            {
                                // One secname is reused for all rows in this branch. Each row
                                // overwrites it before reading it.
                                String secname;

                                //hexamester 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys for this section run 1050X2Y11, 1050X2Y12 and 1050X2Y13
                                // for course 1050, section 2.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                // The label reads " - Hex 1", so a period-3 Biology section gives
                                // "Biology - Per 3 - Hex 1".
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //hexamester 2
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 12 gives 1050X2Y12 and sorts between the Hex 1 and
                                // Hex 3 rows of every section.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 12;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);

                                //hexamester 3
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 13 closes the first semester's hex sequence. The
                                // semester exam that follows uses 19, so it sorts after all hex
                                // rows.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 13;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                                //exam
                                if (show_exam && (CourseGradingSchemeID_int == 6 || CourseGradingSchemeID_int == 8))
                                {
                                    // Only schemes 6 and 8 get the semester exam here. Schemes 5
                                    // and 7 wait for the Year Exam on the term 3 section.
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key is 1050X2Y19, the same semester 1 exam suffix used
                                    // by the quarter schemes.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 19;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // With a default term the hex rows overlap across defaults. Hex 1
                                // appears for 4 or 8, Hex 2 for 4, 5 or 8, and Hex 3 for 5 or 9.
                                // Default 4 or 8 yields Hex 1 and Hex 2, default 5 yields Hex 2
                                // and Hex 3, and default 9 yields Hex 3 alone. Other defaults emit
                                // nothing for a term 2 section.
                                String secname;

                                // The first of three independent tests. Each can fire on its own,
                                // so one default may emit up to two hex rows.
                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    //hexamester 1
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y11 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 11;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Hex 2 is the only hex emitted under three defaults: 4, 5 and 8.
                                if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                                {//Trimester 1 or 2 or Quarter 1
                                    //hexamester 2
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y12 is the same in both modes.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 12;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Hex 3 appears for defaults 5 or 9, and the semester 1 exam is
                                // nested in this block. With a default term that exam therefore
                                // needs default 5 or 9.
                                if ((default_term_code == 5 || default_term_code == 9))
                                {//Trimester 2 or Quarter 2
                                    //hexamester 3
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 13;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);

                                    // The exam also needs show_exam and scheme 6 or 8. With
                                    // default 5, scheme 8 and show_exam, the section yields Hex 2,
                                    // Hex 3 and Sem 1 Exam.
                                    if (show_exam && (CourseGradingSchemeID_int == 6 || CourseGradingSchemeID_int == 8))
                                    {
                                        //Trimester 1 + 2 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 19 is the semester 1 exam suffix, for example
                                        // 1050X2Y19.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 19;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                        //trimester 2
                        if (Convert.ToInt32(CourseTermCode) == 3)
                        {//Semester 2
                            // Without a default term, semester 2 sections mirror semester 1 with
                            // Hex 4 to Hex 6 and, for schemes 6 and 8, the Sem 2 Exam.
                            if (!use_default_term_code)
                            {
                                // A separate secname for the semester 2 block.
                                String secname;

                                //hexamester 4
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys run 1050X2Y14, 1050X2Y15 and 1050X2Y16 across this
                                // block.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 14;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //hexamester 5
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 15 sorts between Hex 4 and Hex 6.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 15;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);

                                //hexamester 6
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 16 ends the year's hex sequence.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 16;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                                //exam
                                if (show_exam && (CourseGradingSchemeID_int == 6 || CourseGradingSchemeID_int == 8))
                                {
                                    // The semester 2 exam for schemes 6 and 8. Schemes 5 and 7 get
                                    // the Year Exam block below instead.
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 gives keys like 1050X2Y20.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 20;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                //hexamester 4
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    // With a default term, Hex 4 appears for defaults 6, 9 or 10,
                                    // Hex 5 for 6, 7 or 10, and Hex 6 with its exam for 7 or 10.
                                    // Default 10 yields all three, default 6 yields Hex 4 and Hex
                                    // 5, default 7 yields Hex 5 and Hex 6, and default 9 yields
                                    // only Hex 4.
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 14;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Hex 5 overlaps with both neighbours' default lists, so defaults
                                // 6, 7 and 10 all include it.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    String secname;

                                    //hexamester 5
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 15;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Hex 6 needs default 7 or 10, and the semester 2 exam is nested
                                // inside it.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    String secname;

                                    //hexamester 6
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y16 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 16;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);

                                    // The exam also needs show_exam and scheme 6 or 8. With
                                    // default 10 and scheme 6, the section yields Hex 4, Hex 5,
                                    // Hex 6 and Sem 2 Exam.
                                    if (show_exam && (CourseGradingSchemeID_int == 6 || CourseGradingSchemeID_int == 8))
                                    {
                                        //Trimester 3 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 20 again, so the exam sorts after all three
                                        // hex rows.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 20;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }

                        //Trimester exam
                        if (CourseTermCode == 3 && show_exam && (CourseGradingSchemeID_int == 5 || CourseGradingSchemeID_int == 7))
                        {
                            // The Year Exam for schemes 5 and 7 needs a term 3 section and
                            // show_exam. With a default term it also needs default 7 or 10.
                            // Without one it is always added.
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    // The key uses grade term 18, for example 1050X2Y18, the same
                                    // year exam suffix as schemes 1 and 3.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 18;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // Without a default term the Year Exam is unconditional once
                                // show_exam, scheme 5 or 7 and term code 3 hold.
                                string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 18;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }
                        // As in the quarter schemes, the semester tests are separate ifs, but a
                        // single term code lets at most one of them run.
                        break;
                    // Schemes 9 and 10 keep semesters whole. Term code 2 yields one Sem 1 row
                    // (grade term 2), and term code 3 yields one Sem 2 row (3). With show_exam,
                    // scheme 10 adds Sem 1 Exam or Sem 2 Exam after each, while scheme 9 gets one
                    // Year Exam on the term 3 section.
                    case 9:
                    case 10:
                        //semester 1
                        if (CourseTermCode == 2)
                        {//Semester 1
                            // Without a default term, a term 2 section always yields its Sem 1
                            // row, plus the exam for scheme 10 with show_exam.
                            if (!use_default_term_code)
                            {
                                String secname;

                                //semester 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 2 gives keys like 1050X2Y2. The suffix equals the
                                // semester's own term code.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 2;
                                dr["CourseNumberSection"] = secname;
                                // The label " - Sem 1" gives, for example, "Biology - Per 3 - Sem
                                // 1".
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 2;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //exam
                                if (show_exam && CourseGradingSchemeID_int == 10)
                                {
                                    // dr2 is used for the exam only for naming. It is a fresh row,
                                    // separate from dr, which is already in dt2.
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y19 uses the same semester 1 exam suffix as
                                    // the split-semester schemes.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 19;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }
                            else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9))
                            {
                                // Defaults 4, 5, 8 and 9 all select the first semester here. Any
                                // of them emits Sem 1 and, for scheme 10 with show_exam, its exam.
                                // Other defaults emit nothing for a term 2 section.
                                String secname;

                                //semester 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y2 is identical to the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 2;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 2;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                // Here the exam is not tied to a later sub-term, so every default
                                // that shows Sem 1 also shows its exam.
                                if (show_exam && CourseGradingSchemeID_int == 10)
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // Grade term 19 again.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 19;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }
                        }

                        //semester 2
                        if (CourseTermCode == 3)
                        {//Semester 2
                            // Without a default term, a term 3 section yields Sem 2 (grade term 3)
                            // and, for scheme 10 with show_exam, Sem 2 Exam (20).
                            if (!use_default_term_code)
                            {
                                String secname;

                                //semester 2
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 3 gives keys like 1050X2Y3.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 3;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 3;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                // Scheme 10 only. Scheme 9 gets its single year exam in the block
                                // below instead.
                                if (show_exam && CourseGradingSchemeID_int == 10)
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 gives 1050X2Y20.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 20;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }
                            else if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10))
                            {
                                // Defaults 6, 7, 9 and 10 select the second semester. Default 9 is
                                // in both semester lists, so with default 9 a course's term 2 and
                                // term 3 sections both produce rows.
                                String secname;

                                //semester 2
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y3 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 3;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 3;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                // With a default term the semester 2 exam follows Sem 2 under any
                                // of its four defaults.
                                if (show_exam && CourseGradingSchemeID_int == 10)
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 again.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 20;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }
                        }

                        //exam
                        if (CourseTermCode == 3 && show_exam && CourseGradingSchemeID_int == 9)
                        {
                            // Scheme 9's Year Exam needs a term 3 section and show_exam. Under a
                            // default term it also needs default 7 or 10, which is narrower than
                            // the four defaults that show Sem 2.
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {//Full Year
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key uses grade term 18, for example 1050X2Y18.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 18;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {//Full Year
                                // Without a default term the year exam is unconditional for scheme
                                // 9 term 3 sections when show_exam is set.
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 18;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }

                        // A scheme 9 or 10 section with a term code other than 2 or 3 leaves this
                        // case with no rows.
                        break;
                    // Scheme 11 does not test the section's term code. Every section yields one
                    // Year row (grade term 1), whatever its schedule term, and
                    // CourseSectionTermCode still records that term.
                    case 11:
                        //all years
                        if (!use_default_term_code)
                        {
                            // Without a default term the Year row is unconditional. A section with
                            // term code 2 still gets a row labelled Year.
                            dr = dt2.NewRow();
                            dr["InternalCourseNumber"] = InternalCourseNumber;
                            dr["CourseNumber"] = CourseNumber;
                            dr["SectionID"] = CourseTerm2Code;
                            // Grade term 1 gives keys like 1050X2Y1, so Year rows sort before
                            // every other grading term.
                            String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 1;
                            dr["CourseNumberSection"] = secname;
                            // The label " - Year" gives, for example, "Biology - Per 3 - Year".
                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year";
                            dr["CourseSectionTermCode"] = CourseTermCode;
                            dr["GradeTermCode"] = 1;
                            dr["Period"] = Period;
                            dt2.Rows.Add(dr);
                        }
                        else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 6 || default_term_code == 7 || default_term_code == 8 || default_term_code == 9 || default_term_code == 10))
                        {
                            // Any default from 4 to 10 emits the Year row. A default outside that
                            // range emits none.
                            dr = dt2.NewRow();
                            dr["CourseNumber"] = CourseNumber;
                            dr["InternalCourseNumber"] = InternalCourseNumber;
                            dr["SectionID"] = CourseTerm2Code;
                            // The key 1050X2Y1 matches the non-default path.
                            String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 1;
                            dr["CourseNumberSection"] = secname;
                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year";
                            dr["CourseSectionTermCode"] = CourseTermCode;
                            dr["GradeTermCode"] = 1;
                            dr["Period"] = Period;
                            dt2.Rows.Add(dr);
                        }

                        // show_exam adds a Year Exam (18) to every scheme 11 section when no
                        // default term is set. Under a default term it is added only for defaults
                        // 7 or 10.
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {//Full Year
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 18 gives keys like 1050X2Y18.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 18;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {//Full Year
                                // Without a default term every scheme 11 section gets the year
                                // exam, again regardless of its term code.
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 18;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 18;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }
                        // Because scheme 11 ignores term codes, a course with two scheduled
                        // sections yields two Year rows with different section IDs in their keys.
                        break;
                    // Schemes 12 and 13 use quarter rows like schemes 1 to 4, but every course in
                    // these schemes gets semester exams. With show_exam, term 2 sections get Sem 1
                    // Exam (19) and term 3 sections get Sem 2 Exam (20). No Year Exam is produced.
                    case 12:
                    case 13:
                        //grad school year
                        if (Convert.ToInt32(CourseTermCode) == 2)
                        {//Semester 1
                            // Without a default term, a term 2 section yields Qtr 1 and Qtr 2. Its
                            // exam is handled after this if-else.
                            if (!use_default_term_code)
                            {
                                String secname;

                                //quarter 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y4 matches schemes 1 to 4 for the same section.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 4;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);


                                //quarter 2
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 5 gives 1050X2Y5.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 5;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }
                            else
                            {
                                // With a default term, Qtr 1 appears for defaults 4 or 8, and Qtr
                                // 2 for 5, 8 or 9, the same pattern as schemes 1 to 4.
                                String secname;

                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    //quarter 1
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y4 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 4;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Qtr 2 overlaps defaults 5, 8 and 9.
                                if ((default_term_code == 5 || default_term_code == 8 || default_term_code == 9))
                                {
                                    //quarter 2
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y5 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 5;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }

                            // The exam test sits outside the quarter blocks, so it depends only on
                            // show_exam and the default. With a default term it needs 5 or 9.
                            // Without one it is always added. Default 8 thus shows both semester 1
                            // quarters without the Sem 1 exam, whereas schemes 2 and 4 would add
                            // it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Default 5 or 9 adds the Sem 1 exam. Default 4 or 8 leaves it
                                    // out.
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        //semester 1
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // The key uses grade term 19, for example 1050X2Y19.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 19;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //semester 1
                                    dr = dt2.NewRow();
                                    // Without a default term every scheme 12 or 13 term 2 section
                                    // gets the exam when show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 19 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 19;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //semester 2
                        if (Convert.ToInt32(CourseTermCode) == 3)
                        {//Semester 2
                            // Without a default term, a term 3 section yields Qtr 3 and Qtr 4. The
                            // Sem 2 exam follows after this if-else.
                            if (!use_default_term_code)
                            {
                                String secname;

                                //quarter 3
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y6 for quarter 3.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 6;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //quarter 4
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y7 for quarter 4.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 7;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);
                            }
                            else
                            {
                                String secname;

                                // Qtr 3 appears for defaults 6, 9 or 10.
                                if ((default_term_code == 6 || default_term_code == 9 || default_term_code == 10))
                                {
                                    //quarter 3
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y6 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 6;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }


                                // Qtr 4 appears for defaults 7 or 10.
                                if ((default_term_code == 7 || default_term_code == 10))
                                {
                                    //quarter 4
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y7 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 7;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }

                            // For semester 2 the exam needs default 7 or 10, the same defaults
                            // that emit Qtr 4. Default 6 or 9 shows Qtr 3 only, with no exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //semester 2
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 20 gives 1050X2Y20.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 20;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //semester 2
                                    dr = dt2.NewRow();
                                    // Without a default term every term 3 section of these schemes
                                    // gets the Sem 2 exam when show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 20;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }
                        //years are graded and reported by semesters
                        break;
                    // Schemes 14 and 15 expand semester sections into hex rows like schemes 5 to
                    // 8. With show_exam, every course in these schemes gets semester exams (19 and
                    // 20), and there is no Year Exam.
                    case 14:
                    case 15:
                        //grad hexamester years
                        if (Convert.ToInt32(CourseTermCode) == 2)
                        {//Semester 1
                            // Without a default term, a term 2 section yields Hex 1 to Hex 3. The
                            // exam is decided after this if-else.
                            if (!use_default_term_code)
                            {
                                String secname;

                                //hexamester 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys run 1050X2Y11 to 1050X2Y13 across the three rows.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //hexamester 2
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 12 for Hex 2.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 12;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);

                                //hexamester 3
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 13 for Hex 3.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 13;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);
                            }
                            else
                            {
                                // With a default term, Hex 1 appears for 4 or 8, Hex 2 for 4, 5 or
                                // 8, and Hex 3 for 5 or 9, as in schemes 5 to 8.
                                String secname;

                                // The first of three independent default tests.
                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    //hexamester 1
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y11 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 11;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Hex 2 overlaps defaults 4, 5 and 8.
                                if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                                {//Trimester 1 or 2 or Quarter 1
                                    //hexamester 2
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y12 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 12;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Hex 3 appears for defaults 5 or 9.
                                if ((default_term_code == 5 || default_term_code == 9))
                                {//Trimester 2 or Quarter 2
                                    //hexamester 3
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 13;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }

                            // The Sem 1 exam here does not depend on the scheme within 14 or 15.
                            // With a default term it needs 5 or 9, the defaults that show Hex 3.
                            // Without one it is always added when show_exam is set.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Default 5 or 9 adds the exam. Defaults 4 and 8 show hex rows
                                    // without it.
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        //semester 1
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 19 gives 1050X2Y19.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 19;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);

                                    }
                                }
                                else
                                {
                                    //semester 1
                                    dr = dt2.NewRow();
                                    // Without a default term every scheme 14 or 15 term 2 section
                                    // gets the Sem 1 exam.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 19 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 19;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //semester 2
                        if (CourseTermCode == 3)
                        {//Semester 2
                            // Without a default term, a term 3 section yields Hex 4 to Hex 6. The
                            // exam follows after this if-else.
                            if (!use_default_term_code)
                            {
                                String secname;

                                //hexamester 4
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys run 1050X2Y14 to 1050X2Y16 across the three rows.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 14;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                //hexamester 5
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 15 for Hex 5.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 15;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);

                                //hexamester 6
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 16 for Hex 6.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 16;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                            }
                            else
                            {
                                // With a default term, Hex 4 appears for defaults 6 or 9, Hex 5
                                // for 6, 7 or 10, and Hex 6 for 7 or 10. Default 10 therefore
                                // yields Hex 5 and Hex 6 but not Hex 4, default 6 yields Hex 4 and
                                // Hex 5, and default 9 yields only Hex 4.
                                String secname;

                                //hexamester 4
                                if ((default_term_code == 6 || default_term_code == 9))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 14;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Hex 5 overlaps defaults 6, 7 and 10.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    //hexamester 5
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 15;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Hex 6 appears for defaults 7 or 10.
                                if ((default_term_code == 7 || default_term_code == 10))
                                {
                                    //hexamester 6
                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y16 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 16;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }

                            // The Sem 2 exam is decided outside the hex blocks. With a default
                            // term it needs 7 or 10. Without one it is always added when show_exam
                            // is set.
                            if (show_exam)
                            {
                                //Tri 3 Exam
                                if (use_default_term_code)
                                {
                                    // Default 7 or 10 adds the exam. Defaults 6 and 9 leave it
                                    // out.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //semester 2
                                        dr = dt2.NewRow();
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 20 gives 1050X2Y20.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 20;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //semester 2
                                    dr = dt2.NewRow();
                                    // Without a default term every scheme 14 or 15 term 3 section
                                    // gets the Sem 2 exam.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 20;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //years are graded and reported by semesters
                        break;
                    // Scheme 16 emits whole-semester rows like scheme 10: Sem 1 (grade term 2) for
                    // term 2 sections and Sem 2 (3) for term 3 sections. The semester exams depend
                    // only on show_exam and, under a default term, on defaults 5 or 9 for semester
                    // 1 and 7 or 10 for semester 2.
                    case 16:
                        //hexamester years with semester grades
                        if (Convert.ToInt32(CourseTermCode) == 2)
                        {//Semester 1
                            // Without a default term, a term 2 section always yields Sem 1.
                            if (!use_default_term_code)
                            {
                                dr = dt2.NewRow();
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["CourseNumber"] = CourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 2 gives 1050X2Y2.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 2;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 2;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9))
                            {
                                //semester 1
                                dr = dt2.NewRow();
                                // With a default term, Sem 1 appears for defaults 4, 5, 8 or 9.
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y2 matches the non-default path.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 2;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 2;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The exam list is narrower than the row list. Default 4 or 8 shows
                            // Sem 1 without its exam, while 5 or 9 shows both.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 5 or 9 add the semester 1 exam.
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        //semester 1
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 19 gives 1050X2Y19.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 19;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //semester 1
                                    dr = dt2.NewRow();
                                    // Without a default term the exam is added whenever show_exam
                                    // is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 19 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 19;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 19;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //semester 2
                        if (Convert.ToInt32(CourseTermCode) == 3)
                        {//Semester 2
                            // Without a default term, a term 3 section always yields Sem 2.
                            if (!use_default_term_code)
                            {
                                //semester 2
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 3 gives 1050X2Y3.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 3;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 3;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                            }
                            else if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10))
                            {
                                //semester 2
                                dr3 = dt2.NewRow();
                                // With a default term, Sem 2 appears for defaults 6, 7, 9 or 10.
                                // Default 9 is also in the Sem 1 list, so it keeps both semesters.
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y3 matches the non-default path.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 3;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 3;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);
                            }

                            // The Sem 2 exam needs default 7 or 10 under a default term, so
                            // defaults 6 and 9 show Sem 2 without it.
                            if (show_exam)
                            {
                                //Tri 3 Exam
                                if (use_default_term_code)
                                {
                                    // Defaults 7 or 10 add the semester 2 exam.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //semester 2
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 20 gives 1050X2Y20.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 20;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //semester 2
                                    dr = dt2.NewRow();
                                    // Without a default term the exam is added whenever show_exam
                                    // is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 20 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 20;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Sem 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 20;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //years are graded and reported by semesters
                        break;
                    // Scheme 17 is for quarter-length sections. Each term code from 4 to 7 maps to
                    // one Qtr row with the same grade term, plus a per-quarter exam (grade terms
                    // 21 to 24) when show_exam is set. Semester or year term codes produce no rows
                    // in this case.
                    case 17:
                        //quarters
                        if (Convert.ToInt32(CourseTermCode) == 4)
                        {
                            //quarter 1
                            if (!use_default_term_code)
                            {
                                // For a term 4 section without a default term, the Qtr 1 row is
                                // unconditional.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // For course 1050, section 2 the key is 1050X2Y4, and the exam key
                                // later is 1050X2Y21.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 4;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if (default_term_code == 4 || default_term_code == 8)
                            {
                                // With a default term, Qtr 1 appears for defaults 4 or 8.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y4 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 4;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 4;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The quarter 1 exam uses the same defaults as the row, 4 or 8, so
                            // under a default term the row and its exam appear together.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 4 or 8 add the quarter 1 exam.
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        //quarter 1 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 21 gives 1050X2Y21.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 21;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 21;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //quarter 1 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the quarter 1 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 21 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 21;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 21;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                        }

                        //quarter 2
                        if (CourseTermCode == 5)
                        {
                            // For a term 5 section without a default term, the Qtr 2 row is
                            // unconditional.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y5, with the exam later at 1050X2Y22.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 5;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                            {
                                // With a default term, Qtr 2 appears for defaults 5, 8 or 9.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y5 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 5;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 5;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // This exam test checks default_term_code before
                            // use_default_term_code. When the default is 5, 8 or 9, the exam is
                            // added whether or not a default term is in use. Otherwise it is added
                            // only when no default term is used. With use_default_term_code false,
                            // both paths add exactly one exam row, so the result matches the
                            // quarter 1 pattern.
                            if (show_exam)
                            {
                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    //quarter 2 exam
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 22 gives 1050X2Y22.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 22;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 22;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                                else if (!use_default_term_code)
                                {
                                    //quarter 2 exam
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 22 again. This path runs only for non-default
                                    // calls whose default_term_code is not 5, 8 or 9.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 22;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 22;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //quarter 3
                        if (Convert.ToInt32(CourseTermCode) == 6)
                        {
                            // For a term 6 section without a default term, the Qtr 3 row is
                            // unconditional.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y6, with the exam later at 1050X2Y23.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 6;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                            }
                            else if ((default_term_code == 6 || default_term_code == 9 || default_term_code == 10))
                            {
                                // With a default term, Qtr 3 appears for defaults 6, 9 or 10.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y6 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 6;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 6;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The same test order as quarter 2. Defaults 6, 9 or 10 add the exam
                            // in either mode. Any other default adds it only when no default term
                            // is in use.
                            if (show_exam)
                            {
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    //quarter 3 exam
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 23 gives 1050X2Y23.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 23;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 23;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                                else if (!use_default_term_code)
                                {
                                    //quarter 3 exam
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 23 again, reached only in non-default calls with
                                    // a default_term_code outside 6, 9 and 10.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 23;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 3 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 23;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                        }

                        //quarter 4
                        if (Convert.ToInt32(CourseTermCode) == 7)
                        {
                            // For a term 7 section without a default term, the Qtr 4 row is
                            // unconditional.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y7, with the exam later at 1050X2Y24.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 7;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if (default_term_code == 7 || default_term_code == 10)
                            {
                                // With a default term, Qtr 4 appears for defaults 7 or 10.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y7 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 7;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 7;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The quarter 4 exam tests use_default_term_code first, so under a
                            // default term it needs 7 or 10, and otherwise it always appears with
                            // show_exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //quarter 4 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 24 gives 1050X2Y24.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 24;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 24;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //quarter 4 exam
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 24 again for the non-default path.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 24;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Qtr 4 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 24;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        break;
                    // Schemes 18 and 19 take trimester sections (term codes 8, 9 and 10) and give
                    // each two hex rows. Trimester 1 yields Hex 1 and Hex 2, trimester 2 yields
                    // Hex 3 and Hex 4, and trimester 3 yields Hex 5 and Hex 6. With show_exam each
                    // trimester adds its own exam, grade terms 25, 26 and 27.
                    case 18:
                    case 19:
                        //trimesters
                        if (Convert.ToInt32(CourseTermCode) == 8)
                        {
                            //trimester 1
                            if (!use_default_term_code)
                            {
                                // Without a default term, a term 8 section always yields Hex 1 and
                                // Hex 2.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y11 and 1050X2Y12 for this section.
                                // CourseSectionTermCode stays 8 on both.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);


                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 12 for Hex 2.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 12;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }
                            else
                            {
                                // With a default term, defaults 4 and 8 emit both Hex 1 and Hex 2
                                // through two separate tests, and default 5 emits Hex 2 alone.
                                // Other defaults emit nothing for a term 8 section.
                                String secname;

                                // The first test covers Hex 1 for defaults 4 or 8.
                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y11 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 11;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // This second test uses the same condition as the one above, so
                                // defaults 4 and 8 always get Hex 2 together with Hex 1.
                                if ((default_term_code == 4 || default_term_code == 8))
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y12 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 12;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Default 5 alone adds Hex 2, without Hex 1.
                                if ((default_term_code == 5))
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The same key, 1050X2Y12, as the other Hex 2 rows. Defaults 4
                                    // or 8 and 5 are exclusive values, so this row is never added
                                    // twice for one section.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 12;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);

                                }
                            }

                            // The Tri 1 exam is gated on defaults 5 or 8. Default 4 shows both hex
                            // rows without the exam, and default 5 shows Hex 2 with it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 5 or 8 add the trimester 1 exam.
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        //trimester 1 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 25 gives 1050X2Y25, labelled Tri 1 Exam.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 25;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //trimester 1 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Tri 1 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 25 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 25;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                        }

                        //trimester 2
                        if (CourseTermCode == 9)
                        {
                            // Without a default term, a term 9 section always yields Hex 3 and Hex
                            // 4.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["CourseNumber"] = CourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y13 and 1050X2Y14 for this section.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 13;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);


                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 14 for Hex 4.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 14;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }
                            else
                            {
                                // With a default term, default 9 emits both Hex 3 and Hex 4,
                                // default 5 only Hex 3, and default 6 only Hex 4. The three tests
                                // are independent, but default_term_code holds one value, so at
                                // most one of them fires.
                                if (default_term_code == 9)
                                {
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 13;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);


                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 14;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Default 5 adds Hex 3 alone. Default 5 also adds Hex 2 for term 8
                                // sections, so one default can span two trimesters.
                                if (default_term_code == 5)
                                {
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 again.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 13;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // Default 6 adds Hex 4 alone.
                                if (default_term_code == 6)
                                {
                                    String secname;

                                    dr3 = dt2.NewRow();
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 again.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 14;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }

                            // The Tri 2 exam shows for defaults 6 or 9 under a default term, so
                            // default 5 lists Hex 3 without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 6 or 9 add the trimester 2 exam.
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        //trimester 2 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 26 gives 1050X2Y26, labelled Tri 2 Exam.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 26;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {//trimester 2 exam
                                    // Without a default term the Tri 2 exam is added whenever
                                    // show_exam is set.
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 26 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 26;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //trimester 3
                        if (Convert.ToInt32(CourseTermCode) == 10)
                        {
                            // Without a default term, a term 10 section always yields Hex 5 and
                            // Hex 6.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y15 and 1050X2Y16 for this section.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 15;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);


                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 16 for Hex 6.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 16;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }
                            else
                            {
                                // With a default term, default 7 or 10 emits Hex 5 and Hex 6
                                // together, and default 6 emits Hex 5 alone.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 15;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);


                                    dr2 = dt2.NewRow();
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y16 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 16;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // Default 6 adds Hex 5 only. Default 6 also adds Hex 4 for term 9
                                // sections.
                                if ((default_term_code == 6))
                                {
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 again.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 15;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                            }


                            // The Tri 3 exam needs default 7 or 10 under a default term, so
                            // default 6 shows Hex 5 without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 7 or 10 add the trimester 3 exam.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //trimester 3 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 27 gives 1050X2Y27, labelled Tri 3 Exam.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 27;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //trimester 3 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Tri 3 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 27 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 27;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }
                        break;
                    // Scheme 20 keeps trimesters whole. Term codes 8, 9 and 10 each yield one Tri
                    // row whose grade term equals the section's term code. With show_exam, each
                    // also gets that trimester's exam (25, 26 or 27).
                    case 20:
                        //trimesters with semester grades
                        if (Convert.ToInt32(CourseTermCode) == 8)
                        {
                            //trimester 1
                            if (!use_default_term_code)
                            {
                                // Without a default term, a term 8 section always yields Tri 1.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 8 mirrors the term code. For course 1050, section 2
                                // the key is 1050X2Y8.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                dr["CourseNumberSection"] = secname;
                                // The label " - Tri 1" gives, for example, "Biology - Per 3 - Tri
                                // 1".
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 8;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                            }
                            else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                            {
                                // Tri 1 is listed for defaults 4, 5 and 8. The overlapping default
                                // lists let default 5 show both Tri 1 and Tri 2.
                                String secname;

                                //trimester 1
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y8 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 8;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Tri 1 exam needs default 5 or 8, so default 4 shows Tri 1
                            // without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 5 or 8 add the trimester 1 exam.
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        //trimester 1 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 25 gives 1050X2Y25.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 25;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //trimester 1 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Tri 1 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 25 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 25;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //trimester 2
                        if (CourseTermCode == 9)
                        {
                            // Without a default term, a term 9 section always yields Tri 2.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 9 gives 1050X2Y9.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 9;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9))
                            {
                                // Tri 2 is listed for defaults 5, 6 and 9.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y9 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 9;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Tri 2 exam needs default 6 or 9, so default 5 shows Tri 2
                            // without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 6 or 9 add the trimester 2 exam.
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        //trimester 2 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 26 gives 1050X2Y26.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 26;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //trimester 2 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Tri 2 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 26 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 26;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //trimester 3
                        if (Convert.ToInt32(CourseTermCode) == 10)
                        {
                            // Without a default term, a term 10 section always yields Tri 3.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 10 gives 1050X2Y10.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 10;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else
                            {
                                // Tri 3 is listed for defaults 6, 7 and 10.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    String secname;

                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y10 matches the non-default path.
                                    secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 10;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // The Tri 3 exam needs default 7 or 10, so default 6 shows Tri 3
                            // without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 7 or 10 add the trimester 3 exam.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //trimester 3 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 27 gives 1050X2Y27.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 27;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //trimester 3 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Tri 3 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 27 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 27;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }
                        break;
                    // Scheme 21 takes hex-length sections, term codes 11 to 16. Each gets exactly
                    // one row whose grade term matches its term code, plus its own exam (grade
                    // terms 28 to 33) when show_exam is set. A section with any other term code
                    // adds nothing.
                    case 21:
                        //grad psychology hexamesters
                        if (Convert.ToInt32(CourseTermCode) == 11)
                        {
                            // Without a default term, a term 11 section always yields Hex 1.
                            if (!use_default_term_code)
                            {
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y11, and the exam key later is 1050X2Y28.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 4 || default_term_code == 8))
                            {
                                //hex 1
                                dr = dt2.NewRow();
                                // With a default term, Hex 1 appears for defaults 4 or 8.
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y11 matches the non-default path.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // For Hex 1 the exam uses the same defaults as the row, so under a
                            // default term they appear together.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 4 or 8 add the Hex 1 exam.
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        //hex 1 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 28 gives 1050X2Y28.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 28;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 28;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 1 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 1 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 28 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 28;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 28;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //hexamester 2
                        if (Convert.ToInt32(CourseTermCode) == 12)
                        {
                            // Without a default term, a term 12 section always yields Hex 2.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 12 gives 1050X2Y12, and the exam later gives
                                // 1050X2Y29.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 12;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 8))
                            {
                                // With a default term, Hex 2 appears for defaults 4, 5 or 8.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y12 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 12;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Hex 2 exam needs default 5 or 8, so default 4 shows Hex 2
                            // without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 5 or 8 add the Hex 2 exam.
                                    if (default_term_code == 5 || default_term_code == 8)
                                    {
                                        //hex 2 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 29 gives 1050X2Y29.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 29;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 29;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 2 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 2 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 29 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 29;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 29;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //hexamester 3
                        if (Convert.ToInt32(CourseTermCode) == 13)
                        {
                            // Without a default term, a term 13 section always yields Hex 3.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 13 gives 1050X2Y13, and the exam later gives
                                // 1050X2Y30.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 13;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 5 || default_term_code == 9))
                            {
                                // With a default term, Hex 3 appears for defaults 5 or 9.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y13 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 13;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Hex 3 exam uses the row's defaults, 5 or 9.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 5 or 9 add the Hex 3 exam.
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        //hex 3 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 30 gives 1050X2Y30.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 30;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 30;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 3 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 3 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 30 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 30;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 30;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //hexamester 4
                        if (Convert.ToInt32(CourseTermCode) == 14)
                        {
                            // Without a default term, a term 14 section always yields Hex 4.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 14 gives 1050X2Y14, and the exam later gives
                                // 1050X2Y31.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 14;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 6 || default_term_code == 9))
                            {
                                // With a default term, Hex 4 appears for defaults 6 or 9.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y14 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 14;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Hex 4 exam uses the row's defaults, 6 or 9.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 6 or 9 add the Hex 4 exam.
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        //hex 4 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 31 gives 1050X2Y31.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 31;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 31;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 4 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 4 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 31 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 31;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 31;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //hexamester 5
                        if (Convert.ToInt32(CourseTermCode) == 15)
                        {
                            // Without a default term, a term 15 section always yields Hex 5.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 15 gives 1050X2Y15, and the exam later gives
                                // 1050X2Y32.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 15;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                // With a default term, Hex 5 appears for defaults 6, 7 or 10.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y15 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 15;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Hex 5 exam needs default 7 or 10, so default 6 shows Hex 5
                            // without it.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 7 or 10 add the Hex 5 exam.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //hex 5 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 32 gives 1050X2Y32.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 32;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 32;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 5 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 5 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 32 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 32;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 32;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //hexamester 6
                        if (Convert.ToInt32(CourseTermCode) == 16)
                        {
                            // Without a default term, a term 16 section always yields Hex 6.
                            if (!use_default_term_code)
                            {
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 16 gives 1050X2Y16, and the exam later gives
                                // 1050X2Y33.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 16;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                            else if ((default_term_code == 7 || default_term_code == 10))
                            {
                                // With a default term, Hex 6 appears for defaults 7 or 10.
                                String secname;

                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The key 1050X2Y16 matches the non-default path.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 16;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            // The Hex 6 exam uses the row's defaults, 7 or 10.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    // Defaults 7 or 10 add the Hex 6 exam.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        //hex 6 exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // Grade term 33 gives 1050X2Y33, the highest exam suffix
                                        // in this case.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 33;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 33;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                                else
                                {
                                    //hex 6 exam
                                    dr = dt2.NewRow();
                                    // Without a default term the Hex 6 exam is added whenever
                                    // show_exam is set.
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 33 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 33;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 33;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }
                        break;
                    // Schemes 22 and 24 take trimester sections and split each into two hex rows,
                    // like schemes 18 and 19. The only exam is a single Year Exam (grade term 34)
                    // on the trimester 3 section, with no per-trimester exams.
                    case 22:
                    case 24:
                        //grad year hexamester
                        if (!use_default_term_code)
                        {
                            // Without a default term the rows depend only on the term code: 8
                            // gives Hex 1 and Hex 2, 9 gives Hex 3 and Hex 4, and 10 gives Hex 5
                            // and Hex 6.
                            if (Convert.ToInt32(CourseTermCode) == 8)
                            {
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y11 and 1050X2Y12 for a term 8 section.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 12 for Hex 2.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 12;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }

                            // A term 9 section gets Hex 3 and Hex 4. The tests are separate ifs,
                            // but a single term code lets only one of them match.
                            if (Convert.ToInt32(CourseTermCode) == 9)
                            {
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y13 and 1050X2Y14.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 13;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                                dr4 = dt2.NewRow();
                                dr4["CourseNumber"] = CourseNumber;
                                dr4["InternalCourseNumber"] = InternalCourseNumber;
                                dr4["SectionID"] = CourseTerm2Code;
                                // Grade term 14 for Hex 4.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr4["CourseNumberSection"] = secname;
                                dr4["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr4["CourseSectionTermCode"] = CourseTermCode;
                                dr4["GradeTermCode"] = 14;
                                dr4["Period"] = Period;
                                dt2.Rows.Add(dr4);
                            }


                            // A term 10 section gets Hex 5 and Hex 6. dr5 and dr6 are just more
                            // names for fresh rows.
                            if (Convert.ToInt32(CourseTermCode) == 10)
                            {
                                dr5 = dt2.NewRow();
                                dr5["CourseNumber"] = CourseNumber;
                                dr5["InternalCourseNumber"] = InternalCourseNumber;
                                dr5["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y15 and 1050X2Y16.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr5["CourseNumberSection"] = secname;
                                dr5["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr5["CourseSectionTermCode"] = CourseTermCode;
                                dr5["GradeTermCode"] = 15;
                                dr5["Period"] = Period;
                                dt2.Rows.Add(dr5);

                                dr6 = dt2.NewRow();
                                dr6["CourseNumber"] = CourseNumber;
                                dr6["InternalCourseNumber"] = InternalCourseNumber;
                                dr6["SectionID"] = CourseTerm2Code;
                                // Grade term 16 for Hex 6.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr6["CourseNumberSection"] = secname;
                                dr6["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr6["CourseSectionTermCode"] = CourseTermCode;
                                dr6["GradeTermCode"] = 16;
                                dr6["Period"] = Period;
                                dt2.Rows.Add(dr6);
                            }
                        }
                        else
                        {
                            // With a default term, each hex row has its own test pairing a default
                            // list with the section's term code. On term 8, Hex 1 needs 4 or 8 and
                            // Hex 2 needs 4, 5 or 8. On term 9, Hex 3 needs 5 or 9 and Hex 4 needs
                            // 6 or 9. On term 10, Hex 5 needs 6, 7 or 10 and Hex 6 needs 7 or 10.
                            if (default_term_code == 4 || default_term_code == 8)
                            {
                                // The default test comes first and the term test second here, the
                                // reverse of other cases. The outcome is the same because both
                                // must hold.
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y11 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 11;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 2 for defaults 4, 5 or 8 on a term 8 section. Default 5 yields
                            // Hex 2 without Hex 1.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y12 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 12;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 3 for defaults 5 or 9 on a term 9 section.
                            if ((default_term_code == 5 || default_term_code == 9))
                            {
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 13;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 4 for defaults 6 or 9 on a term 9 section. Default 9 therefore
                            // yields both Hex 3 and Hex 4.
                            if ((default_term_code == 6 || default_term_code == 9))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 9))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 14;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 5 for defaults 6, 7 or 10 on a term 10 section.
                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 15;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 6 for defaults 7 or 10 on a term 10 section. Default 10 yields
                            // Hex 5 and Hex 6 together.
                            if ((default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y16 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 16;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        //year exam
                        if (show_exam)
                        {
                            // The Year Exam attaches only to the trimester 3 section. Under a
                            // default term it also needs default 7 or 10. Without one it comes
                            // with show_exam alone.
                            if (Convert.ToInt32(CourseTermCode) == 10)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        dr2 = dt2.NewRow();
                                        dr2["InternalCourseNumber"] = InternalCourseNumber;
                                        dr2["CourseNumber"] = CourseNumber;
                                        dr2["SectionID"] = CourseTerm2Code;
                                        // Grade term 34 gives 1050X2Y34. These schemes use it for
                                        // the year exam, while schemes 1 to 11 use 18.
                                        string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                        dr2["CourseNumberSection"] = secname;
                                        dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                        dr2["CourseSectionTermCode"] = CourseTermCode;
                                        dr2["GradeTermCode"] = 34;
                                        dr2["Period"] = Period;
                                        dt2.Rows.Add(dr2);
                                    }
                                }
                                else
                                {
                                    // Without a default term any term 10 section of these schemes
                                    // gets the Year Exam when show_exam is set.
                                    dr2 = dt2.NewRow();
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // Grade term 34 again.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 34;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }
                            }
                        }
                        break;
                    // Schemes 23 and 25 produce the same hex rows as schemes 22 and 24. With
                    // show_exam they add a trimester exam (25, 26 or 27) for each trimester
                    // section instead of a Year Exam.
                    case 23:
                    case 25:
                        //grad hex semesters
                        if (!use_default_term_code)
                        {
                            // Without a default term, term 8, 9 or 10 selects two hex rows, as in
                            // schemes 22 and 24.
                            if (Convert.ToInt32(CourseTermCode) == 8)
                            {
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y11 and 1050X2Y12 for a term 8 section.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 11;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);

                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 12 for Hex 2.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 12;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }

                            // A term 9 section gets Hex 3 and Hex 4.
                            if (Convert.ToInt32(CourseTermCode) == 9)
                            {
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y13 and 1050X2Y14.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 13;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);

                                dr4 = dt2.NewRow();
                                dr4["CourseNumber"] = CourseNumber;
                                dr4["InternalCourseNumber"] = InternalCourseNumber;
                                dr4["SectionID"] = CourseTerm2Code;
                                // Grade term 14 for Hex 4.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                dr4["CourseNumberSection"] = secname;
                                dr4["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                dr4["CourseSectionTermCode"] = CourseTermCode;
                                dr4["GradeTermCode"] = 14;
                                dr4["Period"] = Period;
                                dt2.Rows.Add(dr4);
                            }

                            // A term 10 section gets Hex 5 and Hex 6.
                            if (Convert.ToInt32(CourseTermCode) == 10)
                            {
                                dr5 = dt2.NewRow();
                                dr5["CourseNumber"] = CourseNumber;
                                dr5["InternalCourseNumber"] = InternalCourseNumber;
                                dr5["SectionID"] = CourseTerm2Code;
                                // The keys 1050X2Y15 and 1050X2Y16.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                dr5["CourseNumberSection"] = secname;
                                dr5["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                dr5["CourseSectionTermCode"] = CourseTermCode;
                                dr5["GradeTermCode"] = 15;
                                dr5["Period"] = Period;
                                dt2.Rows.Add(dr5);

                                dr6 = dt2.NewRow();
                                dr6["CourseNumber"] = CourseNumber;
                                dr6["InternalCourseNumber"] = InternalCourseNumber;
                                dr6["SectionID"] = CourseTerm2Code;
                                // Grade term 16 for Hex 6.
                                secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                dr6["CourseNumberSection"] = secname;
                                dr6["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                dr6["CourseSectionTermCode"] = CourseTermCode;
                                dr6["GradeTermCode"] = 16;
                                dr6["Period"] = Period;
                                dt2.Rows.Add(dr6);
                            }

                            // Without a default term every trimester section gets its exam when
                            // show_exam is set. The three term tests are exclusive because a
                            // section has one term code.
                            if (show_exam)
                            {
                                // A term 8 section gets the Tri 1 exam, grade term 25.
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y25.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 25;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                // A term 9 section gets the Tri 2 exam, grade term 26.
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y26.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 26;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                // A term 10 section gets the Tri 3 exam, grade term 27.
                                if (Convert.ToInt32(CourseTermCode) == 10)
                                {
                                    dr3 = dt2.NewRow();
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y27.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 27;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }
                        }
                        else
                        {
                            // With a default term, the hex rows follow the same default and term
                            // pairs as schemes 22 and 24. Each trimester exam is nested inside the
                            // block of that trimester's later hex row.
                            if (default_term_code == 4 || default_term_code == 8)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y11 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 11;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 11;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 2 for defaults 4, 5 or 8 on term 8. The Tri 1 exam lives inside
                            // this block.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y12 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 12;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 2";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 12;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 1 exam needs default 5 or 8 in addition to
                                    // show_exam. Default 4 shows Hex 1 and Hex 2 with no exam, and
                                    // default 5 shows Hex 2 with the exam.
                                    if (show_exam)
                                    {
                                        if ((default_term_code == 5 || default_term_code == 8))
                                        {
                                            //Tri 1 Exam
                                            dr = dt2.NewRow();
                                            dr["CourseNumber"] = CourseNumber;
                                            dr["InternalCourseNumber"] = InternalCourseNumber;
                                            dr["SectionID"] = CourseTerm2Code;
                                            // secname is reused from the enclosing block, giving
                                            // 1050X2Y25.
                                            secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                            dr["CourseNumberSection"] = secname;
                                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                            dr["CourseSectionTermCode"] = CourseTermCode;
                                            dr["GradeTermCode"] = 25;
                                            dr["Period"] = Period;
                                            dt2.Rows.Add(dr);
                                        }
                                    }
                                }
                            }

                            // Hex 3 for defaults 5 or 9 on term 9.
                            if ((default_term_code == 5 || default_term_code == 9))
                            {
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y13 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 13;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 13;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 4 for defaults 6 or 9 on term 9. The Tri 2 exam follows inside.
                            if ((default_term_code == 6 || default_term_code == 9))
                            {
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y14 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 14;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 4";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 14;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 2 exam has no extra default test, so it appears
                                    // whenever Hex 4 does and show_exam is set. Default 5 shows
                                    // Hex 3 without it.
                                    if (show_exam)
                                    {
                                        //Tri 2 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // The key 1050X2Y26.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 26;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }

                            // Hex 5 for defaults 6, 7 or 10 on term 10.
                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y15 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 15;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 5";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 15;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Hex 6 for defaults 7 or 10 on term 10. The Tri 3 exam follows
                            // inside.
                            if ((default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y16 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 16;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Hex 6";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 16;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 3 exam appears whenever Hex 6 does and show_exam is
                                    // set, so default 6 shows Hex 5 without it.
                                    if (show_exam)
                                    {
                                        //Tri 3 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // The key 1050X2Y27.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 27;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                        break;
                    // Scheme 26 keeps trimesters whole, as in scheme 20. With show_exam it adds
                    // only a Year Exam (grade term 34) on the trimester 3 section.
                    case 26:
                        //grad year trimesters
                        if (!use_default_term_code)
                        {
                            // Without a default term each trimester section yields exactly one Tri
                            // row whose grade term equals its term code.
                            if (Convert.ToInt32(CourseTermCode) == 8)
                            {
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 8 gives 1050X2Y8.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 8;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            if (Convert.ToInt32(CourseTermCode) == 9)
                            {
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 9 gives 1050X2Y9.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 9;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }

                            if (Convert.ToInt32(CourseTermCode) == 10)
                            {
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 10 gives 1050X2Y10.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 10;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);
                            }
                        }
                        else
                        {
                            // With a default term, Tri 1 needs defaults 4, 5 or 8, Tri 2 needs 5,
                            // 6 or 9, and Tri 3 needs 6, 7 or 10. Defaults 5 and 6 therefore each
                            // span two trimesters.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y8 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 8;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            // Tri 2 for defaults 5, 6 or 9 on a term 9 section.
                            if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9))
                            {
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y9 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 9;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }

                            // Tri 3 for defaults 6, 7 or 10 on a term 10 section.
                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y10 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 10;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }

                        // The Year Exam applies only to term 10 sections. Under a default term it
                        // also needs 7 or 10, so default 6 shows Tri 3 without it.
                        if ((show_exam && (CourseTermCode == 10)))
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    //year exam
                                    dr = dt2.NewRow();
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 34 gives 1050X2Y34.
                                    string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 34;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                //year exam
                                dr = dt2.NewRow();
                                // Without a default term any scheme 26 term 10 section gets the
                                // Year Exam when show_exam is set.
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["CourseNumber"] = CourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 34 again.
                                string secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 34;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }
                        break;
                    // Scheme 27 gives the same Tri rows as scheme 26 but adds per-trimester exams
                    // (25, 26 or 27) instead of the Year Exam.
                    case 27:
                        //grad year trimesters with grades for semesters
                        if (!use_default_term_code)
                        {
                            // Without a default term each trimester section yields its Tri row,
                            // then its exam when show_exam is set.
                            if (Convert.ToInt32(CourseTermCode) == 8)
                            {
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 8 gives 1050X2Y8.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 8;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }

                            if (Convert.ToInt32(CourseTermCode) == 9)
                            {
                                dr2 = dt2.NewRow();
                                dr2["CourseNumber"] = CourseNumber;
                                dr2["InternalCourseNumber"] = InternalCourseNumber;
                                dr2["SectionID"] = CourseTerm2Code;
                                // Grade term 9 gives 1050X2Y9.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                dr2["CourseNumberSection"] = secname;
                                dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                dr2["CourseSectionTermCode"] = CourseTermCode;
                                dr2["GradeTermCode"] = 9;
                                dr2["Period"] = Period;
                                dt2.Rows.Add(dr2);
                            }

                            if (Convert.ToInt32(CourseTermCode) == 10)
                            {
                                dr3 = dt2.NewRow();
                                dr3["CourseNumber"] = CourseNumber;
                                dr3["InternalCourseNumber"] = InternalCourseNumber;
                                dr3["SectionID"] = CourseTerm2Code;
                                // Grade term 10 gives 1050X2Y10.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                dr3["CourseNumberSection"] = secname;
                                dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                dr3["CourseSectionTermCode"] = CourseTermCode;
                                dr3["GradeTermCode"] = 10;
                                dr3["Period"] = Period;
                                dt2.Rows.Add(dr3);
                            }

                            // The exam for each term code is chosen by exclusive term tests, so a
                            // section gets at most one exam row here.
                            if (show_exam)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Tri 1 exam key 1050X2Y25.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 25;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }

                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr2 = dt2.NewRow();
                                    dr2["InternalCourseNumber"] = InternalCourseNumber;
                                    dr2["CourseNumber"] = CourseNumber;
                                    dr2["SectionID"] = CourseTerm2Code;
                                    // Tri 2 exam key 1050X2Y26.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                    dr2["CourseNumberSection"] = secname;
                                    dr2["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                    dr2["CourseSectionTermCode"] = CourseTermCode;
                                    dr2["GradeTermCode"] = 26;
                                    dr2["Period"] = Period;
                                    dt2.Rows.Add(dr2);
                                }

                                if (Convert.ToInt32(CourseTermCode) == 10)
                                {
                                    dr3 = dt2.NewRow();
                                    dr3["InternalCourseNumber"] = InternalCourseNumber;
                                    dr3["CourseNumber"] = CourseNumber;
                                    dr3["SectionID"] = CourseTerm2Code;
                                    // Tri 3 exam key 1050X2Y27.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                    dr3["CourseNumberSection"] = secname;
                                    dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                    dr3["CourseSectionTermCode"] = CourseTermCode;
                                    dr3["GradeTermCode"] = 27;
                                    dr3["Period"] = Period;
                                    dt2.Rows.Add(dr3);
                                }
                            }
                        }
                        else
                        {
                            // With a default term, Tri 1 appears for defaults 4, 5 or 8 on a term
                            // 8 section, and its exam is nested inside.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (Convert.ToInt32(CourseTermCode) == 8)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y8 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 8;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 8;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 1 exam needs default 5 or 8 beyond the row's list,
                                    // so default 4 shows Tri 1 without it.
                                    if (show_exam)
                                    {
                                        if ((default_term_code == 5 || default_term_code == 8))
                                        {
                                            //Tri 1 Exam
                                            dr3 = dt2.NewRow();
                                            dr3["InternalCourseNumber"] = InternalCourseNumber;
                                            dr3["CourseNumber"] = CourseNumber;
                                            dr3["SectionID"] = CourseTerm2Code;
                                            // secname is reused from the enclosing block, giving
                                            // 1050X2Y25.
                                            secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 25;
                                            dr3["CourseNumberSection"] = secname;
                                            dr3["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 1 Exam";
                                            dr3["CourseSectionTermCode"] = CourseTermCode;
                                            dr3["GradeTermCode"] = 25;
                                            dr3["Period"] = Period;
                                            dt2.Rows.Add(dr3);
                                        }
                                    }
                                }
                            }
                            // Tri 2 for defaults 5, 6 or 9 on a term 9 section.
                            if ((default_term_code == 5 || default_term_code == 6 || default_term_code == 9))
                            {
                                if (Convert.ToInt32(CourseTermCode) == 9)
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y9 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 9;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 9;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 2 exam has no extra default test, so it is added
                                    // with Tri 2 for any of defaults 5, 6 or 9 when show_exam is
                                    // set.
                                    if (show_exam)
                                    {
                                        //Tri 2 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // The key 1050X2Y26.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 26;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 2 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 26;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                            // Tri 3 for defaults 6, 7 or 10 on a term 10 section.
                            if ((default_term_code == 6 || default_term_code == 7 || default_term_code == 10))
                            {
                                if ((Convert.ToInt32(CourseTermCode) == 10))
                                {
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // The key 1050X2Y10 matches the non-default path.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 10;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 10;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);

                                    // The Tri 3 exam is added with Tri 3 for any of defaults 6, 7
                                    // or 10 when show_exam is set.
                                    if (show_exam)
                                    {
                                        //Tri 3 Exam
                                        dr = dt2.NewRow();
                                        dr["CourseNumber"] = CourseNumber;
                                        dr["InternalCourseNumber"] = InternalCourseNumber;
                                        dr["SectionID"] = CourseTerm2Code;
                                        // The key 1050X2Y27.
                                        secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 27;
                                        dr["CourseNumberSection"] = secname;
                                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Tri 3 Exam";
                                        dr["CourseSectionTermCode"] = CourseTermCode;
                                        dr["GradeTermCode"] = 27;
                                        dr["Period"] = Period;
                                        dt2.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                        break;
                    // Scheme 28, like scheme 11, ignores the section's term code and gives each
                    // section one Year row. It uses grade term 17 for the row and 34 for the Year
                    // Exam, instead of 1 and 18.
                    case 28:
                        //grad year with grading by semesters
                        if (!use_default_term_code)
                        {
                            // Without a default term the Year row is unconditional.
                            dr = dt2.NewRow();
                            dr["CourseNumber"] = CourseNumber;
                            dr["InternalCourseNumber"] = InternalCourseNumber;
                            dr["SectionID"] = CourseTerm2Code;
                            // Grade term 17 gives 1050X2Y17.
                            String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 17;
                            dr["CourseNumberSection"] = secname;
                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year";
                            dr["CourseSectionTermCode"] = CourseTermCode;
                            dr["GradeTermCode"] = 17;
                            dr["Period"] = Period;
                            dt2.Rows.Add(dr);
                        }
                        else if ((default_term_code == 4 || default_term_code == 5 || default_term_code == 6 || default_term_code == 7 || default_term_code == 8 || default_term_code == 9 || default_term_code == 10))
                        {
                            // Any default from 4 to 10 emits the Year row. Defaults outside that
                            // range emit none.
                            dr = dt2.NewRow();
                            dr["CourseNumber"] = CourseNumber;
                            dr["InternalCourseNumber"] = InternalCourseNumber;
                            dr["SectionID"] = CourseTerm2Code;
                            // The key 1050X2Y17 matches the non-default path.
                            String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 17;
                            dr["CourseNumberSection"] = secname;
                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year";
                            dr["CourseSectionTermCode"] = CourseTermCode;
                            dr["GradeTermCode"] = 17;
                            dr["Period"] = Period;
                            dt2.Rows.Add(dr);
                        }

                        // The Year Exam needs default 7 or 10 under a default term, and only
                        // show_exam otherwise.
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {//Year
                                    dr = dt2.NewRow();
                                    dr["CourseNumber"] = CourseNumber;
                                    dr["InternalCourseNumber"] = InternalCourseNumber;
                                    dr["SectionID"] = CourseTerm2Code;
                                    // Grade term 34 gives 1050X2Y34.
                                    String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                    dr["CourseNumberSection"] = secname;
                                    dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                    dr["CourseSectionTermCode"] = CourseTermCode;
                                    dr["GradeTermCode"] = 34;
                                    dr["Period"] = Period;
                                    dt2.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                // Without a default term every scheme 28 section gets the Year
                                // Exam when show_exam is set.
                                dr = dt2.NewRow();
                                dr["CourseNumber"] = CourseNumber;
                                dr["InternalCourseNumber"] = InternalCourseNumber;
                                dr["SectionID"] = CourseTerm2Code;
                                // Grade term 34 again.
                                String secname = CourseNumber + "X" + CourseTerm2Code + "Y" + 34;
                                dr["CourseNumberSection"] = secname;
                                dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Year Exam";
                                dr["CourseSectionTermCode"] = CourseTermCode;
                                dr["GradeTermCode"] = 34;
                                dr["Period"] = Period;
                                dt2.Rows.Add(dr);
                            }
                        }
                        break;
                    // Scheme 29 tests neither the term code nor the default term, so every section
                    // gets one Summer row (grade term 35), plus a Summer Exam (36) when show_exam
                    // is set. CourseSectionTermCode is still the section's own code, so under a
                    // default term the final filter can still remove these rows.
                    case 29:
                        //summer only
                        dr = dt2.NewRow();
                        dr["CourseNumber"] = CourseNumber;
                        dr["InternalCourseNumber"] = InternalCourseNumber;
                        dr["SectionID"] = CourseTerm2Code;
                        // The key 1050X2Y35. The variable has its own name because it is declared
                        // directly in the case body, which is the scope it shares with the exam
                        // variable below.
                        String secname_summer = CourseNumber + "X" + CourseTerm2Code + "Y" + 35;
                        dr["CourseNumberSection"] = secname_summer;
                        // The label " - Summer" gives, for example, "Biology - Per 3 - Summer".
                        dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Summer";
                        dr["CourseSectionTermCode"] = CourseTermCode;
                        dr["GradeTermCode"] = 35;
                        dr["Period"] = Period;
                        dt2.Rows.Add(dr);

                        // show_exam is the only gate for the summer exam.
                        if (show_exam)
                        {
                            dr = dt2.NewRow();
                            dr["CourseNumber"] = CourseNumber;
                            dr["InternalCourseNumber"] = InternalCourseNumber;
                            dr["SectionID"] = CourseTerm2Code;
                            // Grade term 36 gives 1050X2Y36, the highest suffix any case writes.
                            String secname_summer_exam = CourseNumber + "X" + CourseTerm2Code + "Y" + 36;
                            dr["CourseNumberSection"] = secname_summer_exam;
                            dr["CourseSectionName"] = CourseName + " - Per " + Period + daysLabel + " - Summer Exam";
                            dr["CourseSectionTermCode"] = CourseTermCode;
                            dr["GradeTermCode"] = 36;
                            dr["Period"] = Period;
                            dt2.Rows.Add(dr);
                        }
                        break;
                }
            }

            //6/4/20 - make sure we are only returning sections to the LMS system that belong to the default term
            if (use_default_term_code)
            {

                // GetTermCodeList maps the default term to text that is placed inside an IN list.
                // For the filter to parse, it must be comma-separated values comparable to the
                // Int32 CourseSectionTermCode column.
                String termCodes = GetTermCodeList(default_term_code);

                // The DataView reads dt2 directly. RowFilter and Sort only change what the view
                // shows until ToTable copies the visible rows into a new table.
                System.Data.DataView dv_sorted = new System.Data.DataView(dt2);
                // This filter is on the schedule term code and is separate from the per-scheme
                // default tests above. A row must pass both its scheme's default test and this
                // list to be returned.
                String filter_exp = "CourseSectionTermCode IN (" + termCodes + ")";

                dv_sorted.RowFilter = filter_exp;
                // Sorting by GradeTermCode then Period groups all rows of one grading term
                // together, ordered by period within it. For example, Qtr 1 rows for periods 1, 2
                // and 10 all come before any Qtr 2 row.
                dv_sorted.Sort = "GradeTermCode, Period";
                // ToTable returns a new DataTable with the same columns. dt2 is rebound to it, so
                // the table filled in the loop is no longer used.
                dt2 = dv_sorted.ToTable();
            }
            else
            {
                // Without a default term nothing is filtered. The same sort is applied through a
                // temporary DataView, so callers get identical ordering in both modes.
                dt2 = (new System.Data.DataView(dt2) { Sort = "GradeTermCode, Period" }).ToTable();
            }


            // In both branches the caller receives the sorted copy produced by ToTable, not the
            // table filled inside the loop.
            return dt2;
        }

    }
}
