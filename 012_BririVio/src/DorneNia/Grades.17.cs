/*
 * Builds the course grade table for one student. It loads the student's scheduled sections, their
 * published progress reports and the building's grade value list, then emits one string row per
 * section with course name, teacher, grade, percentage, report HTML and publish date.
 * Progress-report data is applied first. A switch on the course's grading scheme and the section's
 * term code may then replace that grade with a posted grade name from the grade value list. All
 * three queries share the caller's MySQL connection, year and building, and two of them take their
 * term filter from the requested GradeTermCode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Transactions;
using System.Web;

/// <summary>
/// Handles the reports for the Student Progress and Grades Screens (3.1 and 3.3)
/// </summary>
namespace DorneNia
{
    public partial class Grades : DorneNia.Grades_thread_safe
    {
        //This is called from the student login (3.1)
        public static DataTable GetStudentProgressGrades(long stu_ref_num, int current_school_year, int bldgNum, int GradeTermCode, string current_school_yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Table names are resolved by helpers from the school-year string, plus the building
            // number for building-scoped tables. The progress-report, course, section and
            // grade-value tables are per building, while students, schedule grades and teachers
            // are per year only. Every name is spliced directly into the SQL text below, so each
            // must already be a usable table identifier.
            string sqlTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);
            // Students is per year, not per building, so the building restriction comes from the
            // DbBuildingNumber filter in each query rather than from the table name.
            string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string GradeValues = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", current_school_yearXXYY, bldgNum);
            string Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            // The grading-scheme table name is fixed, with no year or building part, so every year
            // and building joins against the same scheme list.
            string ConfigGradingScheme = $"static_gradingschemes";

            // The result has eight columns and all are strings, so numeric values such as the
            // student reference number and the percentage are stored as text. Callers read them by
            // the column names set below.
            DataTable return_table = new DataTable();

            DataColumn myCol;
            // Each column is built the same way: a fresh DataColumn gets a type and a name and is
            // added to the table. Reusing the myCol variable works because Columns.Add keeps the
            // instance it was given, and the variable is then pointed at a new column.
            myCol = new DataColumn();
            // Type.GetType("System.String") resolves to the same type as typeof(string).
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "StuRefNum";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // CourseInfo holds only the course name. The section, period and course number are
            // read by the query but are not folded into this text.
            myCol.ColumnName = "CourseInfo";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // Teacher name and email come from a left join, so a section with no matching teacher
            // still produces a row, with these two values empty.
            myCol.ColumnName = "TeacherName";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            myCol.ColumnName = "TeacherEmail";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // PresentGrade ends up holding either the published progress-report grade or, when a
            // posted grade applies to the requested term, the Name of that grade value.
            myCol.ColumnName = "PresentGrade";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // PresentPercentage is the published percentage with a percent sign, optionally
            // followed by an asterisk when missing scores are recorded. It is emptied whenever a
            // posted grade replaces the progress-report grade.
            myCol.ColumnName = "PresentPercentage";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // reportHTML is the decompressed report body after re-encoding. It stays empty when no
            // progress report matches the section.
            myCol.ColumnName = "reportHTML";
            return_table.Columns.Add(myCol);

            myCol = new DataColumn();
            myCol.DataType = System.Type.GetType("System.String");
            // PublishDate arrives already formatted by the database as a two-digit month,
            // two-digit day and four-digit year separated by slashes, so it is copied as plain
            // text.
            myCol.ColumnName = "PublishDate";
            return_table.Columns.Add(myCol);

            // Loads one row per scheduled section for this student in this building, including
            // every stored grade column. Inner joins drop schedule rows whose section, course or
            // grading scheme cannot be found. Sections with a zero or null term code, or a period
            // of 255 or null, are also skipped. The term filter is the text returned by
            // GetTermCodeListFromDefaultGradeTermCode, placed inside the IN list. Rows are sorted
            // by student and then course number, and that order becomes the order of the returned
            // rows.
            DataTable grade_sections = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT sg.StuRefNum, c.CourseNum, c.CourseName, c.CourseTermType, c.GradingSchemeID, cs.SectionID, cs.TermCode, cs.Period, t.Teacher, t.Email, sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade FROM {Students} s JOIN {ScheduleGrades} sg ON s.StuRefNum = sg.StuRefNum JOIN {CourseSections} cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN {Courses} c ON c.CourseNum = cs.CourseNum JOIN {ConfigGradingScheme} gs ON gs.GradingSchemeID = c.GradingSchemeID LEFT JOIN {Teachers} t ON cs.Teacher = t.TeacherNumber WHERE s.DbBuildingNumber = {bldgNum} AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL AND cs.Period <> '255' AND cs.Period IS NOT NULL AND cs.TermCode IN ({ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(GradeTermCode)}) AND s.StuRefNum = {stu_ref_num} ORDER BY s.StuRefNum, c.CourseNum;", myConnection);

            // Loads the student's published progress reports for the same term list. reportHTML is
            // decompressed in the query and replaced by an empty value when UNCOMPRESS yields
            // null, and PublishDate is formatted in the query. A section can have several reports,
            // one per grade term code; the loop below keeps only the one with the highest code.
            DataTable progress_reports = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT s.StuRefNum, p.CourseNumber, p.CourseSectionID, p.GradeTermCode, p.PresentGrade, p.PresentPercentage, p.MissingScores, IFNULL(UNCOMPRESS(p.reportHTML), '') AS reportHTML, DATE_FORMAT(p.PublishDate, '%m/%d/%Y') AS PublishDate FROM {Students} s JOIN {sqlTableName} p ON s.StuRefNum = p.StuRefNum WHERE s.DbBuildingNumber = {bldgNum} AND p.GradeTermCode IN ({ScheduleUtils_thread_safe.GetTermCodeListFromDefaultGradeTermCode(GradeTermCode)}) AND s.StuRefNum = {stu_ref_num} ORDER BY s.StuRefNum, p.CourseNumber;", myConnection);

            // Grade columns in the schedule store a LineNumber into this building's grade value
            // list, and the matching Name is what gets shown. The whole list is loaded once and
            // searched in memory for each posted grade.
            DataTable grade_values = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT LineNumber, Name, Value FROM {GradeValues};", myConnection);

            // One output row is added for every section row, even when the section has neither a
            // progress report nor a posted grade. In that case grade, percentage, report and date
            // all stay empty.
            for (int x = 0; x < grade_sections.Rows.Count; x++)
            {
                // Convert.ToInt64 and Convert.ToInt32 throw on DBNull. These key columns, and
                // every grade column read in the switch below, must therefore be non-null for the
                // rows that reach them.
                long StuRefNum = Convert.ToInt64(grade_sections.Rows[x]["StuRefNum"]);
                int CourseNum = Convert.ToInt32(grade_sections.Rows[x]["CourseNum"]);
                int SectionID = Convert.ToInt32(grade_sections.Rows[x]["SectionID"]);
                // GradingSchemeID is the first switch key and picks which family of grade columns
                // this course uses.
                int GradingSchemeID = Convert.ToInt32(grade_sections.Rows[x]["GradingSchemeID"]);
                // iTerm is the section's own term code, not the requested GradeTermCode. The
                // switch uses it to decide which grade columns belong to the section.
                int iTerm = Convert.ToInt32(grade_sections.Rows[x]["TermCode"]);
                string CourseName = grade_sections.Rows[x]["CourseName"].ToString();
                // Calling ToString on a DBNull value from the left join returns an empty string,
                // so missing teacher data becomes "" instead of failing.
                string Teacher = grade_sections.Rows[x]["Teacher"].ToString();
                string Email = grade_sections.Rows[x]["Email"].ToString();

                // These defaults are kept when no progress report matches and no posted grade
                // applies.
                string CourseInfo = CourseName;
                string Grade = "";
                string PP = "";
                string reportHTML = "";
                string PublishDate = "";

                // Finds reports for this exact student, course and section, sorted by
                // GradeTermCode descending so that element 0 has the highest term code. The filter
                // expression is assembled as text, which works because all three values are
                // integers. For example, if reports with codes 4 and 5 both passed the term list,
                // the code-5 report supplies the grade, percentage, report and date.
                DataRow[] progress_report_rows = progress_reports.Select("StuRefNum = " + StuRefNum.ToString() + " AND CourseNumber = " + CourseNum.ToString() + " AND CourseSectionID = " + SectionID.ToString(), "GradeTermCode DESC");
                // With no matching report the defaults remain, but the switch below can still set
                // a posted grade.
                if (progress_report_rows.Length > 0)
                {
                    int currentGradeTermCode = Convert.ToInt32(progress_report_rows[0]["GradeTermCode"]);
                    CourseInfo = CourseName;
                    // The progress-report grade is set before the switch, so a posted grade found
                    // there overwrites it.
                    Grade = progress_report_rows[0]["PresentGrade"].ToString();
                    string missingScores = progress_report_rows[0]["MissingScores"].ToString();
                    PublishDate = progress_report_rows[0]["PublishDate"].ToString();
                    // The percentage gets a percent sign only when it is non-empty, so "87.5"
                    // becomes "87.5%".
                    if (progress_report_rows[0]["PresentPercentage"].ToString().Length > 0)
                    {
                        PP = progress_report_rows[0]["PresentPercentage"].ToString() + "%";
                    }
                    // Any non-empty MissingScores text adds a trailing asterisk, so "87.5%"
                    // becomes "87.5%*". An empty percentage combined with missing scores gives
                    // just "*".
                    if (missingScores.Length > 0)
                    {
                        PP = PP + "*";
                    }
                    // The report body is read as raw bytes and re-encoded before it is decoded as
                    // text.
                    if (progress_report_rows[0]["reportHTML"] != null)
                    {
                        // Encoding.Convert treats each input byte as one ISO-8859-1 character and
                        // writes its UTF-8 form. For example, byte 0xE9 becomes 0xC3 0xA9, and
                        // decoding that as UTF-8 yields the same character the Latin-1 byte stood
                        // for. Bytes below 0x80 pass through unchanged.
                        byte[] convertedStringBytes = (byte[])progress_report_rows[0]["reportHTML"];

                        // For Report Card HTML
                        convertedStringBytes = Encoding.Convert(
                            Encoding.GetEncoding("iso-8859-1"), // ISO-8859-1 code page -> Source CP.
                            Encoding.UTF8,						// UTF8 code page -> Destination CP.
                            convertedStringBytes);			// Byte to convert.
                        // The conversion reads the stored bytes as Latin-1. A multi-byte UTF-8
                        // sequence in the input would therefore be turned byte by byte into
                        // separate characters rather than one.
                        reportHTML = Encoding.UTF8.GetString(convertedStringBytes);
                    }
                }

                // These locals hold the raw stored grade, a LineNumber, for whichever column a
                // branch reads. Each is used only as the lookup key inside its own branch, and
                // YearGrade is read into iH6 just as Hex6Grade is.
                int iQ1 = 0;
                int iQ2 = 0;
                int iQ3 = 0;
                int iQ4 = 0;
                int iS1 = 0;
                int iS2 = 0;
                int iT1 = 0;
                int iT2 = 0;
                int iT3 = 0;
                int iH1 = 0;
                int iH2 = 0;
                int iH3 = 0;
                int iH4 = 0;
                int iH5 = 0;
                int iH6 = 0;
                int iSummer = 0;
                // Grade columns are chosen by two keys. The course's grading scheme ID picks a
                // family of columns, and the section's term code picks which of them can apply. A
                // candidate is used only if its stored value is above zero and the requested
                // GradeTermCode equals that column's term. A scheme ID or section term code
                // without a case leaves the progress-report values untouched.
                switch (GradingSchemeID)
                {
                    // Schemes 1 and 2 use quarter and semester columns for sections with term code
                    // 2 or 3. For example, with iTerm 2 and GradeTermCode 5, Qtr2Grade is checked
                    // and then Sem1Grade. If both are positive, the semester name overwrites the
                    // quarter name because it is assigned last.
                    case 1:
                    case 2:
                        switch (iTerm)
                        {
                            // A section with term code 2 can show quarter 1 at code 4, and quarter
                            // 2 or semester 1 at code 5.
                            case 2:
                                // Each hit sets Grade to the matching grade value's Name and
                                // clears PP, since a posted grade carries no percentage or
                                // missing-score mark. If no grade value row has that LineNumber,
                                // Select returns an empty array and indexing element 0 throws.
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                {
                                    iQ1 = Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ1.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iQ2 = Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ2.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                break;

                            // A section with term code 3 covers quarters 3 and 4, semester 2 and
                            // the year grade. At GradeTermCode 7, Qtr4Grade, Sem2Grade and
                            // YearGrade are checked in that order, so the year grade wins when all
                            // three are positive.
                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                {
                                    iQ3 = Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ3.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iQ4 = Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ4.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                // The year grade is checked last, so for the same requested code 7
                                // it takes precedence over both Qtr4Grade and Sem2Grade.
                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 7)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 3 and 4 follow the quarter layout of schemes 1 and 2 without the
                    // semester checks. A positive YearGrade still overrides Qtr4Grade at
                    // GradeTermCode 7 in a term-3 section.
                    case 3:
                    case 4:
                        switch (iTerm)
                        {
                            // Quarter 1 shows at code 4 and quarter 2 at code 5. Because the codes
                            // differ, at most one of the two assignments happens.
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                {
                                    iQ1 = Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ1.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iQ2 = Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ2.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                {
                                    iQ3 = Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ3.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iQ4 = Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ4.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 7)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString(); ;
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 5 and 6 use the six hex columns, three per section term. Term-2
                    // sections map GradeTermCode 11, 12 and 13 to Hex1 through Hex3, and term-3
                    // sections map 14, 15 and 16 to Hex4 through Hex6.
                    case 5:
                    case 6:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                // Sem1Grade shares GradeTermCode 13 with Hex3Grade and is checked
                                // after it, so a positive semester grade replaces the third hex
                                // grade.
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            // For a term-3 section, codes 14 and 15 each match a single hex
                            // column, while code 16 matches three checks in a row.
                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                // At GradeTermCode 16, Hex6Grade, Sem2Grade and YearGrade are
                                // checked in turn, so the year grade has the final word when all
                                // three are positive. For example, positive values in all three
                                // show the YearGrade name.
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 7 and 8 read the same hex columns as 5 and 6 but have no semester
                    // checks. Only YearGrade can override Hex6Grade at GradeTermCode 16.
                    case 7:
                    case 8:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 9 and 10 read only semester and year grades, keyed to GradeTermCode
                    // 2 and 3 rather than to the quarter codes.
                    case 9:
                    case 10:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                // YearGrade is checked after Sem2Grade under the same code 3, so
                                // it replaces the semester grade when positive.
                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 3)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 11 ignores the section term code and reads only YearGrade, and only
                    // when GradeTermCode is 1.
                    case 11:
                        if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 1)
                        {
                            iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                            Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                            PP = "";
                        }
                        break;

                    // Scheme 12 mixes quarter codes 4 to 7 with semester codes 2 and 3. No
                    // requested code matches two checks within one section term, so at most one
                    // assignment happens per section.
                    case 12:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                {
                                    iQ1 = Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iQ2 = Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            // A term-3 section shows quarter 3 at code 6, quarter 4 at code 7 and
                            // semester 2 at code 3.
                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                {
                                    iQ3 = Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iQ4 = Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 13 reads only the four quarter columns, two per section term, with no
                    // semester or year override.
                    case 13:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                {
                                    iQ1 = Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iQ2 = Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                {
                                    iQ3 = Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iQ4 = Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 14 uses the hex columns like scheme 5 but keys the semester grades to
                    // codes 2 and 3. Within each section term, each requested code matches at most
                    // one column.
                    case 14:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            // For a term-3 section, codes 14, 15 and 16 pick Hex4 to Hex6, and
                            // code 3 picks Sem2Grade.
                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 15 reads only the hex columns, three per section term, with no
                    // semester or year override.
                    case 15:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 16 reads only semester grades: Sem1Grade for term-2 sections at code
                    // 2, and Sem2Grade for term-3 sections at code 3.
                    case 16:
                        switch (iTerm)
                        {
                            case 2:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]) > 0 && GradeTermCode == 2)
                                {
                                    iS1 = Convert.ToInt32(grade_sections.Rows[x]["Sem1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 3:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]) > 0 && GradeTermCode == 3)
                                {
                                    iS2 = Convert.ToInt32(grade_sections.Rows[x]["Sem2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iS2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 17 keys on section term codes 4 to 7. Each matches one quarter
                    // column, whose requested code must equal the section's own term code. For
                    // example, a term-6 section shows Qtr3Grade only when GradeTermCode is also 6.
                    case 17:
                        switch (iTerm)
                        {
                            case 4:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]) > 0 && GradeTermCode == 4)
                                {
                                    iQ1 = Convert.ToInt32(grade_sections.Rows[x]["Qtr1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 5:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]) > 0 && GradeTermCode == 5)
                                {
                                    iQ2 = Convert.ToInt32(grade_sections.Rows[x]["Qtr2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 6:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]) > 0 && GradeTermCode == 6)
                                {
                                    iQ3 = Convert.ToInt32(grade_sections.Rows[x]["Qtr3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 7:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]) > 0 && GradeTermCode == 7)
                                {
                                    iQ4 = Convert.ToInt32(grade_sections.Rows[x]["Qtr4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iQ4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 18 keys on section term codes 8, 9 and 10, each covering two hex
                    // columns and one trimester column. A term-8 section shows Hex1Grade at code
                    // 11, Hex2Grade at code 12 and Tri1Grade at code 8.
                    case 18:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                // Trimester codes 8 to 10 never coincide with hex codes 11 to 16,
                                // so only one of the three checks in a section term can fire for a
                                // given request.
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                {
                                    iT1 = Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            // A term-9 section shows Hex3Grade at code 13, Hex4Grade at code 14
                            // and Tri2Grade at code 9.
                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                {
                                    iT2 = Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            // A term-10 section shows Hex5Grade at code 15, Hex6Grade at code 16
                            // and Tri3Grade at code 10.
                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]) > 0 && GradeTermCode == 10)
                                {
                                    iT3 = Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 19 is the hex part of scheme 18 without trimester columns: two hex
                    // columns for each section term 8, 9 or 10.
                    case 19:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 20 reads one trimester column per section term. The section term code
                    // and the requested code must both be 8, both be 9 or both be 10.
                    case 20:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                {
                                    iT1 = Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                {
                                    iT2 = Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]) > 0 && GradeTermCode == 10)
                                {
                                    iT3 = Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 21 gives each hex column its own section term code, 11 to 16, and the
                    // requested code must equal that same number. For example, a term-14 section
                    // shows Hex4Grade only at GradeTermCode 14.
                    case 21:
                        switch (iTerm)
                        {
                            case 11:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 12:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 13:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                            case 14:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                            case 15:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                            case 16:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 22 and 23 repeat scheme 18 and add a year grade for term-10 sections
                    // at GradeTermCode 17. No other check in the branch uses code 17, so the year
                    // grade never competes with them.
                    case 22:
                    case 23:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                {
                                    iT1 = Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                {
                                    iT2 = Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]) > 0 && GradeTermCode == 10)
                                {
                                    iT3 = Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 17)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 24 and 25 read hex columns only, two per section term 8, 9 or 10,
                    // plus the year grade at code 17 for term-10 sections.
                    case 24:
                    case 25:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]) > 0 && GradeTermCode == 11)
                                {
                                    iH1 = Convert.ToInt32(grade_sections.Rows[x]["Hex1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]) > 0 && GradeTermCode == 12)
                                {
                                    iH2 = Convert.ToInt32(grade_sections.Rows[x]["Hex2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]) > 0 && GradeTermCode == 13)
                                {
                                    iH3 = Convert.ToInt32(grade_sections.Rows[x]["Hex3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]) > 0 && GradeTermCode == 14)
                                {
                                    iH4 = Convert.ToInt32(grade_sections.Rows[x]["Hex4Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH4.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]) > 0 && GradeTermCode == 15)
                                {
                                    iH5 = Convert.ToInt32(grade_sections.Rows[x]["Hex5Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH5.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                if (Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]) > 0 && GradeTermCode == 16)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["Hex6Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 17)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Schemes 26 and 27 read one trimester column per section term, plus the year
                    // grade at code 17 for term-10 sections.
                    case 26:
                    case 27:
                        switch (iTerm)
                        {
                            case 8:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]) > 0 && GradeTermCode == 8)
                                {
                                    iT1 = Convert.ToInt32(grade_sections.Rows[x]["Tri1Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT1.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 9:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]) > 0 && GradeTermCode == 9)
                                {
                                    iT2 = Convert.ToInt32(grade_sections.Rows[x]["Tri2Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT2.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;

                            case 10:
                                if (Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]) > 0 && GradeTermCode == 10)
                                {
                                    iT3 = Convert.ToInt32(grade_sections.Rows[x]["Tri3Grade"]);
                                    Grade = grade_values.Select("LineNumber = " + iT3.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }

                                if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 17)
                                {
                                    iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                                    Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                                    PP = "";
                                }
                                break;
                        }
                        break;

                    // Scheme 28 ignores the section term and shows YearGrade only at GradeTermCode
                    // 17, where scheme 11 uses code 1.
                    case 28:
                        if (Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]) > 0 && GradeTermCode == 17)
                        {
                            iH6 = Convert.ToInt32(grade_sections.Rows[x]["YearGrade"]);
                            Grade = grade_values.Select("LineNumber = " + iH6.ToString())[0]["Name"].ToString();
                            PP = "";
                        }
                        break;

                    // Scheme 29 ignores the section term and reads only SummerGrade, at
                    // GradeTermCode 35.
                    case 29:
                        if (Convert.ToInt32(grade_sections.Rows[x]["SummerGrade"]) > 0 && GradeTermCode == 35)
                        {
                            iSummer = Convert.ToInt32(grade_sections.Rows[x]["SummerGrade"]);
                            Grade = grade_values.Select("LineNumber = " + iSummer.ToString())[0]["Name"].ToString();
                            PP = "";
                        }
                        break;

                }

                // Insert data row
                DataRow myRow = return_table.NewRow();
                // The row copies the values settled above. Grade and PP reflect the last
                // assignment made by either the progress report or the switch. The report HTML and
                // publish date come only from the progress report, even when a posted grade
                // replaced its grade.
                myRow["StuRefNum"] = StuRefNum.ToString();
                myRow["CourseInfo"] = CourseInfo;
                myRow["TeacherName"] = Teacher;
                myRow["TeacherEmail"] = Email;
                myRow["PresentGrade"] = Grade;
                // PP is empty here whenever the switch found a posted grade, and otherwise keeps
                // the progress-report percentage and marker.
                myRow["PresentPercentage"] = PP;
                myRow["reportHTML"] = reportHTML;
                myRow["PublishDate"] = PublishDate;
                // Rows are appended in the order of the section query, by student and then course
                // number.
                return_table.Rows.Add(myRow);
            }

            // When the student has no matching sections, the returned table is empty but still has
            // all eight columns.
            return return_table;
        }
    }
}
