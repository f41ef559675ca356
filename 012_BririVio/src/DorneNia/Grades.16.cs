/*
 * Builds a per-student table of current progress marks for one course section in one school year
 * and building: grade, percentage, missing-score flag, teacher, term dates and the published
 * progress-report HTML. GetSectionProgressMarks runs three MySQL queries on the caller's open
 * connection: the section roster with stored term grades, the published progress reports, and the
 * grade-value lookup. It then walks the roster one row at a time. For each student it first takes
 * values from the matching published report, then lets a stored term grade, chosen by grading
 * scheme and term code, replace the grade text. It attaches the report HTML only when the report's
 * term matches the section's term, and all three result sets must be loaded before the loop
 * because every pass reads from each of them.
 */
using SolviVex;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.UI;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Returns one row per roster row from the section query, in the order the query returned
        /// them; an empty roster yields an empty table with all columns defined. courseNum and
        /// sectionID arrive as text and are parsed to long before going into SQL, while
        /// school_yearXXYY and dbBldgNum select the physical table names. The connection is passed
        /// to every query and helper call and is neither opened nor closed here, so the caller owns
        /// its lifetime. A conversion failure inside the loop propagates out of the method, and no
        /// partial table is returned.
        /// </summary>
        public static DataTable GetSectionProgressMarks(string school_yearXXYY, int dbBldgNum, string courseNum, string sectionID, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // Some table names are resolved from the year alone and others from both year and
            // building number; the per-building ones used below include the published-report,
            // course, section, grade-value and term-date tables. Every name built here is pasted
            // directly into the SQL text, so each must resolve to an existing table in the
            // database behind the connection.
            string progressMarksTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", school_yearXXYY, dbBldgNum);
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", school_yearXXYY);
            string schedulegradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", school_yearXXYY);
            string schedulegradesotherTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", school_yearXXYY);
            string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", school_yearXXYY, dbBldgNum);
            string coursesectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", school_yearXXYY, dbBldgNum);
            string lookupGradeValuesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", school_yearXXYY, dbBldgNum);
            string gradebookGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", school_yearXXYY, dbBldgNum);
            string teachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", school_yearXXYY);
            // The grading-scheme, term crosswalk and term tables have fixed names shared by every
            // year and building, so they are joined without any year or building suffix.
            string gradingschemesTablename = "static_gradingschemes";
            string stGradingTermCrosswalkTablename = "static_GradingTermCrosswalk";
            string staticTermsTablename = "Static_Terms";
            // Term dates are kept per year and building and are left-joined on the static term
            // code, so the dates follow the section's term rather than the section itself, and a
            // term with no dates row gives DBNull dates.
            string termDatesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", school_yearXXYY, dbBldgNum);

            // TryParse leaves the value at 0 when the text is null, empty or not a whole number,
            // so a bad courseNum or sectionID makes the queries look for 0 instead of throwing.
            // Only the parsed numeric value, never the argument text, is concatenated into the SQL
            // below. Example: "0412" parses to 412 and appears in the WHERE clause as 412.
            long courseNumValue;
            long.TryParse(courseNum, out courseNumValue);
            long sectionIDValue;
            long.TryParse(sectionID, out sectionIDValue);


            // The result schema is fixed before any query runs, so the caller gets the same 19
            // columns even when no student matches. Values assigned to a row are converted to the
            // declared column type. The integer CourseNum, UserCourseID and SectionID values and
            // the decimal percentage therefore end up stored as strings.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();

            dt.Columns.Add("StuRefNum", typeof(string));
            dt.Columns.Add("CourseName", typeof(string));
            dt.Columns.Add("CourseNum", typeof(string));
            dt.Columns.Add("UserCourseID", typeof(string));
            dt.Columns.Add("SectionID", typeof(string));
            dt.Columns.Add("Period", typeof(string));
            // TermCode and SemTri are integer columns, so the value returned by
            // DetermineSemTriFromTermCode must be convertible to int when it is assigned to the
            // row.
            dt.Columns.Add("TermCode", typeof(int));
            dt.Columns.Add("SemTri", typeof(int));
            dt.Columns.Add("ProgressTerm", typeof(string));
            dt.Columns.Add("TeacherName", typeof(string));
            dt.Columns.Add("TeacherEmail", typeof(string));
            dt.Columns.Add("PresentGrade", typeof(string));
            dt.Columns.Add("PresentPercentage", typeof(string));
            dt.Columns.Add("reportHTML", typeof(string));
            dt.Columns.Add("PublishDate", typeof(string));
            // The two flags hold real Booleans, and StartDate and EndDate hold DateTime values
            // already resolved from either the student-level override or the term dates.
            dt.Columns.Add("isMissingScores", typeof(Boolean));
            dt.Columns.Add("isGradeFinal", typeof(Boolean));
            dt.Columns.Add("StartDate", typeof(DateTime));
            dt.Columns.Add("EndDate", typeof(DateTime));



            // Roster query returning one row per student scheduled into the requested section in
            // this building. Each row carries course attributes, section term and period, teacher,
            // grading-scheme flags, every stored grade slot, the short term description, and both
            // the student's own date range and the term's date range. Inner joins drop students
            // whose section, course, grading scheme or crosswalk row is missing, while teacher,
            // term and term-date rows are optional and come back as DBNull. A crosswalk with
            // several rows for one term code repeats the student once per row. Sections with term
            // code 0 or period 255, or null in either, are excluded.
            DataTable courseSectionInfoRecordset = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                        "sg.StuRefNum , " +
                                                                                        "c.CourseNum , " +
                                                                                        "c.UserCourseID , " +
                                                                                        "c.CourseName , " +
                                                                                        "c.Weight , " +
                                                                                        "c.GradCreditVal , " +
                                                                                        "c.GpaVal , " +
                                                                                        "c.CourseTermType , " +
                                                                                        "c.GradingSchemeID , " +
                                                                                        "c.IsTermExam , " +
                                                                                        "c.GradingScale, " +
                                                                                        "cs.SectionID , " +
                                                                                        "cs.TermCode , " +
                                                                                        "cs.Period , " +
                                                                                        "t.Teacher , " +
                                                                                        "t.Email , " +
                                                                                        "gs.IsYearSem1Gr , " +
                                                                                        "gs.IsTermGrade , " +
                                                                                        "gs.IsSubTerm1Gr , " +
                                                                                        "gs.IsSubTerm2Gr , " +
                                                                                        "gs.IsSubTerm3Gr , " +
                                                                                        "gs.Divisor , " +
                                                                                        "sg.ExamGrade , " +
                                                                                        "sg.YearGrade , " +
                                                                                        "sg.Qtr1Grade , " +
                                                                                        "sg.Qtr2Grade , " +
                                                                                        "sg.Qtr3Grade , " +
                                                                                        "sg.Qtr4Grade , " +
                                                                                        "sg.Sem1Grade , " +
                                                                                        "sg.Sem2Grade , " +
                                                                                        "sg.Tri1Grade , " +
                                                                                        "sg.Tri2Grade , " +
                                                                                        "sg.Tri3Grade , " +
                                                                                        "sg.Hex1Grade , " +
                                                                                        "sg.Hex2Grade , " +
                                                                                        "sg.Hex3Grade , " +
                                                                                        "sg.Hex4Grade , " +
                                                                                        "sg.Hex5Grade , " +
                                                                                        "sg.Hex6Grade , " +
                                                                                        "sg.SummerGrade , " +
                                                                                        "tc.TermCodeDescShort , " +
                                                                                        "sg.FromDate as StudentSectioOverideStartDate, " +
                                                                                        "sg.ToDate as StudentSectioOverideEndDate, " +
                                                                                        "td.StartDate, " +
                                                                                        "td.EndDate " +
                                                                                "FROM " + studentsTablename + " s " +
                                                                                " JOIN " + schedulegradesTablename + " sg ON s.StuRefNum = sg.StuRefNum " +
                                                                                " JOIN " + coursesectionsTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                                                                " JOIN " + coursesTablename + " c ON c.CourseNum = cs.CourseNum " +
                                                                                " JOIN " + gradingschemesTablename + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                                                                                " JOIN " + stGradingTermCrosswalkTablename + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                                                                                " LEFT JOIN " + teachersTablename + " t ON cs.Teacher = t.TeacherNumber " +
                                                                                " LEFT JOIN " + staticTermsTablename + " tc ON tc.TermCode = cs.TermCode " +
                                                                                " LEFT JOIN " + termDatesTablename + " td ON td.TermCode=tc.TermCode " +
                                                                                "WHERE s.DbBuildingNumber = " + dbBldgNum.ToString() +
                                                                                    "  AND cs.TermCode <> '0' AND cs.TermCode IS NOT NULL " +
                                                                                        " AND cs.Period <> '255' AND cs.Period IS NOT NULL " +
                                                                                        " AND cs.CourseNum = " + courseNumValue.ToString() + "  AND cs.SectionID = " + sectionIDValue.ToString() + ";",myConnection);

            // Fetches published progress reports for the same course and section, limited to
            // students of this building. MySQL decompresses the stored report, and IFNULL turns a
            // null column or a failed decompression into an empty string. PublishDate comes back
            // as text in month/day/four-digit-year form with leading zeros, so it is copied out
            // without further formatting. This result is read only through DataTable.Select inside
            // the loop, keyed by student, course and section.
            DataTable progressMarksRecordset = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                "s.StuRefNum , " +
                                                                                "p.CourseNumber , " +
                                                                                "p.CourseSectionID , " +
                                                                                "p.GradeTermCode , " +
                                                                                "p.PresentGrade , " +
                                                                                "p.PresentPercentage , " +
                                                                                "p.MissingScores , " +
                                                                                "IFNULL(UNCOMPRESS(p.reportHTML), '') AS reportHTML , " +
                                                                                "DATE_FORMAT(p.PublishDate, '%m/%d/%Y') AS PublishDate " +
                                                                            "FROM " +
                                                                                "" + studentsTablename + " s " +
                                                                            "JOIN " + progressMarksTablename + " p ON " +
                                                                                "s.StuRefNum = p.StuRefNum " +
                                                                            "WHERE " +
                                                                                "s.DbBuildingNumber = " + dbBldgNum.ToString() + " " +
                                                                                "AND p.CourseNumber = " + courseNumValue.ToString() + " " +
                                                                                "AND p.CourseSectionID = " + sectionIDValue.ToString() + ";",myConnection);

            // Loads the whole grade-value lookup table for this year and building. The stored
            // grade slots in the roster hold LineNumber values into it. The switch below turns
            // such a number into display text by selecting the row with that LineNumber and
            // reading its Name.
            DataTable lookupGradeValuesRecordset = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                                    "LineNumber, " +
                                                                                    "Name, " +
                                                                                    "Value " +
                                                                                "FROM " +
                                                                                    "" + lookupGradeValuesTablename + ";",myConnection);

            // Each roster row becomes exactly one output row; nothing is filtered or merged in the
            // loop, so duplicate roster rows give duplicate output rows.
            for (int i = 0; i < courseSectionInfoRecordset.Rows.Count; i++)
            {
                //Student info vars

                Int64 StuRefNum = Convert.ToInt64(courseSectionInfoRecordset.Rows[i]["StuRefNum"]);
                // Convert.ToInt32 throws on DBNull, so CourseNum, UserCourseID, SectionID,
                // GradingSchemeID and TermCode must all be non-null. UserCourseID must also be
                // numeric, because text such as "ENG1" would throw FormatException. CourseNum and
                // SectionID come from inner-joined tables, and the query filters TermCode to
                // non-null.
                int CourseNum = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["CourseNum"]);
                int UserCourseID = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["UserCourseID"]);
                int SectionID = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["SectionID"]);
                int GradingSchemeID = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["GradingSchemeID"]);
                // TermCode drives both the inner switch of each grading scheme and the section's
                // term display name; the query already excludes 0 and null for it.
                int TermCode = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["TermCode"]);
                // Both flags start false for every student and can only change when a published
                // report row is found for that student.
                Boolean isMissingScores = false;
                Boolean isGradeFinal = false;
                // Teacher and Email come from a left join, so a section without a matching teacher
                // row yields empty strings here, because DBNull converts to "" through ToString.
                string CourseName = courseSectionInfoRecordset.Rows[i]["CourseName"].ToString();
                string Period = courseSectionInfoRecordset.Rows[i]["Period"].ToString();
                string TeacherName = courseSectionInfoRecordset.Rows[i]["Teacher"].ToString();
                string TeacherEmail = courseSectionInfoRecordset.Rows[i]["Email"].ToString();
                // Display name of the section's own term. It is built with the same helper and the
                // same first argument as the report's term name, so the two strings can be
                // compared at the end of the loop to decide whether the published report belongs
                // to this term.
                string currentTermDescription = ScheduleUtils_thread_safe.GenerateTermDisplayName(0,TermCode);
                // These defaults are what the output row gets when the student has neither a
                // published report nor a stored grade that applies: empty grade text and report
                // term, a percentage of 0, and an empty HTML string that the final term comparison
                // then replaces with the placeholder message.
                string dbFieldPresentGradeMarkCode = "";
                string progressMarkDisplayTerm = "";
                string PresentGrade = "";
                string PublishDate = "";
                // The percentage starts at 0 and stays 0 unless a published report supplies one
                // and no passing stored-grade test later resets it.
                decimal PresentPercentage = 0;
                string presentGradeHTML = "";
                string MissingScores = "";
                // The student-level FromDate overrides the term start date, and the override
                // counts as missing when its text form is empty, which covers DBNull. Example:
                // FromDate null with a term StartDate present gives the term start, while a
                // FromDate that is set wins regardless of the term. If both are DBNull,
                // Convert.ToDateTime receives DBNull and throws InvalidCastException, so each row
                // needs at least one of the two dates.
                DateTime StudentSectioOverideStartDate = Convert.ToDateTime(string.IsNullOrEmpty(courseSectionInfoRecordset.Rows[i]["StudentSectioOverideStartDate"].ToString()) ? courseSectionInfoRecordset.Rows[i]["StartDate"] : courseSectionInfoRecordset.Rows[i]["StudentSectioOverideStartDate"]);
                // Same rule for the end of the range: ToDate wins when present, otherwise the term
                // EndDate from the left-joined term-dates table is used.
                DateTime StudentSectioOverideEndDate = Convert.ToDateTime(string.IsNullOrEmpty(courseSectionInfoRecordset.Rows[i]["StudentSectioOverideEndDate"].ToString()) ? courseSectionInfoRecordset.Rows[i]["EndDate"] : courseSectionInfoRecordset.Rows[i]["StudentSectioOverideEndDate"]); 
                // Finds this student's published report for the section by filtering the in-memory
                // report table. The values are numeric literals, so the expression reads like
                // StuRefNum = 1001 AND CourseNumber = 412 AND CourseSectionID = 3. If several rows
                // match, only the first returned row is read below.
                DataRow[] row2 = progressMarksRecordset.Select("StuRefNum = " + StuRefNum + " AND " +
                                            "CourseNumber = " + CourseNum + " AND " +
                                            "CourseSectionID = " + SectionID);

                // Without a published report, every report-derived value keeps its default and
                // both flags stay false.
                if (row2.Length != 0) //get progressmarkdescription and progressmarkpresentpercentage
                {
                    // GradeTermCode must be non-null, since Convert.ToInt32 throws on DBNull. Its
                    // display name, not the section's, becomes ProgressTerm and is later compared
                    // with the section's term name.
                    int progressMarkCode = Convert.ToInt32(row2[0]["GradeTermCode"]);
                    progressMarkDisplayTerm = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, progressMarkCode);
                    // Grade text and publish date are copied as text. The grade may still be
                    // replaced by a stored term grade in the switch, but the publish date reaches
                    // the output only when the report's term matches the section's term.
                    PresentGrade = row2[0]["PresentGrade"].ToString();
                    MissingScores = row2[0]["MissingScores"].ToString();
                    PublishDate = row2[0]["PublishDate"].ToString();
                    // An empty or null percentage leaves PresentPercentage at 0 instead of
                    // reaching Convert.ToDecimal, which would throw on DBNull or empty text. When
                    // the column arrives as text, the conversion follows the current culture's
                    // number format.
                    if (row2[0]["PresentPercentage"].ToString().Length > 0)
                    {
                        PresentPercentage = Convert.ToDecimal(row2[0]["PresentPercentage"]);
                    }
                    
                    // Any non-empty MissingScores value, whatever its content, marks the student
                    // as missing scores; only null or empty text leaves the flag false.
                    if (MissingScores.Length > 0)     {
                        isMissingScores = true;

                    }

                // The flag is true only on an exact, case-sensitive ordinal match of the local
                // mark-code text with "Final".
                isGradeFinal = dbFieldPresentGradeMarkCode == "Final";

                    // The report column is read as a byte array, and each byte is treated as one
                    // ISO-8859-1 character: the bytes are re-encoded from Latin-1 to UTF-8 and
                    // then decoded as UTF-8. Example: a single byte 0xE9 becomes the two UTF-8
                    // bytes C3 A9, which decode to é, so every byte value maps to exactly one
                    // character.
                    if (row2[0]["reportHTML"] != null) //get progressmarkdescription and progressmarkpresentpercentage if REGULARLY GRADED
                    {
                        byte[] anItemAsBytes;
                        anItemAsBytes = (byte[])row2[0]["reportHTML"];
                        // Encoding.Convert takes the source encoding first. Reversing the two
                        // arguments would read the stored bytes as UTF-8 and turn sequences that
                        // are not valid UTF-8 into replacement characters.
                        anItemAsBytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, anItemAsBytes);
                       presentGradeHTML = System.Text.Encoding.UTF8.GetString(anItemAsBytes);
                    }


                }

                //determine gradelinenumber to grade value cross walk

                int lineNumberGrade1;
                // The eighteen lineNumberGrade locals each hold one stored slot's LineNumber just
                // long enough to look it up in the grade-value table. Which local a branch writes
                // does not change the output, because each is read only by the lookup that
                // immediately follows its assignment.
                int lineNumberGrade2;
                int lineNumberGrade3;
                int lineNumberGrade4;
                int lineNumberGrade5;
                int lineNumberGrade6;
                int lineNumberGrade7;
                int lineNumberGrade8;
                int lineNumberGrade9;
                int lineNumberGrade10;
                int lineNumberGrade11;
                int lineNumberGrade12;
                int lineNumberGrade13;
                int lineNumberGrade14;
                int lineNumberGrade15;
                int lineNumberGrade16;
                int lineNumberGrade17;
                int lineNumberGrade18;


                // Every local is reset to 0 at the start of each student's pass, so no line number
                // carries over from the previous roster row.
                lineNumberGrade1 = 0;
                lineNumberGrade2 = 0;
                lineNumberGrade3 = 0;
                lineNumberGrade4 = 0;
                lineNumberGrade5 = 0;
                lineNumberGrade6 = 0;
                lineNumberGrade7 = 0;
                lineNumberGrade8 = 0;
                lineNumberGrade9 = 0;
                lineNumberGrade10 = 0;
                lineNumberGrade11 = 0;
                lineNumberGrade12 = 0;
                lineNumberGrade13 = 0;
                lineNumberGrade14 = 0;
                lineNumberGrade15 = 0;
                lineNumberGrade16 = 0;
                lineNumberGrade17 = 0;
                lineNumberGrade18 = 0;

                // Outer switch on the course's grading scheme; an ID outside 1 to 29 matches no
                // case, so the published report values stay as they are. Inside each scheme, the
                // section's TermCode picks a branch, and each test reads one stored grade slot. A
                // positive value is taken as a LineNumber, its Name becomes PresentGrade, and
                // PresentPercentage is set to 0, so the output shows 0 rather than any published
                // percentage. Tests run top to bottom, so when several pass, the last one sets the
                // grade.
                switch (GradingSchemeID)
                {
                    // Schemes 1 and 2 share one set of branches: term code 2 reads the first- and
                    // second-quarter and first-semester slots, and term code 3 reads the third-
                    // and fourth-quarter, second-semester and year slots. Each test pairs the
                    // stored value with a further term-code condition, and both must hold before
                    // PresentGrade changes.
                    case (1):
                    case (2):
                        switch (TermCode)
                        {

                            // For this scheme and term code, the published grade stands unless one
                            // of the tests below passes, and each test that passes overwrites the
                            // grade set by the one before it.
                            case (2): //semester 1                                 
                                // Every test of this kind needs a non-null grade slot. The stored
                                // value is read first, so Convert.ToInt32 on DBNull throws
                                // InvalidCastException even when the term-code half of the
                                // condition would be false. A stored 0 or a negative value counts
                                // as no grade.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]) > 0 && (TermCode == 4))
                                {
                                    lineNumberGrade1 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]);
                                    // Select returns the grade-value rows with this LineNumber,
                                    // and [0] takes the first. If no row has that LineNumber, the
                                    // array is empty and indexing throws IndexOutOfRangeException.
                                    // Example: a Qtr1Grade of 4 builds the filter LineNumber = 4,
                                    // and that row's Name becomes the grade text.
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade1)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade2 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade2)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                // The first-semester test comes after both quarter tests, so when
                                // it passes it has the last word within this branch.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            // In the second-semester branch, when the quarter, semester and year
                            // tests all pass, the year slot is tested last, and its Name is what
                            // remains in PresentGrade.
                            case (3): //semester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]) > 0 && (TermCode == 6))
                                {
                                    lineNumberGrade3 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade3)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade5 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade5)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            // Term codes other than 2 and 3 leave this scheme's stored grades
                            // unread, so the published report values, if any, stand.
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 3 and 4 read only quarter slots under term code 2, and quarter plus
                    // year slots under term code 3; unlike schemes 1 and 2 they never read a
                    // semester slot.
                    case (3):
                    case (4): //YEAR, S1. S2 GRADES (Y1/Y2), NO INTERIM
                        switch (TermCode)
                        {


                            // Only the two quarter slots are read under term code 2, so a stored
                            // first-semester value is not consulted for these schemes.
                            case (2): //semester1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]) > 0 && (TermCode == 4))
                                {
                                    lineNumberGrade1 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade1)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade2 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade2)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            // The order here is third quarter, fourth quarter, then year, so a
                            // passing year test overrides any quarter grade set just before it.
                            case (3): //semester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]) > 0 && (TermCode == 6))
                                {
                                    lineNumberGrade3 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade3)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;
                    // Schemes 5 and 6 read the six hex slots, three per semester branch, plus the
                    // first-semester slot under term code 2 and the second-semester and year slots
                    // under term code 3, with the year test placed last.
                    case (5):
                    case (6): //Y1/Y2 GRADES, SINGLE HEX
                        switch (TermCode)
                        {
                            case (2):  //semester 1
                                // The hex tests under term code 2 name term codes 11, 12 and 13 in
                                // turn, and those under term code 3 name 14, 15 and 16; the same
                                // pairing of slot and code recurs in every later hex scheme.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                // The semester slot is tested after the three hex slots, so when
                                // both its test and a hex test pass, the semester grade is the one
                                // kept.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade5 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade5)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 7 and 8 follow the hex layout of schemes 5 and 6 without any
                    // semester slot, and the year slot is still read last under term code 3.
                    case (7):
                    case (8): //Y1/Y2 GRADES, SINGLE HEX, NO MARKING PERIODS
                        switch (TermCode)
                        {
                            case (2):  //semester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 9 and 10 test each slot against the same term code that selected the
                    // branch, so here the stored value alone decides. Example: with TermCode 3,
                    // Sem2Grade 5 and YearGrade 7 both pass; PresentGrade first becomes the Name
                    // for LineNumber 5 and is then replaced by the Name for LineNumber 7.
                    case (9):
                    case (10): //S1,S2, YEAR, NO INTERIMS
                        switch (TermCode)
                        {

                            case (2): //semester 1                                 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 2))
                                {
                                    lineNumberGrade6 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade6)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 3))
                                {
                                    lineNumberGrade5 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade5)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 3))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 11 has one branch, for term code 1, that reads only the year slot;
                    // any other term code keeps the published values.
                    case (11): //YEAR ONLY GRADING SCHEME, NO INTERIMS
                        switch (TermCode)
                        {

                            case (1):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 1))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 12 mixes quarter tests on quarter term codes with semester tests on
                    // the branch's own term code, so the first-semester test under code 2 and the
                    // second-semester test under code 3 depend only on the stored value. The
                    // second-semester value passes through the lineNumberGrade17 local, which
                    // affects nothing beyond the lookup that follows.
                    case (12):
                        switch (TermCode)
                        {

                            case (2): //semester 1                                 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]) > 0 && (TermCode == 4))
                                {
                                    lineNumberGrade1 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade1)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade2 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade2)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 2))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]) > 0 && (TermCode == 6))
                                {
                                    lineNumberGrade3 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade3)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 3))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 13 reads the four quarter slots only, two per semester branch, with
                    // no semester or year slot.
                    case (13):
                        switch (TermCode)
                        {

                            case (2): //semester 1                                 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]) > 0 && (TermCode == 4))
                                {
                                    lineNumberGrade1 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade1)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade2 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade2)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]) > 0 && (TermCode == 6))
                                {
                                    lineNumberGrade3 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade3)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 14 tests three hex slots per semester branch and then the semester
                    // slot against the branch's own term code, so a positive semester value
                    // replaces any hex grade set earlier in that branch.
                    case (14):
                        switch (TermCode)
                        {
                            case (2):  //semester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 2))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 3))
                                {
                                    lineNumberGrade5 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade5)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 15 reads the hex slots only, three per semester branch, and has no
                    // semester or year test.
                    case (15):
                        switch (TermCode)
                        {
                            case (2):  //semester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 16 reads one semester slot per branch, each tested against the same
                    // term code that selected the branch.
                    case (16):
                        switch (TermCode)
                        {

                            case (2): //semester 1                                 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]) > 0 && (TermCode == 2))
                                {
                                    lineNumberGrade6 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade6)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (3): //semester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]) > 0 && (TermCode == 3))
                                {
                                    lineNumberGrade5 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Sem2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade5)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 17 gives each quarter term code, 4 through 7, its own branch reading
                    // the matching quarter slot. Example: TermCode 6 with Qtr3Grade 2 sets
                    // PresentGrade to the Name for LineNumber 2 and the percentage to 0, while
                    // TermCode 2 matches no branch and keeps the published values.
                    case (17):
                        switch (TermCode)
                        {
                            case (4):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]) > 0 && (TermCode == 4))
                                {
                                    lineNumberGrade1 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade1)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (5):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]) > 0 && (TermCode == 5))
                                {
                                    lineNumberGrade2 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade2)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (6):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]) > 0 && (TermCode == 6))
                                {
                                    lineNumberGrade3 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade3)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (7):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]) > 0 && (TermCode == 7))
                                {
                                    lineNumberGrade4 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Qtr4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade4)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 18 branches on term codes 8, 9 and 10, labelled as trimesters. Each
                    // branch reads two hex slots and then the trimester slot. The trimester test
                    // uses the branch's own term code and comes last, so it has the final say
                    // whenever it passes.
                    case (18):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                // Within the first-trimester branch, the trimester slot is tested
                                // against term code 8, the same code that selected the branch,
                                // after both hex tests.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]) > 0 && (TermCode == 8))
                                {
                                    lineNumberGrade13 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade13)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (9): //trimester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]) > 0 && (TermCode == 9))
                                {
                                    lineNumberGrade14 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade14)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (10): //trimester 3 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]) > 0 && (TermCode == 10))
                                {
                                    lineNumberGrade15 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade15)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 19 has the same trimester branches as scheme 18 but reads only hex
                    // slots, two per branch, with no trimester or year slot.
                    case (19):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (9): //trimester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (10): //trimester 3 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 20 reads one trimester slot per branch, each tested against the
                    // branch's own term code, with no hex or year slot.
                    case (20):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]) > 0 && (TermCode == 8))
                                {
                                    lineNumberGrade13 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade13)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (9): //trimester 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]) > 0 && (TermCode == 9))
                                {
                                    lineNumberGrade14 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade14)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (10): //trimester 3 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]) > 0 && (TermCode == 10))
                                {
                                    lineNumberGrade15 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade15)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 21 gives each of the six hex term codes, 11 through 16, its own
                    // branch reading the matching hex slot, so at most one stored slot can affect
                    // a given section.
                    case (21):
                        switch (TermCode)
                        {
                            case (11):  //hex 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (12): //hex 2 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (13): //hex 3 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (14): //hex 4 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (15): //hex 5 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;

                            case (16): //hex 6 
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 22 and 23 use the scheme 18 layout of two hex slots and a trimester
                    // slot per branch, and add a year-slot test at the end of the term code 10
                    // branch.
                    case (22):
                    case (23):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]) > 0 && (TermCode == 8))
                                {
                                    lineNumberGrade13 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade13)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (9): //trimester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]) > 0 && (TermCode == 9))
                                {
                                    lineNumberGrade14 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade14)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }

                                break;
                            case (10): //trimester 3
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]) > 0 && (TermCode == 10))
                                {
                                    lineNumberGrade15 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade15)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 17))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 24 and 25 use the two-hex-slots-per-trimester layout of scheme 19
                    // and add a year-slot test at the end of the term code 10 branch.
                    case (24):
                    case (25):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]) > 0 && (TermCode == 11))
                                {
                                    lineNumberGrade7 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade7)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]) > 0 && (TermCode == 12))
                                {
                                    lineNumberGrade8 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade8)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (9): //trimester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]) > 0 && (TermCode == 13))
                                {
                                    lineNumberGrade9 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade9)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]) > 0 && (TermCode == 14))
                                {
                                    lineNumberGrade10 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex4Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade10)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (10): //trimester 3
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]) > 0 && (TermCode == 15))
                                {
                                    lineNumberGrade11 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex5Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade11)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]) > 0 && (TermCode == 16))
                                {
                                    lineNumberGrade12 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Hex6Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade12)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 17))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Schemes 26 and 27 follow scheme 20, reading one trimester slot per branch
                    // tested against the branch's term code, and add a year-slot test after the
                    // third trimester slot.
                    case (26):
                    case (27):
                        switch (TermCode)
                        {
                            case (8):  //trimester 1
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]) > 0 && (TermCode == 8))
                                {
                                    lineNumberGrade13 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri1Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade13)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            case (9): //trimester 2
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]) > 0 && (TermCode == 9))
                                {
                                    lineNumberGrade14 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri2Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade14)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }

                                break;
                            case (10): //trimester 3
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]) > 0 && (TermCode == 10))
                                {
                                    lineNumberGrade15 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["Tri3Grade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade15)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 17))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 28 reads the year slot only, and only for sections whose term code is
                    // 17.
                    case (28):
                        switch (TermCode)
                        {

                            case (17):
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]) > 0 && (TermCode == 17))
                                {
                                    lineNumberGrade17 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["YearGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade17)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;

                    // Scheme 29 reads the summer slot only, for sections with term code 35,
                    // through the lineNumberGrade18 local.
                    case (29):
                        switch (TermCode)
                        {

                            case (35):
                                // Summer grades use the same lookup table as every other slot, so
                                // a positive summer LineNumber must also exist there or the
                                // indexing throws.
                                if (Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["SummerGrade"]) > 0 && (TermCode == 35))
                                {
                                    lineNumberGrade18 = Convert.ToInt32(courseSectionInfoRecordset.Rows[i]["SummerGrade"]);
                                    PresentGrade = lookupGradeValuesRecordset.Select("LineNumber = " + lineNumberGrade18)[0]["Name"].ToString();
                                    PresentPercentage = 0;
                                }
                                break;
                            default:
                                //is in progress
                                break;
                        }
                        break;
                }

                // Fetches the semester and trimester sort preference using the year, building and
                // connection passed in, which are the same on every pass through the loop. It is
                // passed with the section's TermCode to DetermineSemTriFromTermCode to fill the
                // SemTri column.
                var sortedSemTriPreference = ScheduleUtils_thread_safe.GetSemTriSortPreference(school_yearXXYY, dbBldgNum,myConnection);
                // NewRow creates a row with this table's schema but does not attach it; the row
                // joins the result only at the Add call after every field is set.
                DataRow dr = dt.NewRow();

                // StuRefNum was read as a 64-bit integer and is written back as decimal text, so
                // the string column keeps every digit, for example 123456789012 stays
                // "123456789012".
                dr["StuRefNum"] = StuRefNum.ToString();
                dr["CourseName"] = CourseName;
                dr["CourseNum"] = CourseNum;
                dr["UserCourseID"] = UserCourseID;
                dr["SectionID"] = SectionID;
                dr["Period"] = Period;
                // SemTri comes from the section's term code through the sort preference, not from
                // the report's term code, so all students of one section share the same SemTri
                // value.
                dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(sortedSemTriPreference,TermCode);
                dr["TermCode"] = TermCode;
                // ProgressTerm is the report's term name, or an empty string when there is no
                // published report, and it is written even when that name differs from the
                // section's term name.
                dr["ProgressTerm"] = progressMarkDisplayTerm;
                dr["TeacherName"] = TeacherName;
                dr["TeacherEmail"] = TeacherEmail;
                // PresentGrade holds the last grade text set: a stored term grade if any switch
                // test passed, otherwise the published grade, otherwise an empty string.
                dr["PresentGrade"] = PresentGrade;
                // The flags come only from the published-report path and the switch never touches
                // them, so a student whose grade comes from a stored slot still shows the report's
                // missing-score flag.
                dr["isMissingScores"] = isMissingScores;
                dr["isGradeFinal"] = isGradeFinal;
                // The decimal percentage goes into a string column and is converted to text by the
                // table, so a reset or missing value appears as "0".
                dr["PresentPercentage"] = PresentPercentage;
                // These dates were resolved earlier: the student's own override when present,
                // otherwise the term dates for the section's term code.
                dr["StartDate"] = StudentSectioOverideStartDate;
                dr["EndDate"] = StudentSectioOverideEndDate;
                // The published HTML and publish date are copied only when the report's term
                // display name equals the section's; otherwise a fixed placeholder is written and
                // PublishDate stays DBNull. Example: a report published for a quarter, in a
                // section whose term code names a semester, gives two different names. The
                // placeholder is then shown even though PresentGrade and ProgressTerm still come
                // from that report.
                if (currentTermDescription == progressMarkDisplayTerm)
                {
                    dr["reportHTML"] = presentGradeHTML;
                    dr["PublishDate"] = PublishDate;
                }
                else
                {
                    // The placeholder is a literal HTML fragment using the data class, so callers
                    // receive markup in reportHTML on both paths.
                    dr["reportHTML"] = "<div><span class=\"data\">No published progress report for this term.</span></div>";
                }

                // Rows are added in roster order and the method does no sorting, so callers that
                // need a particular order must sort the returned table themselves.
                dt.Rows.Add(dr);
            }

            // A new table is built on every call and nothing is cached here, so each call repeats
            // the three queries and the per-row helper calls.
            return dt;
        }

    }

}
