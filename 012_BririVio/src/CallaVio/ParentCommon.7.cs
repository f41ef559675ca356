/*
 * Builds a per-course grade summary for one student in one building and returns it as a DataTable
 * of eight string columns. Three queries run in order on the supplied MySQL connection. The first
 * fetches the student's scheduled course sections with their stored term grades, the second
 * fetches the published progress reports for the same student and terms, and the third fetches the
 * building's grade-value list. Each schedule row is then matched in memory against the progress
 * reports to take the latest published grade, percentage, report body and date. After that, a
 * stored term grade that exists for the requested term under the course's grading scheme replaces
 * the progress-report grade. All table names come from SqlTableDefinitions_Thread_Safe, keyed by
 * the year string and, for building-scoped tables, by the building number.
 */
using MySql.Data.MySqlClient;

namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns one output row for each row the first query yields, in StuRefNum then CourseNum
        /// order, so an empty table means the student has no qualifying sections in this building.
        /// GradeTermCode plays two roles: it picks the set of term codes fetched, through
        /// ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode, and it decides which
        /// stored grade column may replace a progress-report grade. current_school_yearXXYY drives
        /// every table name. myConnection is shared by all three queries, and this method itself
        /// never opens or closes it.
        /// </summary>
        public static System.Data.DataTable GetStudentProgressGrades(long stu_ref_num, int current_school_year, int bldgNum,
                                                                    int GradeTermCode, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // Progress reports, courses, course sections and grade values are named by both year
            // and building. The student filter below also requires s.DbBuildingNumber to equal
            // bldgNum, so a student recorded under another building yields an empty result even
            // though stu_ref_num matches.
            string ProgressReportTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);
            // Students, schedule grades and teachers are named by the year string alone. Their
            // rows are narrowed to one building only through the DbBuildingNumber condition on the
            // student table in each query.
            string AYearStudentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string AYearScheduleGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string AYearCoursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string AYearCourseSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string AYearSysInfoGradeValuesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", current_school_yearXXYY, bldgNum);
            // The teacher table is year-scoped like the student table. It is left-joined later, so
            // a section whose teacher number has no entry here still produces a row, with an empty
            // teacher name and email.
            string AYearTeachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            // This grading-scheme table name is fixed rather than year-scoped. None of its columns
            // are selected. The inner join on it only drops courses whose GradingSchemeID has no
            // matching scheme row.
            string GradingSchemeTablename = "static_gradingschemes";

            // The result table. Every column is typed as string, so numbers such as StuRefNum are
            // stored as text, and absent values are stored as empty strings rather than DBNull.
            System.Data.DataTable DataTable4 = new System.Data.DataTable();
            // This one variable is reused for all eight columns. Each block assigns a new
            // DataColumn before calling Add, because a single DataColumn instance can be added to
            // a table only once.
            System.Data.DataColumn col_student_ref;

            // Holds the student key, copied as text from the schedule row's StuRefNum.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "StuRefNum";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the label shown for the course. The loop sets it to the course name alone,
            // although the first query also returns the course number, section and period.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "CourseInfo";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the teacher name from the left-joined teacher table. It stays empty when the
            // section's teacher number matched no teacher row.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "TeacherName";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the teacher email from the same left join, and is empty under the same
            // condition.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "TeacherEmail";
            DataTable4.Columns.Add(col_student_ref);

            // Holds either the grade text from the latest progress report or, when a stored term
            // grade applies, the Name of that grade's entry in the grade-value list.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "PresentGrade";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the progress-report percentage with a "%" suffix and an optional "*" marker.
            // It is cleared whenever a stored term grade replaces PresentGrade.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "PresentPercentage";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the progress-report body, which the database decompresses and this method
            // transcodes into a .NET string.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "reportHTML";
            DataTable4.Columns.Add(col_student_ref);

            // Holds the publish date of the chosen progress report, already formatted by MySQL as
            // month/day/four-digit-year text.
            col_student_ref = new System.Data.DataColumn();
            col_student_ref.DataType = System.Type.GetType("System.String");
            col_student_ref.ColumnName = "PublishDate";
            DataTable4.Columns.Add(col_student_ref);

            // Fetches one row per scheduled section of this student. The joins run student to
            // schedule grades, then to the section by course number and section id, then to the
            // course and its grading scheme, and finally a left join to the teacher. Sections are
            // kept only when their term code is neither '0' nor NULL, their period is neither
            // '255' nor NULL, and their term code is in the list derived from GradeTermCode. Every
            // term grade column is selected because the scheme and term switch later decides which
            // one applies.
            string sqlstatement1 =
                "SELECT sg.StuRefNum " +
                ", c.CourseNum " +
                ", c.CourseName " +
                ", c.CourseTermType " +
                ", c.GradingSchemeID " +
                ", cs.SectionID " +
                ", cs.TermCode " +
                ", cs.Period " +
                ", t.Teacher " +
                ", t.Email " +
                ", sg.YearGrade " +
                ", sg.Qtr1Grade " +
                ", sg.Qtr2Grade " +
                ", sg.Qtr3Grade " +
                ", sg.Qtr4Grade " +
                ", sg.Sem1Grade " +
                ", sg.Sem2Grade " +
                ", sg.Tri1Grade " +
                ", sg.Tri2Grade " +
                ", sg.Tri3Grade " +
                ", sg.Hex1Grade " +
                ", sg.Hex2Grade " +
                ", sg.Hex3Grade " +
                ", sg.Hex4Grade " +
                ", sg.Hex5Grade " +
                ", sg.Hex6Grade " +
                ", sg.SummerGrade " +
                "FROM " + AYearStudentTablename + " s " +
                "JOIN " + AYearScheduleGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + AYearCourseSectionsTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                "JOIN " + AYearCoursesTablename + " c ON c.CourseNum = cs.CourseNum " +
                "JOIN " + GradingSchemeTablename + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                "LEFT JOIN " + AYearTeachersTablename + " t ON cs.Teacher = t.TeacherNumber " +
                "WHERE s.DbBuildingNumber = " + bldgNum.ToString() + " " +
                "AND cs.TermCode <> '0' " +
                "AND cs.TermCode IS NOT NULL " +
                "AND cs.Period <> '255' " +
                "AND cs.Period IS NOT NULL " +
                "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(GradeTermCode) + ") " +
                "AND s.StuRefNum = " + stu_ref_num.ToString() + " " +
                "ORDER BY s.StuRefNum, c.CourseNum;";

            // The result feeds the main loop. Its grade columns are later passed to
            // Convert.ToInt32 before GradeTermCode is compared, so any grade column reached by a
            // scheme and term branch must hold a number. A NULL there would make Convert.ToInt32
            // throw InvalidCastException, because a database NULL arrives as DBNull.
            System.Data.DataTable studentProgressGradesTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstatement1, myConnection);

            // Fetches all published progress reports of the student in this building whose
            // GradeTermCode is in the same term list as the first query. UNCOMPRESS expands the
            // stored report body, and IFNULL substitutes an empty value for NULL. DATE_FORMAT
            // turns PublishDate into text such as 09/15/2023, so the loop copies it without
            // further formatting.
            string sqlstatement3 =
            "SELECT s.StuRefNum " +
            ", p.CourseNumber " +
            ", p.CourseSectionID " +
            ", p.GradeTermCode " +
            ", p.PresentGrade " +
            ", p.PresentPercentage " +
            ", p.MissingScores " +
            ", IFNULL(UNCOMPRESS(p.reportHTML), '') AS reportHTML " +
            ", DATE_FORMAT(p.PublishDate, '%m/%d/%Y') AS PublishDate " +
            "FROM " + AYearStudentTablename + " s " +
            "JOIN " + ProgressReportTablename + " p ON s.StuRefNum = p.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + bldgNum.ToString() + " " +
            "AND p.GradeTermCode IN (" + ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(GradeTermCode) + ") " +
            "AND s.StuRefNum = " + stu_ref_num.ToString() + " " +
            "ORDER BY s.StuRefNum, p.CourseNumber;";

            // The whole set is loaded once and then filtered in memory for each course with
            // DataTable.Select, so the loop makes no further database calls.
            System.Data.DataTable progressReportsGradesTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstatement3, myConnection);

            // Reads the building's grade-value list without a filter. Its rows map a stored
            // numeric grade, matched against LineNumber, to a display Name.
            string sqlstatement4 = "SELECT LineNumber, Name, Value FROM " + AYearSysInfoGradeValuesTablename + ";";
            // Used only for lookups of the form LineNumber = stored grade. The Value column is
            // selected but never read in this method.
            System.Data.DataTable tblGradeValue = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstatement4, myConnection);

            // Processes each scheduled section once, in the query's StuRefNum then CourseNum
            // order. Every iteration appends exactly one row to DataTable4, whether or not any
            // grade was found.
            for (int dr_idx = 0; dr_idx < studentProgressGradesTable.Rows.Count; dr_idx++)
            {
                // StuRefNum, CourseNum and SectionID come from joined key columns, so the join
                // conditions already require them to be non-NULL when these conversions run.
                long StuRefNum = System.Convert.ToInt64(studentProgressGradesTable.Rows[dr_idx]["StuRefNum"]);
                int CourseNum = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["CourseNum"]);
                int SectionID = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["SectionID"]);

                // The inner join on the grading-scheme table guarantees that GradingSchemeID is
                // non-NULL. Its value selects the outer case of the switch below.
                int GradingSchemeID = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["GradingSchemeID"]);

                // The WHERE clause excludes NULL and '0' term codes, so this conversion receives a
                // non-zero value. That value selects the inner case of the switch.
                int TermCode = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["TermCode"]);

                // Teacher and Email come from the left join and may be DBNull. DBNull.ToString()
                // returns an empty string, so a missing teacher becomes an empty name and email
                // rather than an exception.
                string CourseName = studentProgressGradesTable.Rows[dr_idx]["CourseName"].ToString();
                string TeacherName = studentProgressGradesTable.Rows[dr_idx]["Teacher"].ToString();
                string TeacherEmail = studentProgressGradesTable.Rows[dr_idx]["Email"].ToString();
                // CourseInfo starts as the course name, so a course with no progress report still
                // carries its name in the output.
                string CourseInfo = CourseName;
                // These four fields stay empty unless a matching progress report or a stored term
                // grade fills them.
                string PresentGrade = "";
                string PresentPercentage = "";
                string reportHTML = "";
                string PublishDate = "";

                // Finds the progress reports for this exact course and section, sorted by
                // GradeTermCode in descending order, so index 0 is the report with the highest
                // term code. For example, if reports exist for term codes 4 and 5, the row with 5
                // is used. The filter uses the stu_ref_num parameter, which equals the row's
                // StuRefNum because both queries filter on it.
                System.Data.DataRow[] row4 = progressReportsGradesTable.Select("StuRefNum = " + stu_ref_num.ToString() +
                    " AND CourseNumber = " + CourseNum.ToString() +
                    " AND CourseSectionID = " + SectionID.ToString(), "GradeTermCode DESC");

                // When no report matches this course and section, the grade, percentage, report
                // body and date stay empty unless a stored term grade is found below.
                if (row4.Length > 0)
                {
                    // The chosen report's term code is read here, but it does not take part in any
                    // later decision in this method.
                    int CopyGradeTermCode = System.Convert.ToInt32(row4[0]["GradeTermCode"]);

                    // CourseInfo is set to the course name again, so it stays the same whether or
                    // not a report was found.
                    CourseInfo = CourseName;
                    // The report's grade text is taken as-is. It may still be replaced by a stored
                    // term grade in the switch that follows.
                    PresentGrade = row4[0]["PresentGrade"].ToString();
                    // Any non-empty MissingScores text, whatever its content, adds the "*" marker
                    // to the percentage below.
                    string MissingAssignments = row4[0]["MissingScores"].ToString();
                    // PublishDate is already formatted as text by the query, so no parsing is
                    // needed here.
                    PublishDate = row4[0]["PublishDate"].ToString();

                    // The "%" is appended only when a percentage is present. For example, "87.5"
                    // becomes "87.5%", while an empty percentage stays empty rather than becoming
                    // a bare "%".
                    if (row4[0]["PresentPercentage"].ToString().Length > 0)
                    {
                        PresentPercentage = row4[0]["PresentPercentage"].ToString() + "%";
                    }
                    // The marker is appended after the "%" step. For example, percentage "87.5"
                    // with missing scores present gives "87.5%*", and an empty percentage with
                    // missing scores gives just "*".
                    if (MissingAssignments.Length > 0)
                    {
                        PresentPercentage += "*";
                    }
                    // The report body is read as a byte array from the row that UNCOMPRESS
                    // produced in the query.
                    if (row4[0]["reportHTML"] != null)
                    {
                        byte[] compressedReportHTMLTextBytes = (byte[])row4[0]["reportHTML"];
                        // The bytes are transcoded from ISO-8859-1 to UTF-8 and then decoded as
                        // UTF-8. Together these steps read each byte as the character with the
                        // same code point, so byte 0xE9 becomes "é".
                        compressedReportHTMLTextBytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"),
                                                                                     System.Text.Encoding.UTF8,
                                                                                     compressedReportHTMLTextBytes);
                        // The resulting string goes to the output unchanged. No HTML escaping or
                        // trimming is done here.
                        reportHTML = System.Text.Encoding.UTF8.GetString(compressedReportHTMLTextBytes);
                    }
                }

                // These locals receive the stored grade number for whichever column a branch
                // accepts. They all start at 0 and serve only as the LineNumber key for the
                // grade-value lookup.
                int QTR1 = 0;
                int QTR2 = 0;
                int QTR3 = 0;
                int QTR4 = 0;
                int SEM1 = 0;
                int SEM2 = 0;
                int TRI1 = 0;
                int TRI2 = 0;
                int TRI3Grade = 0;
                int HEX1Grade = 0;
                int HEX2Grade = 0;
                int HEX3Grade = 0;
                int HEX4Grade = 0;
                int HEX5Grade = 0;
                int HEX6Grade = 0;
                int SUMMERGrade = 0;
                int YEARGrade = 0;

                // Chooses which stored term grade can replace the progress-report grade, first by
                // the course's GradingSchemeID and then by the section's TermCode. Each test first
                // converts the grade column with Convert.ToInt32, then requires the value to be
                // greater than 0 and GradeTermCode to name that grade's term. Across the branches,
                // Year pairs with 1, Sem1 with 2, Sem2 with 3, Qtr1 to Qtr4 with 4 to 7, and Tri1
                // and Tri2 with 8 and 9. Hex1 to Hex6, Tri3, summer and some year grades are
                // compared with HEX1 to HEX6, TRI3, SUMMER and YRtri. When a test passes,
                // PresentGrade becomes the matching Name and PresentPercentage is cleared. If
                // several tests in one case pass, the last one wins. A scheme or term with no case
                // leaves the report values untouched.
                switch (GradingSchemeID)
                {
                    // Schemes 1 and 2 read quarter and semester grades. A term code 2 section may
                    // supply Qtr1, Qtr2 or Sem1, and a term code 3 section may supply Qtr3, Qtr4,
                    // Sem2 or Year. For example, with GradeTermCode 5 and Qtr2Grade 3, the
                    // grade-value row with LineNumber 3 supplies the displayed Name.
                    case 1:
                    case 2:
                        switch (TermCode)
                        {
                            case 2:
                                // The lookup takes element [0] of the Select result. A stored
                                // grade greater than 0 with no grade-value row of that LineNumber
                                // therefore throws IndexOutOfRangeException instead of leaving the
                                // grade blank.
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                { QTR1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                { QTR2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                { QTR3 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR3.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                { QTR4 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR4.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 3 and 4 read quarters plus the year grade, with no semester grades.
                    // Term code 2 sections offer Qtr1 and Qtr2, and term code 3 sections offer
                    // Qtr3, Qtr4 and Year.
                    case 3:
                    case 4:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                { QTR1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                { QTR2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                { QTR3 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR3.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                { QTR4 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR4.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 5 and 6 read hex grades together with semester and year grades. Term
                    // code 2 sections offer Hex1 to Hex3 and Sem1, and term code 3 sections offer
                    // Hex4 to Hex6, Sem2 and Year.
                    case 5:
                    case 6:
                        switch (TermCode)
                        {
                            case 2:
                                // Hex grades are compared with the named values HEX1 to HEX6,
                                // unlike the quarter and semester grades, which are compared with
                                // numeric literals.
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 7 and 8 read hex grades and the year grade, but no semester grades.
                    // Term code 2 sections offer Hex1 to Hex3, and term code 3 sections offer Hex4
                    // to Hex6 and Year.
                    case 7:
                    case 8:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 9 and 10 read only semester and year grades. Sem1 comes from term
                    // code 2 sections, and Sem2 and Year from term code 3 sections.
                    case 9:
                    case 10:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 11 checks only the year grade and does not look at the section's
                    // TermCode, so any qualifying section can supply it when GradeTermCode is 1.
                    case 11:
                        if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == 1)
                        { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                        break;
                    // Scheme 12 reads quarter and semester grades but no year grade. Term code 2
                    // sections offer Qtr1, Qtr2 and Sem1, and term code 3 sections offer Qtr3,
                    // Qtr4 and Sem2.
                    case 12:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                { QTR1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                { QTR2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                { QTR3 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR3.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                { QTR4 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR4.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 13 reads quarter grades only. Qtr1 and Qtr2 come from term code 2
                    // sections, and Qtr3 and Qtr4 from term code 3 sections.
                    case 13:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                { QTR1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                { QTR2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                { QTR3 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR3.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                { QTR4 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR4.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 14 reads hex and semester grades but no year grade, split between
                    // term code 2 and term code 3 sections in the same way as schemes 5 and 6.
                    case 14:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 15 reads hex grades only. Hex1 to Hex3 come from term code 2
                    // sections, and Hex4 to Hex6 from term code 3 sections.
                    case 15:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 16 reads semester grades only. Sem1 comes from a term code 2 section
                    // and Sem2 from a term code 3 section.
                    case 16:
                        switch (TermCode)
                        {
                            case 2:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                { SEM1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 3:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                { SEM2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Sem2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SEM2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 17 uses sections whose own term code is 4 to 7, and each section
                    // offers just the one quarter whose GradeTermCode equals that term code. For
                    // example, a term code 6 section can supply Qtr3 only when GradeTermCode is 6.
                    case 17:
                        switch (TermCode)
                        {
                            case 4:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                { QTR1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 5:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                { QTR2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 6:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                { QTR3 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR3.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 7:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                { QTR4 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Qtr4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + QTR4.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 18 uses sections with term codes 8, 9 and 10. Each offers two hex
                    // grades plus one trimester grade: Hex1, Hex2 and Tri1 from term code 8, Hex3,
                    // Hex4 and Tri2 from term code 9, and Hex5, Hex6 and Tri3 from term code 10.
                    case 18:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                { TRI1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                { TRI2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                // Tri3 is compared with the named value TRI3, while Tri1 and Tri2
                                // are compared with the literals 8 and 9.
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]) > 0 && GradeTermCode == TRI3)
                                { TRI3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 19 uses the same term codes 8 to 10 as scheme 18 but reads only the
                    // hex pairs, with no trimester grades.
                    case 19:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 20 reads one trimester grade per section: Tri1 from term code 8, Tri2
                    // from term code 9 and Tri3 from term code 10.
                    case 20:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                { TRI1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                { TRI2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]) > 0 && GradeTermCode == TRI3)
                                { TRI3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 21 gives each hex its own section term code, from 11 to 16, and each
                    // section offers only the hex grade of that position.
                    case 21:
                        switch (TermCode)
                        {
                            case 11:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 12:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 13:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 14:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 15:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 16:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 22 and 23 follow scheme 18. In addition, term code 10 sections offer
                    // the year grade, compared with YRtri rather than the literal 1 used by the
                    // quarter and semester schemes.
                    case 22:
                    case 23:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                { TRI1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                { TRI2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]) > 0 && GradeTermCode == TRI3)
                                { TRI3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == YRtri)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 24 and 25 read the hex pairs from term codes 8 to 10, and a term
                    // code 10 section also offers the year grade, compared with YRtri. No
                    // trimester grades are read.
                    case 24:
                    case 25:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]) > 0 && GradeTermCode == HEX1)
                                { HEX1Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX1Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]) > 0 && GradeTermCode == HEX2)
                                { HEX2Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX2Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]) > 0 && GradeTermCode == HEX3)
                                { HEX3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]) > 0 && GradeTermCode == HEX4)
                                { HEX4Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex4Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX4Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]) > 0 && GradeTermCode == HEX5)
                                { HEX5Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex5Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX5Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]) > 0 && GradeTermCode == HEX6)
                                { HEX6Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Hex6Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + HEX6Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == YRtri)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Schemes 26 and 27 read one trimester grade per term code from 8 to 10, and
                    // the term code 10 section also offers the year grade, compared with YRtri.
                    case 26:
                    case 27:
                        switch (TermCode)
                        {
                            case 8:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                { TRI1 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri1Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI1.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 9:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                { TRI2 = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri2Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI2.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                            case 10:
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]) > 0 && GradeTermCode == TRI3)
                                { TRI3Grade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["Tri3Grade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + TRI3Grade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == YRtri)
                                { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                                break;
                        }
                        break;
                    // Scheme 28 checks only the year grade against YRtri, whatever the section's
                    // TermCode.
                    case 28:
                        if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]) > 0 && GradeTermCode == YRtri)
                        { YEARGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["YearGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + YEARGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                        break;
                    // Scheme 29 checks only the summer grade against SUMMER, whatever the
                    // section's TermCode.
                    case 29:
                        if (System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["SummerGrade"]) > 0 && GradeTermCode == SUMMER)
                        { SUMMERGrade = System.Convert.ToInt32(studentProgressGradesTable.Rows[dr_idx]["SummerGrade"]); PresentGrade = tblGradeValue.Select("LineNumber = " + SUMMERGrade.ToString())[0]["Name"].ToString(); PresentPercentage = ""; }
                        break;
                }

                // A new row is created from DataTable4's schema, so it has exactly the eight
                // string columns defined above.
                System.Data.DataRow row4copy = DataTable4.NewRow();

                // The key is written as the schedule row's StuRefNum in text form, which always
                // matches the stu_ref_num parameter because the first query filters on it.
                row4copy["StuRefNum"] = StuRefNum.ToString();
                row4copy["CourseInfo"] = CourseInfo;
                row4copy["TeacherName"] = TeacherName;
                row4copy["TeacherEmail"] = TeacherEmail;
                row4copy["PresentGrade"] = PresentGrade;
                row4copy["PresentPercentage"] = PresentPercentage;
                row4copy["reportHTML"] = reportHTML;
                row4copy["PublishDate"] = PublishDate;
                // Rows are appended in the first query's order, so the output keeps the StuRefNum
                // then CourseNum ordering. A course with several sections appears once for each
                // section.
                DataTable4.Rows.Add(row4copy);
            }
            // A new table is built on every call, so callers may change it freely without
            // affecting later calls.
            return DataTable4;
        }
    }

}
