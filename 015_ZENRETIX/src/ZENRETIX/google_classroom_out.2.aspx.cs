/*
 * Builds a table of gradable entries for one school year and building. Each course section read
 * from the database is expanded into one row per grading term its grading scheme defines, plus
 * exam rows when asked. LoadTeacherCourseSections first runs two queries on the supplied
 * connection: one for sections with course name, grading scheme, period and term code, and one for
 * the day labels each section meets on. A switch on the scheme and on the section's term code
 * picks the terms to write, and use_default_term_code makes each term depend on default_term_code.
 * The rows are then filtered by term code when a default is in use, and sorted by GradeTermCode
 * and Period.
 */
using ZENRETIX;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace ZENRETIX
{
    public partial class google_classroom_out : System.Web.UI.Page
    {
        /// <summary>
        /// Builds and returns the row set in three stages. First it loads every qualifying section
        /// and its met days. Then it expands each section through the scheme switch into term rows
        /// appended to tblCourseSection. Last it filters and sorts. Nothing is written back to the
        /// database. yearXXYY and bldgNum only pick table names, and myConnection is passed
        /// straight to the query helper. The three remaining arguments only decide which rows each
        /// branch appends, and exam rows never appear unless show_exam is true, because every exam
        /// branch below sits inside a show_exam test.
        /// </summary>
        protected System.Data.DataTable LoadTeacherCourseSections(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, bool use_default_term_code, int default_term_code, bool show_exam)
        {
            
            #region Create DataTable
            // Working table filled by the loop below. At the end it is replaced by a sorted copy
            // made from a DataView, so the instance created here is not the one handed back to the
            // caller.
            System.Data.DataTable tblCourseSection = new System.Data.DataTable();
            
            // Columns are added one at a time in a fixed order. Every branch below sets all seven
            // by name, and the final filter and sort refer to CourseSectionTermCode, GradeTermCode
            // and Period by name, so renaming a column also means changing those filter and sort
            // strings.
            DataColumn dc = new DataColumn();
            // Resolving the type by name yields Int32. The course number is later assigned as text
            // and the DataRow converts it on assignment, so a course number that is not a valid
            // integer would throw at the first assignment into this column.
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CourseNumber";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // SectionID is Int32 as well and also receives its value as text from the query, so
            // the same conversion on assignment applies and the section id must be numeric.
            dc.ColumnName = "SectionID";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Holds the composite key that every branch writes: course number, the letter X,
            // section id, the letter Y, then the grade term number. For course 1234, section 2 and
            // grade term 5 it reads 1234X2Y5. The rows produced from one section row differ in
            // this suffix, in the term label of the name and in GradeTermCode.
            dc.ColumnName = "CourseNumberSection";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Display name built as course name, then ' - Per ', the period, the optional days
            // suffix, and a term label. For course Biology in period 3 with no days suffix the Qtr
            // 1 row reads 'Biology - Per 3 - Qtr 1'. With day labels R and V it reads 'Biology -
            // Per 3 - Days: RV - Qtr 1'.
            dc.ColumnName = "CourseSectionName";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Receives the section's term code from the database, identical on every row that
            // section produces. The default-term filter at the end tests this column, so it
            // decides which sections survive that filter, while GradeTermCode says which grading
            // term a row stands for.
            dc.ColumnName = "CourseSectionTermCode";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Numeric grade term, written as a literal by each branch and repeated as the key
            // suffix. By the labels the branches write: 1 and 17 are Year, 2 and 3 are Sem 1 and
            // 2, 4 to 7 are Qtr 1 to 4, 8 to 10 are Tri 1 to 3, 11 to 16 are Hex 1 to 6, 18 to 34
            // are exams, and 35 and 36 are Summer and Summer Exam. It is the primary sort key of
            // the result.
            dc.ColumnName = "GradeTermCode";
            tblCourseSection.Columns.Add(dc);
            
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            // Second sort key of the result. The query turns a null period into 0, so a section
            // without a period sorts ahead of period 1 within the same grade term.
            dc.ColumnName = "Period";
            tblCourseSection.Columns.Add(dc);
            #endregion
            
            // Course and section table names are resolved per year and building by the shared
            // helper. The same query text therefore reads the tables that belong to the requested
            // yearXXYY and bldgNum pair.
            string COURSES_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);
            // Sections table. It supplies section id, period and term code, and it is the driving
            // table of both queries below.
            string COURSESECTIONS_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, bldgNum);
            
            // Links each section to numbered days of the day cycle. The days query keeps only the
            // links flagged IsDayMet = 1, so days a section does not meet on never reach the name.
            string CourseSectionsDays_MyRecords_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, bldgNum);
            
            // Maps a cycle day, by its LineNumber, to the DayLabels text that ends up inside the '
            // - Days: ' part of a name.
            string SysInfo_DaysCycle_MyRecords_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_DaysCycle", yearXXYY, bldgNum);
            
            // Term lookup table with a fixed name, shared by every year and building. Sections are
            // inner-joined to it on term code, so a section whose term code has no row there is
            // not returned by the first query at all.
            string STATIC_TERM_TableName = "Static_Terms";
            
            #region Create course sections based on courses
            // Look up course information
            string teacherCourseSectionsQuery = "SELECT DISTINCT c.CourseNum , c.CourseName , c.CourseTermType , (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID , c.IsTermExam , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , x.TermCodeDesc FROM " + COURSESECTIONS_TableName + " cs JOIN " + COURSES_TableName + " c ON cs.CourseNum = c.CourseNum JOIN " + STATIC_TERM_TableName + " x ON cs.TermCode = x.TermCode WHERE c.CourseName!='' AND c.GradingSchemeID IS NOT NULL AND c.GradingSchemeID!=0 ORDER BY c.CourseNum, cs.TermCode, cs.Period;";
            // Section list that drives the loop. Only courses with a non-empty name and a
            // non-null, non-zero grading scheme are returned, and DISTINCT drops rows that match
            // in every selected column. Rows come ordered by course, term code and period, which
            // is also the order in which rows are appended before the final sort. A null period
            // comes back as 0.
            DataTable teacherCourseSections = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(teacherCourseSectionsQuery, myConnection);
            
            // Get some data up-front that we may need based on the possible grading scheme IDs
            string courseSectionDaysQuery = "SELECT DISTINCT cs.CourseNum , cs.SectionID , IFNULL(cs.Period, 0) AS Period , IFNULL(cs.TermCode, 0) AS TermCode , cd.DayNumber , d.DayLabels FROM " + COURSESECTIONS_TableName + " cs JOIN " + CourseSectionsDays_MyRecords_TableName + " cd ON cd.CourseNum = cs.CourseNum AND cd.SectionID = cs.SectionID JOIN " + SysInfo_DaysCycle_MyRecords_TableName + " d ON d.LineNumber = cd.DayNumber AND cd.IsDayMet = 1 ORDER BY cs.CourseNum, cs.TermCode, cs.Period;";
            // Loaded once before the loop and then searched in memory for each section, so the
            // loop needs no further queries. Each row is one met day of one section together with
            // that day's label. A section with no met days has no row here.
            DataTable courseSectionDays = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(courseSectionDaysQuery, myConnection);
            
            // Loop through all teacher course sections and build the course sections for the requested term.
            for (int i=0;i<teacherCourseSections.Rows.Count;i++)
            {
                // Loop over every section row, with i running from 0 to Rows.Count - 1. An empty
                // first query skips the loop and an empty seven-column table is returned. Course
                // number, section id and period are kept as text because they are spliced into
                // DataTable filter expressions, into the composite key and into the name.
                string courseNum = teacherCourseSections.Rows[i]["CourseNum"].ToString();
                string courseName = teacherCourseSections.Rows[i]["CourseName"].ToString();
                // Section id text. It is used in the days lookup filter and in the key between X
                // and Y.
                string sectionId = teacherCourseSections.Rows[i]["SectionID"].ToString();
                int termType = Convert.ToInt32(teacherCourseSections.Rows[i]["CourseTermType"]);
                // Scheme id that selects the switch case below. The WHERE clause of the first
                // query removes null and 0 schemes, so this is never 0 here. An id that has no
                // matching case adds no rows for the section.
                int gradingSchemeID = Convert.ToInt32(teacherCourseSections.Rows[i]["GradingSchemeID"]);
                // Period text, which is '0' when the database value is null. It goes into the
                // sibling filter and the days filter, into the name as ' - Per 0', and into the
                // Int32 Period column.
                string period = teacherCourseSections.Rows[i]["Period"].ToString();
                // The section's own term code. Schemes 1 to 16 act only on 2 and 3, scheme 17 on 4
                // to 7, schemes 18 to 20 and 22 to 27 on 8 to 10, and scheme 21 on 11 to 16.
                // Schemes 11, 28 and 29 write their rows without looking at it.
                int termCode = Convert.ToInt32(teacherCourseSections.Rows[i]["TermCode"]);
                string termDesc = teacherCourseSections.Rows[i]["TermCodeDesc"].ToString();
                
                DataRow[] foundRows;
                // Counts the section rows that share this course, term code and period, the
                // current row included. More than one match means several sections of the course
                // meet in the same slot and would otherwise get identical names, so only then is a
                // days suffix added. Example: sections 1 and 2 of course 1234, both in term 2 and
                // period 3, give two matches for either row. The filter is built from text values,
                // so they have to be valid numeric literals.
                foundRows = teacherCourseSections.Select("CourseNum = " + courseNum + " AND TermCode = " + termCode.ToString() + " AND Period = " + period);
                // Empty by default, so a name carries no days part unless the block below sets
                // one.
                string days = "";
                // A section alone in its slot keeps days empty, so its names have no ' - Days: '
                // part even if it has met-day records.
                if (foundRows.Length > 1)
                {
                    // Collects this section's day labels in the row order of the days table.
                    string dayCodes = "";
                    // Matches course, section, term code and period, so only the current section's
                    // met days are read. The days query orders by course, term and period but not
                    // by day, so within one section the label order is whatever the database
                    // returns.
                    foreach (DataRow cdRow in courseSectionDays.Select("CourseNum = " + courseNum + " AND SectionID = " + sectionId + " AND TermCode = " + termCode.ToString() + " AND Period = " + period))
                    {
                        string curDay = cdRow["DayLabels"].ToString();
                        // Labels are appended with no separator, so labels R and V give RV. A
                        // repeated label would appear twice in the text.
                        dayCodes += curDay;
                    }
                    // Trimming removes outer spaces only. If every label was blank, or no day rows
                    // matched, the text ends up empty.
                    dayCodes = dayCodes.Trim();
                    // An empty label text leaves days empty, so a section with no met-day records
                    // gets no suffix even when other sections share its slot.
                    if (dayCodes != "")
                        days = " - Days: " + dayCodes; // Example: Days: RV
                }
                
                // Outer dispatch on the grading scheme. Each case picks terms from the section's
                // term code and adds them with NewRow and Rows.Add. With use_default_term_code
                // false it writes every such term. With it true it writes only those terms whose
                // gate lists default_term_code. A scheme id without a case leaves the switch with
                // nothing written.
                switch(gradingSchemeID)
                {
                    // Schemes 1 to 4 use quarter grading. A term code 2 section yields Qtr 1 and
                    // Qtr 2 (grade terms 4 and 5), a term code 3 section yields Qtr 3 and Qtr 4 (6
                    // and 7), and any other term code yields nothing. Schemes 2 and 4 add semester
                    // exams (19 and 20). Schemes 1 and 3 add a year exam (18).
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // First-half section. Both halves are tested with separate ifs rather than
                        // else-if, but termCode holds one value, so at most one half runs for a
                        // given row.
                        if (termCode == 2)
                        {
                            // With no default term both quarters are written unconditionally. With
                            // a default term, the else branch gates each quarter on
                            // default_term_code.
                            if (!use_default_term_code)
                            {
                                #region QTR 1
                                // NewRow creates a detached row that has this table's seven
                                // columns. The row only joins the result when Rows.Add runs.
                                DataRow q1 = tblCourseSection.NewRow();
                                q1["CourseNumber"] = courseNum;
                                q1["SectionID"] = sectionId;
                                // Key suffix Y4 repeats GradeTermCode 4, so course 1234, section 2
                                // gives 1234X2Y4.
                                q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                // For course Biology in period 3 with no days suffix this is
                                // 'Biology - Per 3 - Qtr 1'.
                                q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                // Stores the section's term code, which is 2 here, not the
                                // quarter. The default-term filter at the end tests this value.
                                q1["CourseSectionTermCode"] = termCode;
                                q1["GradeTermCode"] = 4;
                                // The period text converts to the Int32 column, so '0' is stored
                                // for a section with no period.
                                q1["Period"] = period;
                                tblCourseSection.Rows.Add(q1);
                                #endregion QTR 1
                                
                                #region QTR 2
                                // Qtr 2 row, with grade term 5 and suffix Y5, appended directly
                                // after Qtr 1. The two stay adjacent only until the final sort
                                // regroups by grade term.
                                DataRow q2 = tblCourseSection.NewRow();
                                q2["CourseNumber"] = courseNum;
                                q2["SectionID"] = sectionId;
                                q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                q2["CourseSectionTermCode"] = termCode;
                                q2["GradeTermCode"] = 5;
                                q2["Period"] = period;
                                tblCourseSection.Rows.Add(q2);
                                #endregion QTR 2
                                
                                #region EXAM
                                // Exam rows are opt-in throughout the method. Every exam branch
                                // sits inside a show_exam test, so with show_exam false only term
                                // rows are returned.
                                if (show_exam)
                                {
                                    // Semester exams apply only to schemes 2 and 4. Schemes 1 and
                                    // 3 get the year exam further down instead. Example: scheme 2,
                                    // term code 2, no default term and show_exam on yields three
                                    // rows, with grade terms 4, 5 and 19.
                                    if (gradingSchemeID == 2 || gradingSchemeID == 4)
                                    {
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        // Y19 with grade term 19 is the Sem 1 Exam. The same code
                                        // is written by every Sem 1 exam branch of schemes 5 to 16
                                        // below.
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                #endregion EXAM
                            }
                            else
                            {
                                // Default-term gate for Qtr 1: the row is written only when
                                // default_term_code is 4 or 8. Default 5, for instance, skips Qtr
                                // 1 for this section, and default 6 or 7 writes nothing at all
                                // from a first-half section.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    #region QTR 1
                                    DataRow q1 = tblCourseSection.NewRow();
                                    q1["CourseNumber"] = courseNum;
                                    q1["SectionID"] = sectionId;
                                    q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                    q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                    q1["CourseSectionTermCode"] = termCode;
                                    q1["GradeTermCode"] = 4;
                                    q1["Period"] = period;
                                    tblCourseSection.Rows.Add(q1);
                                    #endregion QTR 1
                                }
                                // Gate for Qtr 2: default 5, 8 or 9. So default 8 writes both Qtr
                                // 1 and Qtr 2, default 4 writes only Qtr 1, and default 5 or 9
                                // writes only Qtr 2.
                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    #region QTR 2
                                    DataRow q2 = tblCourseSection.NewRow();
                                    q2["CourseNumber"] = courseNum;
                                    q2["SectionID"] = sectionId;
                                    q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                    q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                    q2["CourseSectionTermCode"] = termCode;
                                    q2["GradeTermCode"] = 5;
                                    q2["Period"] = period;
                                    tblCourseSection.Rows.Add(q2);
                                    #endregion QTR 2
                                    
                                    #region EXAM
                                    // The Sem 1 exam is nested in the Qtr 2 gate. With a default
                                    // term it is therefore written only for 5, 8 or 9, and still
                                    // only for schemes 2 and 4. Example: scheme 4, default 8,
                                    // show_exam on gives grade terms 4, 5 and 19.
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 2 || gradingSchemeID == 4)
                                        {
                                            DataRow sem1Exam = tblCourseSection.NewRow();
                                            sem1Exam["CourseNumber"] = courseNum;
                                            sem1Exam["SectionID"] = sectionId;
                                            sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                            sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                            sem1Exam["CourseSectionTermCode"] = termCode;
                                            sem1Exam["GradeTermCode"] = 19;
                                            sem1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem1Exam);
                                        }
                                    }
                                    #endregion EXAM
                                }
                            }
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        // Second-half section. Term code 3 gives Qtr 3 and Qtr 4, the Sem 2 exam
                        // for schemes 2 and 4, and the year exam for schemes 1 and 3.
                        if (termCode == 3)
                        {
                            // No default term: Qtr 3 and Qtr 4 are written unconditionally, then
                            // the Sem 2 exam if show_exam is set and the scheme is 2 or 4.
                            if (!use_default_term_code)
                            {
                                #region QTR 3
                                DataRow q3 = tblCourseSection.NewRow();
                                q3["CourseNumber"] = courseNum;
                                q3["SectionID"] = sectionId;
                                // Qtr 3 uses suffix Y6 and grade term 6, e.g. 1234X2Y6 for course
                                // 1234, section 2.
                                q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                q3["CourseSectionTermCode"] = termCode;
                                q3["GradeTermCode"] = 6;
                                q3["Period"] = period;
                                tblCourseSection.Rows.Add(q3);
                                #endregion QTR 3
                                
                                #region QTR 4
                                DataRow q4 = tblCourseSection.NewRow();
                                q4["CourseNumber"] = courseNum;
                                q4["SectionID"] = sectionId;
                                // Qtr 4 uses suffix Y7 and grade term 7.
                                q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                q4["CourseSectionTermCode"] = termCode;
                                q4["GradeTermCode"] = 7;
                                q4["Period"] = period;
                                tblCourseSection.Rows.Add(q4);
                                #endregion QTR 4
                                
                                #region S2 EXAM
                                if (show_exam)
                                {
                                    // Same scheme 2 and 4 rule as the Sem 1 exam, here with grade
                                    // term 20.
                                    if (gradingSchemeID == 2 || gradingSchemeID == 4)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                #endregion S2 EXAM
                            }
                            else
                            {
                                // Gate for Qtr 3: default 6, 9 or 10. With default 10 this section
                                // gets Qtr 3 and Qtr 4. With 9 it gets only Qtr 3, and with 6 also
                                // only Qtr 3.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    #region QTR 3
                                    DataRow q3 = tblCourseSection.NewRow();
                                    q3["CourseNumber"] = courseNum;
                                    q3["SectionID"] = sectionId;
                                    q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                    q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                    q3["CourseSectionTermCode"] = termCode;
                                    q3["GradeTermCode"] = 6;
                                    q3["Period"] = period;
                                    tblCourseSection.Rows.Add(q3);
                                    #endregion QTR 3
                                }
                                
                                // Gate for Qtr 4 and, nested inside it, the Sem 2 exam: default 7
                                // or 10. Example: scheme 2, default 7, show_exam on gives grade
                                // terms 7 and 20 from this section.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    #region QTR 4
                                    DataRow q4 = tblCourseSection.NewRow();
                                    q4["CourseNumber"] = courseNum;
                                    q4["SectionID"] = sectionId;
                                    q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                    q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                    q4["CourseSectionTermCode"] = termCode;
                                    q4["GradeTermCode"] = 7;
                                    q4["Period"] = period;
                                    tblCourseSection.Rows.Add(q4);
                                    #endregion QTR 4
                                    
                                    #region S2 EXAM
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 2 || gradingSchemeID == 4)
                                        {
                                            // Sem 2 Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 20;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                    #endregion S2 EXAM
                                }
                            }
                            
                            #region YEARLONG EXAM
                            // The year exam sits only in the term code 3 branch, so it is written
                            // from second-half sections. A scheme 1 or 3 section with term code 2
                            // never produces it.
                            if (show_exam)
                            {
                                // Schemes 1 and 3 only, the complement of the semester-exam
                                // schemes 2 and 4 within this case.
                                if (gradingSchemeID == 1 || gradingSchemeID == 3)
                                {
                                    // With a default term the year exam needs default 7 or 10, the
                                    // same values that admit Qtr 4.
                                    if (use_default_term_code)
                                    {
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            // Year Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            // Y18 with grade term 18 is the Year Exam written by
                                            // schemes 1, 3, 5, 7, 9 and 11. Schemes 22, 24, 26 and
                                            // 28 write 34 for their year exam instead.
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 18;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                    else
                                    {
                                        // Reached only when use_default_term_code is false, so
                                        // this inner test always holds and the year exam is
                                        // written whenever show_exam is set.
                                        if (!use_default_term_code)
                                        {
                                            // Year Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 18;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                }
                            }
                            #endregion YEARLONG EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the scheme switch. A scheme 1 to 4 section whose term code is
                        // neither 2 nor 3 has written nothing.
                        break;
                    // Schemes 5 to 8 give each half three hex terms. Term code 2 gives Hex 1 to 3
                    // (grade terms 11 to 13) and term code 3 gives Hex 4 to 6 (14 to 16). Schemes
                    // 6 and 8 add semester exams, schemes 5 and 7 a year exam.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        if (termCode == 2)
                        {
                            #region Hexamester
                            // No default term: all three first-half hex rows, then the Sem 1 exam
                            // when show_exam is set and the scheme is 6 or 8.
                            if (!use_default_term_code)
                            {
                                #region HEX 1
                                DataRow hex1 = tblCourseSection.NewRow();
                                hex1["CourseNumber"] = courseNum;
                                hex1["SectionID"] = sectionId;
                                // Hex 1 uses suffix Y11 and grade term 11, e.g. 1234X2Y11 for
                                // course 1234, section 2.
                                hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                hex1["CourseSectionTermCode"] = termCode;
                                hex1["GradeTermCode"] = 11;
                                hex1["Period"] = period;
                                tblCourseSection.Rows.Add(hex1);
                                #endregion HEX 1
                                
                                #region HEX 2
                                DataRow hex2 = tblCourseSection.NewRow();
                                hex2["CourseNumber"] = courseNum;
                                hex2["SectionID"] = sectionId;
                                // Hex 2 uses suffix Y12 and grade term 12.
                                hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                hex2["CourseSectionTermCode"] = termCode;
                                hex2["GradeTermCode"] = 12;
                                hex2["Period"] = period;
                                tblCourseSection.Rows.Add(hex2);
                                #endregion HEX 2
                                
                                #region HEX 3
                                DataRow hex3 = tblCourseSection.NewRow();
                                hex3["CourseNumber"] = courseNum;
                                hex3["SectionID"] = sectionId;
                                // Hex 3 uses suffix Y13 and grade term 13.
                                hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                hex3["CourseSectionTermCode"] = termCode;
                                hex3["GradeTermCode"] = 13;
                                hex3["Period"] = period;
                                tblCourseSection.Rows.Add(hex3);
                                #endregion HEX 3
                                
                                #region S1 EXAM
                                if (show_exam)
                                {
                                    // Semester exam only for schemes 6 and 8. Example: scheme 6,
                                    // term code 2, no default and show_exam on give grade terms
                                    // 11, 12, 13 and 19.
                                    if (gradingSchemeID == 6 || gradingSchemeID == 8)
                                    {
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                #endregion S1 EXAM
                            }
                            else
                            {
                                // Gate for Hex 1: default 4 or 8.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    #region HEX 1
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion HEX 1
                                }
                                // Gate for Hex 2: default 4, 5 or 8, overlapping both neighbours.
                                // Default 4 gives Hex 1 and Hex 2, default 5 gives Hex 2 and Hex
                                // 3, and default 8 gives Hex 1 and Hex 2.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    #region HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion HEX 2
                                }
                                // Gate for Hex 3, with the Sem 1 exam nested inside it: default 5
                                // or 9. Default 9 gives Hex 3 alone from a first-half section,
                                // plus the exam for schemes 6 and 8 when show_exam is on.
                                if (default_term_code == 5 || default_term_code == 9)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion HEX 3
                                    
                                    #region S1 EXAM
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 6 || gradingSchemeID == 8)
                                        {
                                            DataRow sem1Exam = tblCourseSection.NewRow();
                                            sem1Exam["CourseNumber"] = courseNum;
                                            sem1Exam["SectionID"] = sectionId;
                                            sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                            sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                            sem1Exam["CourseSectionTermCode"] = termCode;
                                            sem1Exam["GradeTermCode"] = 19;
                                            sem1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem1Exam);
                                        }
                                    }
                                    #endregion S1 EXAM
                                }
                            }
                            #endregion Hexamester
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        if (termCode == 3)
                        {
                            // No default term: Hex 4, Hex 5 and Hex 6, then the Sem 2 exam for
                            // schemes 6 and 8 when show_exam is set.
                            if (!use_default_term_code)
                            {
                                #region HEX 4
                                DataRow hex4 = tblCourseSection.NewRow();
                                hex4["CourseNumber"] = courseNum;
                                hex4["SectionID"] = sectionId;
                                // Hex 4 uses suffix Y14 and grade term 14.
                                hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                hex4["CourseSectionTermCode"] = termCode;
                                hex4["GradeTermCode"] = 14;
                                hex4["Period"] = period;
                                tblCourseSection.Rows.Add(hex4);
                                #endregion HEX 4
                                
                                #region HEX 5
                                DataRow hex5 = tblCourseSection.NewRow();
                                hex5["CourseNumber"] = courseNum;
                                hex5["SectionID"] = sectionId;
                                // Hex 5 uses suffix Y15 and grade term 15.
                                hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                hex5["CourseSectionTermCode"] = termCode;
                                hex5["GradeTermCode"] = 15;
                                hex5["Period"] = period;
                                tblCourseSection.Rows.Add(hex5);
                                #endregion HEX 5
                                
                                #region HEX 6
                                DataRow hex6 = tblCourseSection.NewRow();
                                hex6["CourseNumber"] = courseNum;
                                hex6["SectionID"] = sectionId;
                                // Hex 6 uses suffix Y16 and grade term 16.
                                hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                hex6["CourseSectionTermCode"] = termCode;
                                hex6["GradeTermCode"] = 16;
                                hex6["Period"] = period;
                                tblCourseSection.Rows.Add(hex6);
                                #endregion HEX 6
                                
                                #region S2 EXAM
                                if (show_exam)
                                {
                                    // Sem 2 exam, grade term 20, for schemes 6 and 8 only.
                                    if (gradingSchemeID == 6 || gradingSchemeID == 8)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                #endregion S2 EXAM
                            }
                            else
                            {
                                // Gate for Hex 4: default 6, 9 or 10.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    #region HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion HEX 4
                                }
                                
                                // Gate for Hex 5: default 6, 7 or 10. Default 10 therefore writes
                                // Hex 4, 5 and 6, default 6 writes Hex 4 and 5, default 7 writes
                                // Hex 5 and 6, and default 9 writes only Hex 4.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion HEX 5
                                }
                                
                                // Gate for Hex 6 and, nested inside it, the Sem 2 exam: default 7
                                // or 10.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    #region HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion HEX 6
                                    
                                    #region S2 EXAM
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 6 || gradingSchemeID == 8)
                                        {
                                            // Sem 2 Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 20;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                    #endregion S2 EXAM
                                }
                            }
                            
                            #region YEARLONG EXAM
                            if (show_exam)
                            {
                                // Year exam for schemes 5 and 7, written only from term code 3
                                // sections and gated like the year exam of the quarter schemes.
                                if (gradingSchemeID == 5 || gradingSchemeID == 7)
                                {
                                    if (use_default_term_code)
                                    {
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            // Year Exam
                                            DataRow hexYrExam = tblCourseSection.NewRow();
                                            hexYrExam["CourseNumber"] = courseNum;
                                            hexYrExam["SectionID"] = sectionId;
                                            hexYrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            hexYrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            hexYrExam["CourseSectionTermCode"] = termCode;
                                            hexYrExam["GradeTermCode"] = 18;
                                            hexYrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(hexYrExam);
                                        }
                                    }
                                    else
                                    {
                                        // Only reached with use_default_term_code false, so here
                                        // the year exam is always written when show_exam is on.
                                        if (!use_default_term_code)
                                        {
                                            // Year Exam
                                            DataRow hexYrExam = tblCourseSection.NewRow();
                                            hexYrExam["CourseNumber"] = courseNum;
                                            hexYrExam["SectionID"] = sectionId;
                                            hexYrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            hexYrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            hexYrExam["CourseSectionTermCode"] = termCode;
                                            hexYrExam["GradeTermCode"] = 18;
                                            hexYrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(hexYrExam);
                                        }
                                    }
                                }
                            }
                            #endregion YEARLONG EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the switch. For schemes 5 to 8, term codes other than 2 and 3
                        // wrote nothing.
                        break;
                    // Schemes 9 and 10 use semester grading. Term code 2 gives Sem 1 (grade term
                    // 2) and term code 3 gives Sem 2 (grade term 3). Scheme 10 adds both semester
                    // exams, and scheme 9 adds a year exam instead.
                    case 9:
                    case 10:
                        if (termCode == 2)
                        {
                            // No default term: Sem 1 is written unconditionally, then its exam for
                            // scheme 10 when show_exam is set.
                            if (!use_default_term_code)
                            {
                                #region FIRST SEMESTER
                                DataRow fstSem = tblCourseSection.NewRow();
                                fstSem["CourseNumber"] = courseNum;
                                fstSem["SectionID"] = sectionId;
                                // Sem 1 uses suffix Y2 and grade term 2, e.g. 1234X2Y2 for course
                                // 1234, section 2.
                                fstSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y2";
                                fstSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1";
                                fstSem["CourseSectionTermCode"] = termCode;
                                fstSem["GradeTermCode"] = 2;
                                fstSem["Period"] = period;
                                tblCourseSection.Rows.Add(fstSem);
                                #endregion FIRST SEMESTER
                                
                                #region S1 EXAM
                                if (show_exam)
                                {
                                    // Only scheme 10 carries semester exams. Scheme 9 relies on
                                    // the year exam written from its term code 3 sections.
                                    if (gradingSchemeID == 10)
                                    {
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                #endregion S1 EXAM
                            }
                            else // use_default_term_code==True
                            {
                                // Gate for Sem 1 and its nested exam: default 4, 5, 8 or 9.
                                // Default 6, for instance, writes nothing from a first-half
                                // section.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    #region FIRST SEMESTER
                                    DataRow fstSem = tblCourseSection.NewRow();
                                    fstSem["CourseNumber"] = courseNum;
                                    fstSem["SectionID"] = sectionId;
                                    fstSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y2";
                                    fstSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1";
                                    fstSem["CourseSectionTermCode"] = termCode;
                                    fstSem["GradeTermCode"] = 2;
                                    fstSem["Period"] = period;
                                    tblCourseSection.Rows.Add(fstSem);
                                    #endregion FIRST SEMESTER
                                    
                                    #region S1 EXAM
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 10)
                                        {
                                            DataRow sem1Exam = tblCourseSection.NewRow();
                                            sem1Exam["CourseNumber"] = courseNum;
                                            sem1Exam["SectionID"] = sectionId;
                                            sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                            sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                            sem1Exam["CourseSectionTermCode"] = termCode;
                                            sem1Exam["GradeTermCode"] = 19;
                                            sem1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem1Exam);
                                        }
                                    }
                                    #endregion S1 EXAM
                                }
                            }
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        if (termCode == 3)
                        {
                            // No default term: Sem 2 and, for scheme 10 with show_exam on, the Sem
                            // 2 exam.
                            if (!use_default_term_code)
                            {
                                #region SECOND SEMESTER
                                DataRow secSem = tblCourseSection.NewRow();
                                secSem["CourseNumber"] = courseNum;
                                secSem["SectionID"] = sectionId;
                                // Sem 2 uses suffix Y3 and grade term 3.
                                secSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y3";
                                secSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2";
                                secSem["CourseSectionTermCode"] = termCode;
                                secSem["GradeTermCode"] = 3;
                                secSem["Period"] = period;
                                tblCourseSection.Rows.Add(secSem);
                                #endregion SECOND SEMESTER
                                
                                #region S2 EXAM
                                if (show_exam)
                                {
                                    if (gradingSchemeID == 10)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                #endregion S2 EXAM
                            }
                            else
                            {
                                // Gate for Sem 2 and its exam: default 6, 7, 9 or 10. Default 9 is
                                // in both semester gates, so it admits Sem 1 rows from term code 2
                                // sections and Sem 2 rows from term code 3 sections.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
                                {
                                    #region SECOND SEMESTER
                                    DataRow secSem = tblCourseSection.NewRow();
                                    secSem["CourseNumber"] = courseNum;
                                    secSem["SectionID"] = sectionId;
                                    secSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y3";
                                    secSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2";
                                    secSem["CourseSectionTermCode"] = termCode;
                                    secSem["GradeTermCode"] = 3;
                                    secSem["Period"] = period;
                                    tblCourseSection.Rows.Add(secSem);
                                    #endregion SECOND SEMESTER
                                    
                                    #region S2 EXAM
                                    if (show_exam)
                                    {
                                        if (gradingSchemeID == 10)
                                        {
                                            // Sem 2 Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 20;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                    #endregion S2 EXAM
                                }
                            }
                            
                            #region YEARLONG EXAM
                            if (show_exam)
                            {
                                // Scheme 9 year exam, written from term code 3 sections only.
                                if (gradingSchemeID == 9)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Default gate 7 or 10, the same as the other grade term
                                        // 18 year exams.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            // Year Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 18;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            // Year Exam
                                            DataRow sem2Exam = tblCourseSection.NewRow();
                                            sem2Exam["CourseNumber"] = courseNum;
                                            sem2Exam["SectionID"] = sectionId;
                                            sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                            sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                            sem2Exam["CourseSectionTermCode"] = termCode;
                                            sem2Exam["GradeTermCode"] = 18;
                                            sem2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(sem2Exam);
                                        }
                                    }
                                }
                            }
                            #endregion YEARLONG EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the switch after the semester schemes. Term codes other than 2
                        // and 3 wrote nothing.
                        break;
                    // Scheme 11 is one year-long grade, grade term 1. Neither the year row nor its
                    // exam looks at the section's term code, so each scheme 11 section row
                    // contributes them whatever that code is.
                    case 11:
                        // YEAR
                        if (!use_default_term_code)
                        {
                            // Entire Year
                            DataRow year = tblCourseSection.NewRow();
                            // Year row for the whole section, written with no gate when
                            // use_default_term_code is false.
                            year["CourseNumber"] = courseNum;
                            year["SectionID"] = sectionId;
                            // Suffix Y1 and grade term 1, e.g. 1234X2Y1.
                            year["CourseNumberSection"] = courseNum + "X" + sectionId + "Y1";
                            year["CourseSectionName"] = courseName + " - Per " + period + days + " - Year";
                            year["CourseSectionTermCode"] = termCode;
                            year["GradeTermCode"] = 1;
                            year["Period"] = period;
                            tblCourseSection.Rows.Add(year);
                        }
                        else
                        {
                            // With a default term, any value from 4 to 10 admits the year row.
                            // Other values write nothing.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 6 || default_term_code == 7 || default_term_code == 8 || default_term_code == 9 || default_term_code == 10)
                            {
                                // Entire Year
                                DataRow year = tblCourseSection.NewRow();
                                year["CourseNumber"] = courseNum;
                                year["SectionID"] = sectionId;
                                year["CourseNumberSection"] = courseNum + "X" + sectionId + "Y1";
                                year["CourseSectionName"] = courseName + " - Per " + period + days + " - Year";
                                year["CourseSectionTermCode"] = termCode;
                                year["GradeTermCode"] = 1;
                                year["Period"] = period;
                                tblCourseSection.Rows.Add(year);
                            }
                        }
                        
                        #region EXAM
                        // Year exam, grade term 18. With a default term it is written only for 7
                        // or 10, otherwise whenever show_exam is on.
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    // Year Exam
                                    DataRow hexYrExam = tblCourseSection.NewRow();
                                    hexYrExam["CourseNumber"] = courseNum;
                                    hexYrExam["SectionID"] = sectionId;
                                    hexYrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                    hexYrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                    hexYrExam["CourseSectionTermCode"] = termCode;
                                    hexYrExam["GradeTermCode"] = 18;
                                    hexYrExam["Period"] = period;
                                    tblCourseSection.Rows.Add(hexYrExam);
                                }
                            }
                            else
                            {
                                // Always true inside this else, so the exam depends on show_exam
                                // alone.
                                if (!use_default_term_code)
                                {
                                    // Year Exam
                                    DataRow hexYrExam = tblCourseSection.NewRow();
                                    hexYrExam["CourseNumber"] = courseNum;
                                    hexYrExam["SectionID"] = sectionId;
                                    hexYrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y18";
                                    hexYrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                    hexYrExam["CourseSectionTermCode"] = termCode;
                                    hexYrExam["GradeTermCode"] = 18;
                                    hexYrExam["Period"] = period;
                                    tblCourseSection.Rows.Add(hexYrExam);
                                }
                            }
                        }
                        #endregion EXAM
                        // Ends scheme 11. Its rows were written once per section row, independent
                        // of term code.
                        break;
                    // Schemes 12 and 13 use quarters like schemes 1 to 4. Here both schemes get
                    // both semester exams, and the exams are gated separately from the quarter
                    // rows.
                    case 12:
                    case 13:
                        if (termCode == 2)
                        {
                            #region Q1 Q2
                            // No default term: Qtr 1 and Qtr 2 are written unconditionally.
                            if (!use_default_term_code)
                            {
                                DataRow q1 = tblCourseSection.NewRow();
                                q1["CourseNumber"] = courseNum;
                                q1["SectionID"] = sectionId;
                                // Same key layout as schemes 1 to 4: Y4 and grade term 4 for Qtr
                                // 1.
                                q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                q1["CourseSectionTermCode"] = termCode;
                                q1["GradeTermCode"] = 4;
                                q1["Period"] = period;
                                tblCourseSection.Rows.Add(q1);
                                
                                #region Q2
                                DataRow q2 = tblCourseSection.NewRow();
                                q2["CourseNumber"] = courseNum;
                                q2["SectionID"] = sectionId;
                                q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                q2["CourseSectionTermCode"] = termCode;
                                q2["GradeTermCode"] = 5;
                                q2["Period"] = period;
                                tblCourseSection.Rows.Add(q2);
                                #endregion Q2
                            }
                            else
                            {
                                // Gate for Qtr 1: default 4 or 8.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    #region Q1
                                    DataRow q1 = tblCourseSection.NewRow();
                                    q1["CourseNumber"] = courseNum;
                                    q1["SectionID"] = sectionId;
                                    q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                    q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                    q1["CourseSectionTermCode"] = termCode;
                                    q1["GradeTermCode"] = 4;
                                    q1["Period"] = period;
                                    tblCourseSection.Rows.Add(q1);
                                    #endregion Q1
                                }
                                // Gate for Qtr 2: default 5, 8 or 9.
                                if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    #region Q2
                                    DataRow q2 = tblCourseSection.NewRow();
                                    q2["CourseNumber"] = courseNum;
                                    q2["SectionID"] = sectionId;
                                    q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                    q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                    q2["CourseSectionTermCode"] = termCode;
                                    q2["GradeTermCode"] = 5;
                                    q2["Period"] = period;
                                    tblCourseSection.Rows.Add(q2);
                                    #endregion Q2
                                }
                            }
                            #endregion Q1 Q2
                            
                            #region Q2 EXAM
                            // This Sem 1 exam is not nested in a quarter gate. With a default term
                            // it needs 5 or 9, so default 8 writes Qtr 1 and Qtr 2 but no exam,
                            // while default 9 writes Qtr 2 and the exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                else
                                {
                                    // Only reached with no default term, so the inner test always
                                    // passes and the exam is written whenever show_exam is set.
                                    if (!use_default_term_code)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                            }
                            #endregion Q2 EXAM
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        // Second half: Qtr 3 and Qtr 4 from term code 3 sections, then the Sem 2
                        // exam.
                        if (termCode == 3)
                        {
                            #region Q3 Q4
                            if (!use_default_term_code)
                            {
                                DataRow q3 = tblCourseSection.NewRow();
                                q3["CourseNumber"] = courseNum;
                                q3["SectionID"] = sectionId;
                                q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                q3["CourseSectionTermCode"] = termCode;
                                q3["GradeTermCode"] = 6;
                                q3["Period"] = period;
                                tblCourseSection.Rows.Add(q3);
                                
                                #region Q4
                                DataRow q4 = tblCourseSection.NewRow();
                                q4["CourseNumber"] = courseNum;
                                q4["SectionID"] = sectionId;
                                q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                q4["CourseSectionTermCode"] = termCode;
                                q4["GradeTermCode"] = 7;
                                q4["Period"] = period;
                                tblCourseSection.Rows.Add(q4);
                                #endregion Q4
                            }
                            else
                            {
                                // Gate for Qtr 3: default 6, 9 or 10.
                                if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                {
                                    #region Q3
                                    DataRow q3 = tblCourseSection.NewRow();
                                    q3["CourseNumber"] = courseNum;
                                    q3["SectionID"] = sectionId;
                                    q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                    q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                    q3["CourseSectionTermCode"] = termCode;
                                    q3["GradeTermCode"] = 6;
                                    q3["Period"] = period;
                                    tblCourseSection.Rows.Add(q3);
                                    #endregion Q3
                                }
                                
                                // Gate for Qtr 4: default 7 or 10.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    #region Q4
                                    DataRow q4 = tblCourseSection.NewRow();
                                    q4["CourseNumber"] = courseNum;
                                    q4["SectionID"] = sectionId;
                                    q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                    q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                    q4["CourseSectionTermCode"] = termCode;
                                    q4["GradeTermCode"] = 7;
                                    q4["Period"] = period;
                                    tblCourseSection.Rows.Add(q4);
                                    #endregion Q4
                                }
                            }
                            #endregion Q3 Q4
                            
                            #region Q4 EXAM
                            // Sem 2 exam, grade term 20, for both schemes. With a default term it
                            // needs 7 or 10, so default 6 or 9 writes Qtr 3 without an exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                            }
                            #endregion Q4 EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the switch. For schemes 12 and 13, term codes other than 2 and 3
                        // wrote nothing.
                        break;
                    // Schemes 14 and 15 use hex terms like schemes 5 to 8. Here both schemes get
                    // semester exams, gated independently of the hex rows, and the Hex 4 gate
                    // leaves out default 10.
                    case 14:
                    case 15:
                        if (termCode == 2)
                        {
                            #region HEX 1 HEX 2 HEX 3
                            // No default term: Hex 1, Hex 2 and Hex 3 are written unconditionally.
                            if (!use_default_term_code)
                            {
                                DataRow hex1 = tblCourseSection.NewRow();
                                hex1["CourseNumber"] = courseNum;
                                hex1["SectionID"] = sectionId;
                                hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                hex1["CourseSectionTermCode"] = termCode;
                                hex1["GradeTermCode"] = 11;
                                hex1["Period"] = period;
                                tblCourseSection.Rows.Add(hex1);
                                
                                #region HEX 2
                                DataRow hex2 = tblCourseSection.NewRow();
                                hex2["CourseNumber"] = courseNum;
                                hex2["SectionID"] = sectionId;
                                hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                hex2["CourseSectionTermCode"] = termCode;
                                hex2["GradeTermCode"] = 12;
                                hex2["Period"] = period;
                                tblCourseSection.Rows.Add(hex2);
                                #endregion HEX 2
                                
                                #region HEX 3
                                DataRow hex3 = tblCourseSection.NewRow();
                                hex3["CourseNumber"] = courseNum;
                                hex3["SectionID"] = sectionId;
                                hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                hex3["CourseSectionTermCode"] = termCode;
                                hex3["GradeTermCode"] = 13;
                                hex3["Period"] = period;
                                tblCourseSection.Rows.Add(hex3);
                                #endregion HEX 3
                            }
                            else
                            {
                                // Gate for Hex 1: default 4 or 8.
                                if (default_term_code == 4 || default_term_code == 8)
                                {
                                    #region HEX 1
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion HEX 1
                                }
                                
                                // Gate for Hex 2: default 4, 5 or 8.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                {
                                    #region HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion HEX 2
                                }
                                
                                // Gate for Hex 3: default 5 or 9.
                                if (default_term_code == 5 || default_term_code == 9)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion HEX 3
                                }
                            }
                            
                            #region H1 EXAM
                            // Sem 1 exam, grade term 19. With a default term it needs 5 or 9, so
                            // default 4 or 8 writes hex rows but no exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                            }
                            #endregion H1 EXAM
                            #endregion HEX 1 HEX 2 HEX 3
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        // Second half: Hex 4 to 6 from term code 3 sections, then the Sem 2 exam.
                        if (termCode == 3)
                        {
                            // No default term: Hex 4, 5 and 6 are written unconditionally, with
                            // grade terms 14 to 16.
                            if (!use_default_term_code)
                            {
                                #region HEX 4 HEX 5 HEX 6
                                DataRow hex4 = tblCourseSection.NewRow();
                                hex4["CourseNumber"] = courseNum;
                                hex4["SectionID"] = sectionId;
                                hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                hex4["CourseSectionTermCode"] = termCode;
                                hex4["GradeTermCode"] = 14;
                                hex4["Period"] = period;
                                tblCourseSection.Rows.Add(hex4);
                                
                                DataRow hex5 = tblCourseSection.NewRow();
                                hex5["CourseNumber"] = courseNum;
                                hex5["SectionID"] = sectionId;
                                hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                hex5["CourseSectionTermCode"] = termCode;
                                hex5["GradeTermCode"] = 15;
                                hex5["Period"] = period;
                                tblCourseSection.Rows.Add(hex5);
                                
                                DataRow hex6 = tblCourseSection.NewRow();
                                hex6["CourseNumber"] = courseNum;
                                hex6["SectionID"] = sectionId;
                                hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                hex6["CourseSectionTermCode"] = termCode;
                                hex6["GradeTermCode"] = 16;
                                hex6["Period"] = period;
                                tblCourseSection.Rows.Add(hex6);
                                #endregion HEX 4 HEX 5 HEX 6
                            }
                            else
                            {
                                // Gate for Hex 4: default 6 or 9 only. Unlike schemes 5 to 8,
                                // default 10 does not admit it, so default 10 writes only Hex 5
                                // and Hex 6 here.
                                if (default_term_code == 6 || default_term_code == 9)
                                {
                                    #region HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion HEX 4
                                }
                                
                                // Gate for Hex 5: default 6, 7 or 10.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion HEX 5
                                }
                                
                                // Gate for Hex 6: default 7 or 10.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    #region HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion HEX 6
                                }
                            }
                            
                            #region H2 EXAM
                            // Sem 2 exam, grade term 20. With a default term it needs 7 or 10.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                            }
                            #endregion H2 EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the switch after schemes 14 and 15.
                        break;
                    // Scheme 16 uses semesters like schemes 9 and 10, with both semester exams
                    // available and gated apart from the semester rows.
                    case 16:
                        if (termCode == 2)
                        {
                            #region FIRST SEMESTER
                            // No default term: Sem 1 is written unconditionally, with grade term 2
                            // and suffix Y2.
                            if (!use_default_term_code)
                            {
                                DataRow fstSem = tblCourseSection.NewRow();
                                fstSem["CourseNumber"] = courseNum;
                                fstSem["SectionID"] = sectionId;
                                fstSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y2";
                                fstSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1";
                                fstSem["CourseSectionTermCode"] = termCode;
                                fstSem["GradeTermCode"] = 2;
                                fstSem["Period"] = period;
                                tblCourseSection.Rows.Add(fstSem);
                            }
                            else
                            {
                                // Gate for Sem 1: default 4, 5, 8 or 9.
                                if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                {
                                    DataRow fstSem = tblCourseSection.NewRow();
                                    fstSem["CourseNumber"] = courseNum;
                                    fstSem["SectionID"] = sectionId;
                                    fstSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y2";
                                    fstSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1";
                                    fstSem["CourseSectionTermCode"] = termCode;
                                    fstSem["GradeTermCode"] = 2;
                                    fstSem["Period"] = period;
                                    tblCourseSection.Rows.Add(fstSem);
                                }
                            }
                            #endregion FIRST SEMESTER
                            
                            #region S1 EXAM
                            // Sem 1 exam. With a default term it needs 5 or 9, so default 4 or 8
                            // writes Sem 1 without an exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Sem 1 Exam
                                        DataRow sem1Exam = tblCourseSection.NewRow();
                                        sem1Exam["CourseNumber"] = courseNum;
                                        sem1Exam["SectionID"] = sectionId;
                                        sem1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y19";
                                        sem1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 1 Exam";
                                        sem1Exam["CourseSectionTermCode"] = termCode;
                                        sem1Exam["GradeTermCode"] = 19;
                                        sem1Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem1Exam);
                                    }
                                }
                            }
                            #endregion S1 EXAM
                        }
                        
                        #region YEARLONG GradingSchemeIDs
                        // Second half: Sem 2 from term code 3 sections, then its exam.
                        if (termCode == 3)
                        {
                            if (!use_default_term_code)
                            {
                                #region SECOND SEMESTER
                                DataRow secSem = tblCourseSection.NewRow();
                                secSem["CourseNumber"] = courseNum;
                                secSem["SectionID"] = sectionId;
                                secSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y3";
                                secSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2";
                                secSem["CourseSectionTermCode"] = termCode;
                                secSem["GradeTermCode"] = 3;
                                secSem["Period"] = period;
                                tblCourseSection.Rows.Add(secSem);
                                #endregion SECOND SEMESTER
                            }
                            else
                            {
                                // Gate for Sem 2: default 6, 7, 9 or 10.
                                if (default_term_code == 6 || default_term_code == 7 || default_term_code == 9 || default_term_code == 10)
                                {
                                    #region SECOND SEMESTER
                                    DataRow secSem = tblCourseSection.NewRow();
                                    secSem["CourseNumber"] = courseNum;
                                    secSem["SectionID"] = sectionId;
                                    secSem["CourseNumberSection"] = courseNum + "X" + sectionId + "Y3";
                                    secSem["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2";
                                    secSem["CourseSectionTermCode"] = termCode;
                                    secSem["GradeTermCode"] = 3;
                                    secSem["Period"] = period;
                                    tblCourseSection.Rows.Add(secSem);
                                    #endregion SECOND SEMESTER
                                }
                            }
                            
                            #region S2 EXAM
                            // Sem 2 exam. With a default term it needs 7 or 10, so default 6 or 9
                            // writes Sem 2 without its exam.
                            if (show_exam)
                            {
                                if (use_default_term_code)
                                {
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Sem 2 Exam
                                        DataRow sem2Exam = tblCourseSection.NewRow();
                                        sem2Exam["CourseNumber"] = courseNum;
                                        sem2Exam["SectionID"] = sectionId;
                                        sem2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y20";
                                        sem2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Sem 2 Exam";
                                        sem2Exam["CourseSectionTermCode"] = termCode;
                                        sem2Exam["GradeTermCode"] = 20;
                                        sem2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(sem2Exam);
                                    }
                                }
                            }
                            #endregion S2 EXAM
                        }
                        #endregion YEARLONG GradingSchemeIDs
                        // Leaves the switch after scheme 16.
                        break;
                    // Scheme 17 treats each section as a single quarter chosen by its term code: 4
                    // to 7 give Qtr 1 to Qtr 4 (grade terms 4 to 7), each with a matching quarter
                    // exam (21 to 24). Term codes outside 4 to 7 match no inner case and write
                    // nothing.
                    case 17:
                        switch(termCode)
                        {
                            case 4:
                                // No default term: the Qtr 1 row is written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region QTR 1
                                    DataRow q1 = tblCourseSection.NewRow();
                                    q1["CourseNumber"] = courseNum;
                                    q1["SectionID"] = sectionId;
                                    q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                    q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                    q1["CourseSectionTermCode"] = termCode;
                                    q1["GradeTermCode"] = 4;
                                    q1["Period"] = period;
                                    tblCourseSection.Rows.Add(q1);
                                    #endregion QTR 1
                                }
                                else
                                {
                                    // Gate for Qtr 1: default 4 or 8.
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        #region QTR 1
                                        DataRow q1 = tblCourseSection.NewRow();
                                        q1["CourseNumber"] = courseNum;
                                        q1["SectionID"] = sectionId;
                                        q1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y4";
                                        q1["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1";
                                        q1["CourseSectionTermCode"] = termCode;
                                        q1["GradeTermCode"] = 4;
                                        q1["Period"] = period;
                                        tblCourseSection.Rows.Add(q1);
                                        #endregion QTR 1
                                    }
                                }
                                
                                #region EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Qtr 1 exam uses the same gate as the Qtr 1 row,
                                        // default 4 or 8.
                                        if (default_term_code == 4 || default_term_code == 8)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            // Qtr 1 Exam uses suffix Y21 and grade term 21.
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y21";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 21;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                    else
                                    {
                                        // Only reached with no default term, so here the exam is
                                        // always written when show_exam is on.
                                        if (!use_default_term_code)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y21";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 1 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 21;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                }
                                #endregion
                                // Ends the term code 4 case. The outer break after the inner
                                // switch then leaves the scheme switch.
                                break;
                            case 5:
                                // No default term: the Qtr 2 row is written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region QTR 2
                                    DataRow q2 = tblCourseSection.NewRow();
                                    q2["CourseNumber"] = courseNum;
                                    q2["SectionID"] = sectionId;
                                    q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                    q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                    q2["CourseSectionTermCode"] = termCode;
                                    q2["GradeTermCode"] = 5;
                                    q2["Period"] = period;
                                    tblCourseSection.Rows.Add(q2);
                                    #endregion QTR 2
                                }
                                else
                                {
                                    // Gate for Qtr 2: default 5, 8 or 9.
                                    if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                    {
                                        #region QTR 2
                                        DataRow q2 = tblCourseSection.NewRow();
                                        q2["CourseNumber"] = courseNum;
                                        q2["SectionID"] = sectionId;
                                        q2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y5";
                                        q2["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2";
                                        q2["CourseSectionTermCode"] = termCode;
                                        q2["GradeTermCode"] = 5;
                                        q2["Period"] = period;
                                        tblCourseSection.Rows.Add(q2);
                                        #endregion QTR 2
                                    }
                                }
                                
                                #region EXAM
                                if (show_exam)
                                {
                                    // This test checks default_term_code without first looking at
                                    // use_default_term_code. The exam is written whenever
                                    // default_term_code is 5, 8 or 9, whatever the flag, and
                                    // otherwise only when the flag is false. Net effect: written
                                    // when no default term is in use, or when the default is 5, 8
                                    // or 9.
                                    if (default_term_code == 5 || default_term_code == 8 || default_term_code == 9)
                                    {
                                        DataRow qtrExam = tblCourseSection.NewRow();
                                        qtrExam["CourseNumber"] = courseNum;
                                        qtrExam["SectionID"] = sectionId;
                                        // Qtr 2 Exam uses suffix Y22 and grade term 22.
                                        qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y22";
                                        qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2 Exam";
                                        qtrExam["CourseSectionTermCode"] = termCode;
                                        qtrExam["GradeTermCode"] = 22;
                                        qtrExam["Period"] = period;
                                        tblCourseSection.Rows.Add(qtrExam);
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y22";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 2 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 22;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 6:
                                if (!use_default_term_code)
                                {
                                    #region QTR 3
                                    DataRow q3 = tblCourseSection.NewRow();
                                    q3["CourseNumber"] = courseNum;
                                    q3["SectionID"] = sectionId;
                                    q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                    q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                    q3["CourseSectionTermCode"] = termCode;
                                    q3["GradeTermCode"] = 6;
                                    q3["Period"] = period;
                                    tblCourseSection.Rows.Add(q3);
                                    #endregion QTR 3
                                }
                                else
                                {
                                    // Gate for Qtr 3: default 6, 9 or 10.
                                    if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                    {
                                        #region QTR 3
                                        DataRow q3 = tblCourseSection.NewRow();
                                        q3["CourseNumber"] = courseNum;
                                        q3["SectionID"] = sectionId;
                                        q3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y6";
                                        q3["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3";
                                        q3["CourseSectionTermCode"] = termCode;
                                        q3["GradeTermCode"] = 6;
                                        q3["Period"] = period;
                                        tblCourseSection.Rows.Add(q3);
                                        #endregion QTR 3
                                    }
                                }
                                
                                #region EXAM
                                if (show_exam)
                                {
                                    // Same shape as the Qtr 2 exam. The exam is written when
                                    // default_term_code is 6, 9 or 10, whatever the flag, and
                                    // otherwise only when no default term is in use.
                                    if (default_term_code == 6 || default_term_code == 9 || default_term_code == 10)
                                    {
                                        DataRow qtrExam = tblCourseSection.NewRow();
                                        qtrExam["CourseNumber"] = courseNum;
                                        qtrExam["SectionID"] = sectionId;
                                        // Qtr 3 Exam uses suffix Y23 and grade term 23.
                                        qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y23";
                                        qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3 Exam";
                                        qtrExam["CourseSectionTermCode"] = termCode;
                                        qtrExam["GradeTermCode"] = 23;
                                        qtrExam["Period"] = period;
                                        tblCourseSection.Rows.Add(qtrExam);
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y23";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 3 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 23;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 7:
                                if (!use_default_term_code)
                                {
                                    #region QTR 4
                                    DataRow q4 = tblCourseSection.NewRow();
                                    q4["CourseNumber"] = courseNum;
                                    q4["SectionID"] = sectionId;
                                    q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                    q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                    q4["CourseSectionTermCode"] = termCode;
                                    q4["GradeTermCode"] = 7;
                                    q4["Period"] = period;
                                    tblCourseSection.Rows.Add(q4);
                                    #endregion QTR 4
                                }
                                else
                                {
                                    // Gate for Qtr 4: default 7 or 10.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        #region QTR 4
                                        DataRow q4 = tblCourseSection.NewRow();
                                        q4["CourseNumber"] = courseNum;
                                        q4["SectionID"] = sectionId;
                                        q4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y7";
                                        q4["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4";
                                        q4["CourseSectionTermCode"] = termCode;
                                        q4["GradeTermCode"] = 7;
                                        q4["Period"] = period;
                                        tblCourseSection.Rows.Add(q4);
                                        #endregion QTR 4
                                    }
                                }
                                
                                #region EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Qtr 4 exam gate, default 7 or 10, tested only when a
                                        // default term is in use.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            // Qtr 4 Exam uses suffix Y24 and grade term 24.
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y24";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 24;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow qtrExam = tblCourseSection.NewRow();
                                            qtrExam["CourseNumber"] = courseNum;
                                            qtrExam["SectionID"] = sectionId;
                                            qtrExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y24";
                                            qtrExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Qtr 4 Exam";
                                            qtrExam["CourseSectionTermCode"] = termCode;
                                            qtrExam["GradeTermCode"] = 24;
                                            qtrExam["Period"] = period;
                                            tblCourseSection.Rows.Add(qtrExam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                        }
                        // Break for the outer scheme switch. The breaks inside the inner switch
                        // only leave the term code switch.
                        break;
                    // Schemes 18 and 19 use trimester sections that carry two hex terms each. Term
                    // code 8 gives Hex 1 and 2, term code 9 gives Hex 3 and 4, and term code 10
                    // gives Hex 5 and 6, each followed by that trimester's exam (grade terms 25 to
                    // 27).
                    case 18:
                    case 19:
                        switch(termCode)
                        {
                            case 8:
                                // No default term: both hex rows of the first trimester are
                                // written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region HEX 1
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    // Hex 1 keeps suffix Y11 and grade term 11, the same as in the
                                    // hex schemes above. A term code 8 section here and a term
                                    // code 2 section of scheme 5 therefore produce rows with the
                                    // same grade term.
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion HEX 1
                                    
                                    #region HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion HEX 1 & 2
                                }
                                else
                                {
                                    // Gate for Hex 1: default 4 or 8.
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        #region HEX 1
                                        DataRow hex1 = tblCourseSection.NewRow();
                                        hex1["CourseNumber"] = courseNum;
                                        hex1["SectionID"] = sectionId;
                                        hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                        hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                        hex1["CourseSectionTermCode"] = termCode;
                                        hex1["GradeTermCode"] = 11;
                                        hex1["Period"] = period;
                                        tblCourseSection.Rows.Add(hex1);
                                        #endregion HEX 1
                                    }
                                    
                                    // Gate for Hex 2: default 4, 5 or 8.
                                    if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                    {
                                        #region HEX 2
                                        DataRow hex2 = tblCourseSection.NewRow();
                                        hex2["CourseNumber"] = courseNum;
                                        hex2["SectionID"] = sectionId;
                                        hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                        hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                        hex2["CourseSectionTermCode"] = termCode;
                                        hex2["GradeTermCode"] = 12;
                                        hex2["Period"] = period;
                                        tblCourseSection.Rows.Add(hex2);
                                        #endregion HEX 2
                                    }
                                }
                                
                                #region TRI 1 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 1 exam gate: default 5 or 8. Default 4 writes Hex 1
                                        // and Hex 2 without the exam, and default 5 writes Hex 2
                                        // and the exam.
                                        if (default_term_code == 5 || default_term_code == 8)
                                        {
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            // Tri 1 Exam uses suffix Y25 and grade term 25.
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                    else
                                    {
                                        // Always true here because no default term is in use, so
                                        // the Tri 1 exam follows show_exam alone.
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 9:
                                // No default term: Hex 3 and Hex 4 are written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion HEX 3
                                    
                                    #region HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion HEX 3 & 4
                                }
                                else
                                {
                                    // Three separate single-value gates follow. Default 9 writes
                                    // both Hex 3 and Hex 4, default 5 writes only Hex 3, and
                                    // default 6 writes only Hex 4. Any other default writes
                                    // neither.
                                    if (default_term_code == 9)
                                    {
                                        #region HEX 3
                                        DataRow hex3 = tblCourseSection.NewRow();
                                        hex3["CourseNumber"] = courseNum;
                                        hex3["SectionID"] = sectionId;
                                        hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                        hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                        hex3["CourseSectionTermCode"] = termCode;
                                        hex3["GradeTermCode"] = 13;
                                        hex3["Period"] = period;
                                        tblCourseSection.Rows.Add(hex3);
                                        #endregion HEX 3
                                        
                                        #region HEX 4
                                        DataRow hex4 = tblCourseSection.NewRow();
                                        hex4["CourseNumber"] = courseNum;
                                        hex4["SectionID"] = sectionId;
                                        hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                        hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                        hex4["CourseSectionTermCode"] = termCode;
                                        hex4["GradeTermCode"] = 14;
                                        hex4["Period"] = period;
                                        tblCourseSection.Rows.Add(hex4);
                                        #endregion HEX 3 & 4
                                    }
                                    
                                    if (default_term_code == 5)
                                    {
                                        #region HEX 3
                                        DataRow hex3 = tblCourseSection.NewRow();
                                        hex3["CourseNumber"] = courseNum;
                                        hex3["SectionID"] = sectionId;
                                        hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                        hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                        hex3["CourseSectionTermCode"] = termCode;
                                        hex3["GradeTermCode"] = 13;
                                        hex3["Period"] = period;
                                        tblCourseSection.Rows.Add(hex3);
                                        #endregion HEX 3
                                    }
                                    
                                    if (default_term_code == 6)
                                    {
                                        #region HEX 4
                                        DataRow hex4 = tblCourseSection.NewRow();
                                        hex4["CourseNumber"] = courseNum;
                                        hex4["SectionID"] = sectionId;
                                        hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                        hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                        hex4["CourseSectionTermCode"] = termCode;
                                        hex4["GradeTermCode"] = 14;
                                        hex4["Period"] = period;
                                        tblCourseSection.Rows.Add(hex4);
                                        #endregion HEX 4
                                    }
                                }
                                
                                #region TRI 2 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 2 exam gate: default 6 or 9, so default 5 writes Hex
                                        // 3 without an exam.
                                        if (default_term_code == 6 || default_term_code == 9)
                                        {
                                            DataRow tri2Exam = tblCourseSection.NewRow();
                                            tri2Exam["CourseNumber"] = courseNum;
                                            tri2Exam["SectionID"] = sectionId;
                                            // Tri 2 Exam uses suffix Y26 and grade term 26.
                                            tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                            tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                            tri2Exam["CourseSectionTermCode"] = termCode;
                                            tri2Exam["GradeTermCode"] = 26;
                                            tri2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri2Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri2Exam = tblCourseSection.NewRow();
                                            tri2Exam["CourseNumber"] = courseNum;
                                            tri2Exam["SectionID"] = sectionId;
                                            tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                            tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                            tri2Exam["CourseSectionTermCode"] = termCode;
                                            tri2Exam["GradeTermCode"] = 26;
                                            tri2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri2Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 10:
                                // No default term: Hex 5 and Hex 6 are written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion HEX 5
                                    
                                    #region HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion HEX 5 & 6
                                }
                                else
                                {
                                    // Default 7 or 10 writes both Hex 5 and Hex 6.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        #region HEX 5
                                        DataRow hex5 = tblCourseSection.NewRow();
                                        hex5["CourseNumber"] = courseNum;
                                        hex5["SectionID"] = sectionId;
                                        hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                        hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                        hex5["CourseSectionTermCode"] = termCode;
                                        hex5["GradeTermCode"] = 15;
                                        hex5["Period"] = period;
                                        tblCourseSection.Rows.Add(hex5);
                                        #endregion HEX 5
                                        
                                        #region HEX 6
                                        DataRow hex6 = tblCourseSection.NewRow();
                                        hex6["CourseNumber"] = courseNum;
                                        hex6["SectionID"] = sectionId;
                                        hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                        hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                        hex6["CourseSectionTermCode"] = termCode;
                                        hex6["GradeTermCode"] = 16;
                                        hex6["Period"] = period;
                                        tblCourseSection.Rows.Add(hex6);
                                        #endregion HEX 5 & 6
                                    }
                                    
                                    // Default 6 writes Hex 5 alone. 6 is not in the gate above, so
                                    // Hex 5 is never written twice for one section row.
                                    if (default_term_code == 6)
                                    {
                                        #region HEX 5
                                        DataRow hex5 = tblCourseSection.NewRow();
                                        hex5["CourseNumber"] = courseNum;
                                        hex5["SectionID"] = sectionId;
                                        hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                        hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                        hex5["CourseSectionTermCode"] = termCode;
                                        hex5["GradeTermCode"] = 15;
                                        hex5["Period"] = period;
                                        tblCourseSection.Rows.Add(hex5);
                                        #endregion HEX 5
                                    }
                                }
                                
                                #region TRI 3 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 3 exam gate: default 7 or 10, so default 6 gives Hex
                                        // 5 without an exam.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            DataRow tri3Exam = tblCourseSection.NewRow();
                                            tri3Exam["CourseNumber"] = courseNum;
                                            tri3Exam["SectionID"] = sectionId;
                                            // Tri 3 Exam uses suffix Y27 and grade term 27.
                                            tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                            tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                            tri3Exam["CourseSectionTermCode"] = termCode;
                                            tri3Exam["GradeTermCode"] = 27;
                                            tri3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri3Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri3Exam = tblCourseSection.NewRow();
                                            tri3Exam["CourseNumber"] = courseNum;
                                            tri3Exam["SectionID"] = sectionId;
                                            tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                            tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                            tri3Exam["CourseSectionTermCode"] = termCode;
                                            tri3Exam["GradeTermCode"] = 27;
                                            tri3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri3Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                        }
                        // Outer break for schemes 18 and 19. Term codes other than 8, 9 and 10
                        // wrote nothing.
                        break;
                    // Scheme 20 uses plain trimesters. Term codes 8, 9 and 10 give Tri 1, 2 and 3
                    // (grade terms 8 to 10), each followed by its trimester exam (25 to 27).
                    case 20:
                        switch(termCode)
                        {
                            case 8:
                                // No default term: Tri 1 is written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region TRI 1
                                    DataRow tri1 = tblCourseSection.NewRow();
                                    tri1["CourseNumber"] = courseNum;
                                    tri1["SectionID"] = sectionId;
                                    // Tri 1 uses suffix Y8 and grade term 8, e.g. 1234X2Y8 for
                                    // course 1234, section 2.
                                    tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                    tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                    tri1["CourseSectionTermCode"] = termCode;
                                    tri1["GradeTermCode"] = 8;
                                    tri1["Period"] = period;
                                    tblCourseSection.Rows.Add(tri1);
                                    #endregion TRI 1
                                }
                                else
                                {
                                    // Gate for Tri 1: default 4, 5 or 8.
                                    if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                    {
                                        #region TRI 1
                                        DataRow tri1 = tblCourseSection.NewRow();
                                        tri1["CourseNumber"] = courseNum;
                                        tri1["SectionID"] = sectionId;
                                        tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                        tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                        tri1["CourseSectionTermCode"] = termCode;
                                        tri1["GradeTermCode"] = 8;
                                        tri1["Period"] = period;
                                        tblCourseSection.Rows.Add(tri1);
                                        #endregion TRI 1
                                    }
                                }
                                
                                #region TRI 1 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 1 exam gate: default 5 or 8, narrower than the row
                                        // gate, so default 4 writes Tri 1 without its exam.
                                        if (default_term_code == 5 || default_term_code == 8)
                                        {
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 9:
                                if (!use_default_term_code)
                                {
                                    #region TRI 2
                                    DataRow tri2 = tblCourseSection.NewRow();
                                    tri2["CourseNumber"] = courseNum;
                                    tri2["SectionID"] = sectionId;
                                    // Tri 2 uses suffix Y9 and grade term 9.
                                    tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                    tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                    tri2["CourseSectionTermCode"] = termCode;
                                    tri2["GradeTermCode"] = 9;
                                    tri2["Period"] = period;
                                    tblCourseSection.Rows.Add(tri2);
                                    #endregion TRI 2
                                }
                                else
                                {
                                    // Gate for Tri 2: default 5, 6 or 9.
                                    if (default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
                                    {
                                        #region TRI 2
                                        DataRow tri2 = tblCourseSection.NewRow();
                                        tri2["CourseNumber"] = courseNum;
                                        tri2["SectionID"] = sectionId;
                                        tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                        tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                        tri2["CourseSectionTermCode"] = termCode;
                                        tri2["GradeTermCode"] = 9;
                                        tri2["Period"] = period;
                                        tblCourseSection.Rows.Add(tri2);
                                        #endregion TRI 2
                                    }
                                }
                                
                                #region TRI 2 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 2 exam gate: default 6 or 9, so default 5 writes Tri
                                        // 2 alone.
                                        if (default_term_code == 6 || default_term_code == 9)
                                        {
                                            DataRow tri2Exam = tblCourseSection.NewRow();
                                            tri2Exam["CourseNumber"] = courseNum;
                                            tri2Exam["SectionID"] = sectionId;
                                            tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                            tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                            tri2Exam["CourseSectionTermCode"] = termCode;
                                            tri2Exam["GradeTermCode"] = 26;
                                            tri2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri2Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri2Exam = tblCourseSection.NewRow();
                                            tri2Exam["CourseNumber"] = courseNum;
                                            tri2Exam["SectionID"] = sectionId;
                                            tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                            tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                            tri2Exam["CourseSectionTermCode"] = termCode;
                                            tri2Exam["GradeTermCode"] = 26;
                                            tri2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri2Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 10:
                                if (!use_default_term_code)
                                {
                                    #region TRI 3
                                    DataRow tri3 = tblCourseSection.NewRow();
                                    tri3["CourseNumber"] = courseNum;
                                    tri3["SectionID"] = sectionId;
                                    // Tri 3 uses suffix Y10 and grade term 10.
                                    tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                    tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                    tri3["CourseSectionTermCode"] = termCode;
                                    tri3["GradeTermCode"] = 10;
                                    tri3["Period"] = period;
                                    tblCourseSection.Rows.Add(tri3);
                                    #endregion TRI 3
                                }
                                else
                                {
                                    // Gate for Tri 3: default 6, 7 or 10.
                                    if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                    {
                                        #region TRI 3
                                        DataRow tri3 = tblCourseSection.NewRow();
                                        tri3["CourseNumber"] = courseNum;
                                        tri3["SectionID"] = sectionId;
                                        tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                        tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                        tri3["CourseSectionTermCode"] = termCode;
                                        tri3["GradeTermCode"] = 10;
                                        tri3["Period"] = period;
                                        tblCourseSection.Rows.Add(tri3);
                                        #endregion TRI 3
                                    }
                                }
                                
                                #region TRI 3 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // Tri 3 exam gate: default 7 or 10, so default 6 writes
                                        // Tri 3 alone.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            DataRow tri3Exam = tblCourseSection.NewRow();
                                            tri3Exam["CourseNumber"] = courseNum;
                                            tri3Exam["SectionID"] = sectionId;
                                            tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                            tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                            tri3Exam["CourseSectionTermCode"] = termCode;
                                            tri3Exam["GradeTermCode"] = 27;
                                            tri3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri3Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow tri3Exam = tblCourseSection.NewRow();
                                            tri3Exam["CourseNumber"] = courseNum;
                                            tri3Exam["SectionID"] = sectionId;
                                            tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                            tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                            tri3Exam["CourseSectionTermCode"] = termCode;
                                            tri3Exam["GradeTermCode"] = 27;
                                            tri3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri3Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                        }
                        // Outer break for scheme 20. Term codes other than 8 to 10 wrote nothing.
                        break;
                    // Scheme 21 treats each section as one hex term chosen by its term code: 11 to
                    // 16 give Hex 1 to 6 (grade terms 11 to 16), each with a hex exam (28 to 33).
                    // Other term codes match no inner case.
                    case 21:
                        switch(termCode)
                        {
                            case 11:
                                // No default term: Hex 1 is written unconditionally.
                                if (!use_default_term_code)
                                {
                                    #region HEX 1
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion HEX 1
                                }
                                else
                                {
                                    // Gate for Hex 1: default 4 or 8.
                                    if (default_term_code == 4 || default_term_code == 8)
                                    {
                                        #region HEX 1 (q1)
                                        DataRow hex1 = tblCourseSection.NewRow();
                                        hex1["CourseNumber"] = courseNum;
                                        hex1["SectionID"] = sectionId;
                                        hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                        hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                        hex1["CourseSectionTermCode"] = termCode;
                                        hex1["GradeTermCode"] = 11;
                                        hex1["Period"] = period;
                                        tblCourseSection.Rows.Add(hex1);
                                        #endregion
                                    }
                                }
                                
                                #region q1 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 1 exam uses the same gate as the row, default 4
                                        // or 8.
                                        if (default_term_code == 4 || default_term_code == 8)
                                        {
                                            DataRow hex1Exam = tblCourseSection.NewRow();
                                            hex1Exam["CourseNumber"] = courseNum;
                                            hex1Exam["SectionID"] = sectionId;
                                            // Hex 1 Exam uses suffix Y28 and grade term 28.
                                            hex1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y28";
                                            hex1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1 Exam";
                                            hex1Exam["CourseSectionTermCode"] = termCode;
                                            hex1Exam["GradeTermCode"] = 28;
                                            hex1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex1Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex1Exam = tblCourseSection.NewRow();
                                            hex1Exam["CourseNumber"] = courseNum;
                                            hex1Exam["SectionID"] = sectionId;
                                            hex1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y28";
                                            hex1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1 Exam";
                                            hex1Exam["CourseSectionTermCode"] = termCode;
                                            hex1Exam["GradeTermCode"] = 28;
                                            hex1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex1Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 12:
                                if (!use_default_term_code)
                                {
                                    #region HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion HEX 2
                                }
                                else
                                {
                                    // Gate for Hex 2: default 4, 5 or 8.
                                    if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                                    {
                                        #region HEX 2 (q2)
                                        DataRow hex2 = tblCourseSection.NewRow();
                                        hex2["CourseNumber"] = courseNum;
                                        hex2["SectionID"] = sectionId;
                                        hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                        hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                        hex2["CourseSectionTermCode"] = termCode;
                                        hex2["GradeTermCode"] = 12;
                                        hex2["Period"] = period;
                                        tblCourseSection.Rows.Add(hex2);
                                        #endregion
                                    }
                                }
                                
                                #region q2 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 2 exam gate is narrower, default 5 or 8, so
                                        // default 4 writes Hex 2 without its exam.
                                        if (default_term_code == 5 || default_term_code == 8)
                                        {
                                            DataRow hex2Exam = tblCourseSection.NewRow();
                                            hex2Exam["CourseNumber"] = courseNum;
                                            hex2Exam["SectionID"] = sectionId;
                                            // Hex 2 Exam uses suffix Y29 and grade term 29.
                                            hex2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y29";
                                            hex2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2 Exam";
                                            hex2Exam["CourseSectionTermCode"] = termCode;
                                            hex2Exam["GradeTermCode"] = 29;
                                            hex2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex2Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex2Exam = tblCourseSection.NewRow();
                                            hex2Exam["CourseNumber"] = courseNum;
                                            hex2Exam["SectionID"] = sectionId;
                                            hex2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y29";
                                            hex2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2 Exam";
                                            hex2Exam["CourseSectionTermCode"] = termCode;
                                            hex2Exam["GradeTermCode"] = 29;
                                            hex2Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex2Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 13:
                                if (!use_default_term_code)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion HEX 3
                                }
                                else
                                {
                                    // Gate for Hex 3: default 5 or 9.
                                    if (default_term_code == 5 || default_term_code == 9)
                                    {
                                        #region HEX 3 (q3)
                                        DataRow hex3 = tblCourseSection.NewRow();
                                        hex3["CourseNumber"] = courseNum;
                                        hex3["SectionID"] = sectionId;
                                        hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                        hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                        hex3["CourseSectionTermCode"] = termCode;
                                        hex3["GradeTermCode"] = 13;
                                        hex3["Period"] = period;
                                        tblCourseSection.Rows.Add(hex3);
                                        #endregion
                                    }
                                }
                                
                                #region q3 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 3 exam uses the same gate as the row, default 5
                                        // or 9.
                                        if (default_term_code == 5 || default_term_code == 9)
                                        {
                                            DataRow hex3Exam = tblCourseSection.NewRow();
                                            hex3Exam["CourseNumber"] = courseNum;
                                            hex3Exam["SectionID"] = sectionId;
                                            // Hex 3 Exam uses suffix Y30 and grade term 30.
                                            hex3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y30";
                                            hex3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3 Exam";
                                            hex3Exam["CourseSectionTermCode"] = termCode;
                                            hex3Exam["GradeTermCode"] = 30;
                                            hex3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex3Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex3Exam = tblCourseSection.NewRow();
                                            hex3Exam["CourseNumber"] = courseNum;
                                            hex3Exam["SectionID"] = sectionId;
                                            hex3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y30";
                                            hex3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3 Exam";
                                            hex3Exam["CourseSectionTermCode"] = termCode;
                                            hex3Exam["GradeTermCode"] = 30;
                                            hex3Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex3Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 14:
                                if (!use_default_term_code)
                                {
                                    #region HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion HEX 4
                                }
                                else
                                {
                                    // Gate for Hex 4: default 6 or 9.
                                    if (default_term_code == 6 || default_term_code == 9)
                                    {
                                        #region HEX 4 (q4)
                                        DataRow hex4 = tblCourseSection.NewRow();
                                        hex4["CourseNumber"] = courseNum;
                                        hex4["SectionID"] = sectionId;
                                        hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                        hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                        hex4["CourseSectionTermCode"] = termCode;
                                        hex4["GradeTermCode"] = 14;
                                        hex4["Period"] = period;
                                        tblCourseSection.Rows.Add(hex4);
                                        #endregion
                                    }
                                }
                                
                                #region q4 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 4 exam uses the same gate, default 6 or 9.
                                        if (default_term_code == 6 || default_term_code == 9)
                                        {
                                            DataRow hex4Exam = tblCourseSection.NewRow();
                                            hex4Exam["CourseNumber"] = courseNum;
                                            hex4Exam["SectionID"] = sectionId;
                                            // Hex 4 Exam uses suffix Y31 and grade term 31.
                                            hex4Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y31";
                                            hex4Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4 Exam";
                                            hex4Exam["CourseSectionTermCode"] = termCode;
                                            hex4Exam["GradeTermCode"] = 31;
                                            hex4Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex4Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex4Exam = tblCourseSection.NewRow();
                                            hex4Exam["CourseNumber"] = courseNum;
                                            hex4Exam["SectionID"] = sectionId;
                                            hex4Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y31";
                                            hex4Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4 Exam";
                                            hex4Exam["CourseSectionTermCode"] = termCode;
                                            hex4Exam["GradeTermCode"] = 31;
                                            hex4Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex4Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 15:
                                if (!use_default_term_code)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion HEX 5
                                }
                                else
                                {
                                    // Gate for Hex 5: default 6, 7 or 10.
                                    if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                                    {
                                        #region HEX 5 (q5)
                                        DataRow hex5 = tblCourseSection.NewRow();
                                        hex5["CourseNumber"] = courseNum;
                                        hex5["SectionID"] = sectionId;
                                        hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                        hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                        hex5["CourseSectionTermCode"] = termCode;
                                        hex5["GradeTermCode"] = 15;
                                        hex5["Period"] = period;
                                        tblCourseSection.Rows.Add(hex5);
                                        #endregion
                                    }
                                }
                                
                                #region q5 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 5 exam gate is narrower, default 7 or 10, so
                                        // default 6 writes Hex 5 without its exam.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            DataRow hex5Exam = tblCourseSection.NewRow();
                                            hex5Exam["CourseNumber"] = courseNum;
                                            hex5Exam["SectionID"] = sectionId;
                                            // Hex 5 Exam uses suffix Y32 and grade term 32.
                                            hex5Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y32";
                                            hex5Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5 Exam";
                                            hex5Exam["CourseSectionTermCode"] = termCode;
                                            hex5Exam["GradeTermCode"] = 32;
                                            hex5Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex5Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex5Exam = tblCourseSection.NewRow();
                                            hex5Exam["CourseNumber"] = courseNum;
                                            hex5Exam["SectionID"] = sectionId;
                                            hex5Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y32";
                                            hex5Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5 Exam";
                                            hex5Exam["CourseSectionTermCode"] = termCode;
                                            hex5Exam["GradeTermCode"] = 32;
                                            hex5Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex5Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                            case 16:
                                if (!use_default_term_code)
                                {
                                    #region HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion HEX 6
                                }
                                else
                                {
                                    // Gate for Hex 6: default 7 or 10.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        #region HEX 6 (q6)
                                        DataRow hex6 = tblCourseSection.NewRow();
                                        hex6["CourseNumber"] = courseNum;
                                        hex6["SectionID"] = sectionId;
                                        hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                        hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                        hex6["CourseSectionTermCode"] = termCode;
                                        hex6["GradeTermCode"] = 16;
                                        hex6["Period"] = period;
                                        tblCourseSection.Rows.Add(hex6);
                                        #endregion
                                    }
                                }
                                
                                #region q6 EXAM
                                if (show_exam)
                                {
                                    if (use_default_term_code)
                                    {
                                        // The Hex 6 exam uses the same gate, default 7 or 10.
                                        if (default_term_code == 7 || default_term_code == 10)
                                        {
                                            DataRow hex6Exam = tblCourseSection.NewRow();
                                            hex6Exam["CourseNumber"] = courseNum;
                                            hex6Exam["SectionID"] = sectionId;
                                            // Hex 6 Exam uses suffix Y33 and grade term 33.
                                            hex6Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y33";
                                            hex6Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6 Exam";
                                            hex6Exam["CourseSectionTermCode"] = termCode;
                                            hex6Exam["GradeTermCode"] = 33;
                                            hex6Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex6Exam);
                                        }
                                    }
                                    else
                                    {
                                        if (!use_default_term_code)
                                        {
                                            DataRow hex6Exam = tblCourseSection.NewRow();
                                            hex6Exam["CourseNumber"] = courseNum;
                                            hex6Exam["SectionID"] = sectionId;
                                            hex6Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y33";
                                            hex6Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6 Exam";
                                            hex6Exam["CourseSectionTermCode"] = termCode;
                                            hex6Exam["GradeTermCode"] = 33;
                                            hex6Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(hex6Exam);
                                        }
                                    }
                                }
                                #endregion
                                break;
                        }
                        // Outer break for scheme 21. Term codes outside 11 to 16 wrote nothing.
                        break;
                    // Schemes 22 and 24 use trimester sections carrying two hex terms each, like
                    // schemes 18 and 19, but with a single year exam (grade term 34) instead of
                    // trimester exams. Here the flag is tested first and the term code inside it.
                    case 22:
                    case 24:
                        if (!use_default_term_code)
                        {
                            // No default term: term code 8 writes Hex 1 and 2, term code 9 writes
                            // Hex 3 and 4, and term code 10 writes Hex 5 and 6. The three tests
                            // exclude each other on termCode.
                            if (termCode == 8)
                            {
                                #region HEX 1
                                DataRow hex1 = tblCourseSection.NewRow();
                                hex1["CourseNumber"] = courseNum;
                                hex1["SectionID"] = sectionId;
                                hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                hex1["CourseSectionTermCode"] = termCode;
                                hex1["GradeTermCode"] = 11;
                                hex1["Period"] = period;
                                tblCourseSection.Rows.Add(hex1);
                                #endregion
                                
                                #region HEX 2
                                DataRow hex2 = tblCourseSection.NewRow();
                                hex2["CourseNumber"] = courseNum;
                                hex2["SectionID"] = sectionId;
                                hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                hex2["CourseSectionTermCode"] = termCode;
                                hex2["GradeTermCode"] = 12;
                                hex2["Period"] = period;
                                tblCourseSection.Rows.Add(hex2);
                                #endregion
                            }
                            
                            if (termCode == 9)
                            {
                                #region HEX 3
                                DataRow hex3 = tblCourseSection.NewRow();
                                hex3["CourseNumber"] = courseNum;
                                hex3["SectionID"] = sectionId;
                                hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                hex3["CourseSectionTermCode"] = termCode;
                                hex3["GradeTermCode"] = 13;
                                hex3["Period"] = period;
                                tblCourseSection.Rows.Add(hex3);
                                #endregion
                                
                                #region HEX 4
                                DataRow hex4 = tblCourseSection.NewRow();
                                hex4["CourseNumber"] = courseNum;
                                hex4["SectionID"] = sectionId;
                                hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                hex4["CourseSectionTermCode"] = termCode;
                                hex4["GradeTermCode"] = 14;
                                hex4["Period"] = period;
                                tblCourseSection.Rows.Add(hex4);
                                #endregion
                            }
                            
                            if (termCode == 10)
                            {
                                #region HEX 5
                                DataRow hex5 = tblCourseSection.NewRow();
                                hex5["CourseNumber"] = courseNum;
                                hex5["SectionID"] = sectionId;
                                hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                hex5["CourseSectionTermCode"] = termCode;
                                hex5["GradeTermCode"] = 15;
                                hex5["Period"] = period;
                                tblCourseSection.Rows.Add(hex5);
                                #endregion
                                
                                #region HEX 6
                                DataRow hex6 = tblCourseSection.NewRow();
                                hex6["CourseNumber"] = courseNum;
                                hex6["SectionID"] = sectionId;
                                hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                hex6["CourseSectionTermCode"] = termCode;
                                hex6["GradeTermCode"] = 16;
                                hex6["Period"] = period;
                                tblCourseSection.Rows.Add(hex6);
                                #endregion
                            }
                        }
                        else
                        {
                            // With a default term, each hex row has its own gate and also needs
                            // the matching term code. Example: default 5 writes Hex 2 from a term
                            // code 8 section and Hex 3 from a term code 9 section, and nothing
                            // from a term code 10 section.
                            if (default_term_code == 4 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region HEX 1, HEX 2
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 2: default 4, 5 or 8, and term code 8.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region HEX 1, HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 3: default 5 or 9, and term code 9.
                            if (default_term_code == 5 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 4: default 6 or 9, and term code 9.
                            if (default_term_code == 6 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region HEX 3, HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 5: default 6, 7 or 10, and term code 10.
                            if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 6: default 7 or 10, and term code 10.
                            if (default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region HEX 5, HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion
                                }
                            }
                        }
                        
                        #region YEAR EXAM
                        if (show_exam)
                        {
                            // The year exam is written only from term code 10 sections, so a
                            // section that meets only in an earlier trimester never carries it.
                            if (termCode == 10)
                            {
                                if (use_default_term_code)
                                {
                                    // With a default term it needs 7 or 10, the values that admit
                                    // Hex 6.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        // Year Exam
                                        DataRow hex6Exam = tblCourseSection.NewRow();
                                        hex6Exam["CourseNumber"] = courseNum;
                                        hex6Exam["SectionID"] = sectionId;
                                        // For these schemes the Year Exam uses suffix Y34 and
                                        // grade term 34, not the 18 used by the quarter, hex and
                                        // semester schemes.
                                        hex6Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                        hex6Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                        hex6Exam["CourseSectionTermCode"] = termCode;
                                        hex6Exam["GradeTermCode"] = 34;
                                        hex6Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(hex6Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Year Exam
                                        DataRow hex6Exam = tblCourseSection.NewRow();
                                        hex6Exam["CourseNumber"] = courseNum;
                                        hex6Exam["SectionID"] = sectionId;
                                        hex6Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                        hex6Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                        hex6Exam["CourseSectionTermCode"] = termCode;
                                        hex6Exam["GradeTermCode"] = 34;
                                        hex6Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(hex6Exam);
                                    }
                                }
                            }
                        }
                        #endregion YEAR EXAM
                        // Leaves the switch after schemes 22 and 24.
                        break;
                    // Schemes 23 and 25 write the same hex rows as schemes 22 and 24. Here each
                    // trimester section gets its own trimester exam (grade terms 25 to 27), and
                    // there is no year exam.
                    case 23:
                    case 25:
                        // No default term: hex rows by term code, then the matching trimester exam
                        // when show_exam is set.
                        if (!use_default_term_code)
                        {
                            if (termCode == 8)
                            {
                                #region HEX 1
                                DataRow hex1 = tblCourseSection.NewRow();
                                hex1["CourseNumber"] = courseNum;
                                hex1["SectionID"] = sectionId;
                                hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                hex1["CourseSectionTermCode"] = termCode;
                                hex1["GradeTermCode"] = 11;
                                hex1["Period"] = period;
                                tblCourseSection.Rows.Add(hex1);
                                #endregion
                                
                                #region HEX 2
                                DataRow hex2 = tblCourseSection.NewRow();
                                hex2["CourseNumber"] = courseNum;
                                hex2["SectionID"] = sectionId;
                                hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                hex2["CourseSectionTermCode"] = termCode;
                                hex2["GradeTermCode"] = 12;
                                hex2["Period"] = period;
                                tblCourseSection.Rows.Add(hex2);
                                #endregion
                            }
                            
                            if (termCode == 9)
                            {
                                #region HEX 3
                                DataRow hex3 = tblCourseSection.NewRow();
                                hex3["CourseNumber"] = courseNum;
                                hex3["SectionID"] = sectionId;
                                hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                hex3["CourseSectionTermCode"] = termCode;
                                hex3["GradeTermCode"] = 13;
                                hex3["Period"] = period;
                                tblCourseSection.Rows.Add(hex3);
                                #endregion
                                
                                #region HEX 4
                                DataRow hex4 = tblCourseSection.NewRow();
                                hex4["CourseNumber"] = courseNum;
                                hex4["SectionID"] = sectionId;
                                hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                hex4["CourseSectionTermCode"] = termCode;
                                hex4["GradeTermCode"] = 14;
                                hex4["Period"] = period;
                                tblCourseSection.Rows.Add(hex4);
                                #endregion
                            }
                            
                            if (termCode == 10)
                            {
                                #region HEX 5
                                DataRow hex5 = tblCourseSection.NewRow();
                                hex5["CourseNumber"] = courseNum;
                                hex5["SectionID"] = sectionId;
                                hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                hex5["CourseSectionTermCode"] = termCode;
                                hex5["GradeTermCode"] = 15;
                                hex5["Period"] = period;
                                tblCourseSection.Rows.Add(hex5);
                                #endregion
                                
                                #region HEX 6
                                DataRow hex6 = tblCourseSection.NewRow();
                                hex6["CourseNumber"] = courseNum;
                                hex6["SectionID"] = sectionId;
                                hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                hex6["CourseSectionTermCode"] = termCode;
                                hex6["GradeTermCode"] = 16;
                                hex6["Period"] = period;
                                tblCourseSection.Rows.Add(hex6);
                                #endregion
                            }
                            
                            #region q1 EXAM
                            // The exam choice follows the term code directly: 8 gives the Tri 1
                            // exam, 9 the Tri 2 exam and 10 the Tri 3 exam. Any other term code
                            // writes no exam.
                            if (show_exam)
                            {
                                if (termCode == 8)
                                {
                                    // Tri 1 Exam
                                    DataRow tri1Exam = tblCourseSection.NewRow();
                                    tri1Exam["CourseNumber"] = courseNum;
                                    tri1Exam["SectionID"] = sectionId;
                                    tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                    tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                    tri1Exam["CourseSectionTermCode"] = termCode;
                                    tri1Exam["GradeTermCode"] = 25;
                                    tri1Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri1Exam);
                                }
                                
                                if (termCode == 9)
                                {
                                    // Tri 2 Exam
                                    DataRow tri2Exam = tblCourseSection.NewRow();
                                    tri2Exam["CourseNumber"] = courseNum;
                                    tri2Exam["SectionID"] = sectionId;
                                    tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                    tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                    tri2Exam["CourseSectionTermCode"] = termCode;
                                    tri2Exam["GradeTermCode"] = 26;
                                    tri2Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri2Exam);
                                }
                                
                                if (termCode == 10)
                                {
                                    // Tri 3 Exam
                                    DataRow tri3Exam = tblCourseSection.NewRow();
                                    tri3Exam["CourseNumber"] = courseNum;
                                    tri3Exam["SectionID"] = sectionId;
                                    tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                    tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                    tri3Exam["CourseSectionTermCode"] = termCode;
                                    tri3Exam["GradeTermCode"] = 27;
                                    tri3Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri3Exam);
                                }
                            }
                            #endregion q1 EXAM
                        }
                        else
                        {
                            // Gate for Hex 1: default 4 or 8, and term code 8.
                            if (default_term_code == 4 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region HEX 1, HEX 2
                                    DataRow hex1 = tblCourseSection.NewRow();
                                    hex1["CourseNumber"] = courseNum;
                                    hex1["SectionID"] = sectionId;
                                    hex1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y11";
                                    hex1["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 1";
                                    hex1["CourseSectionTermCode"] = termCode;
                                    hex1["GradeTermCode"] = 11;
                                    hex1["Period"] = period;
                                    tblCourseSection.Rows.Add(hex1);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 2: default 4, 5 or 8, and term code 8. The Tri 1 exam
                            // is nested inside it.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region HEX 1, HEX 2
                                    DataRow hex2 = tblCourseSection.NewRow();
                                    hex2["CourseNumber"] = courseNum;
                                    hex2["SectionID"] = sectionId;
                                    hex2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y12";
                                    hex2["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 2";
                                    hex2["CourseSectionTermCode"] = termCode;
                                    hex2["GradeTermCode"] = 12;
                                    hex2["Period"] = period;
                                    tblCourseSection.Rows.Add(hex2);
                                    #endregion
                                    
                                    #region q2 EXAM
                                    if (show_exam)
                                    {
                                        // Inside the Hex 2 gate the Tri 1 exam also needs default
                                        // 5 or 8, so default 4 writes Hex 1 and Hex 2 without an
                                        // exam.
                                        if (default_term_code == 5 || default_term_code == 8)
                                        {
                                            // Tri 1 Exam
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                    #endregion q2 EXAM
                                }
                            }
                            
                            // Gate for Hex 3: default 5 or 9, and term code 9.
                            if (default_term_code == 5 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region HEX 3
                                    DataRow hex3 = tblCourseSection.NewRow();
                                    hex3["CourseNumber"] = courseNum;
                                    hex3["SectionID"] = sectionId;
                                    hex3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y13";
                                    hex3["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 3";
                                    hex3["CourseSectionTermCode"] = termCode;
                                    hex3["GradeTermCode"] = 13;
                                    hex3["Period"] = period;
                                    tblCourseSection.Rows.Add(hex3);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 4: default 6 or 9, and term code 9. The Tri 2 exam
                            // inside it has no further default test, so default 6 or 9 with
                            // show_exam on always adds it.
                            if (default_term_code == 6 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region HEX 3, HEX 4
                                    DataRow hex4 = tblCourseSection.NewRow();
                                    hex4["CourseNumber"] = courseNum;
                                    hex4["SectionID"] = sectionId;
                                    hex4["CourseNumberSection"] = courseNum + "X" + sectionId + "Y14";
                                    hex4["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 4";
                                    hex4["CourseSectionTermCode"] = termCode;
                                    hex4["GradeTermCode"] = 14;
                                    hex4["Period"] = period;
                                    tblCourseSection.Rows.Add(hex4);
                                    #endregion
                                    
                                    #region q3 EXAM
                                    if (show_exam)
                                    {
                                        // Tri 2 Exam
                                        DataRow tri2Exam = tblCourseSection.NewRow();
                                        tri2Exam["CourseNumber"] = courseNum;
                                        tri2Exam["SectionID"] = sectionId;
                                        tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                        tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                        tri2Exam["CourseSectionTermCode"] = termCode;
                                        tri2Exam["GradeTermCode"] = 26;
                                        tri2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri2Exam);
                                    }
                                    #endregion q3 EXAM
                                }
                            }
                            // Gate for Hex 5: default 6, 7 or 10, and term code 10.
                            if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region HEX 5
                                    DataRow hex5 = tblCourseSection.NewRow();
                                    hex5["CourseNumber"] = courseNum;
                                    hex5["SectionID"] = sectionId;
                                    hex5["CourseNumberSection"] = courseNum + "X" + sectionId + "Y15";
                                    hex5["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 5";
                                    hex5["CourseSectionTermCode"] = termCode;
                                    hex5["GradeTermCode"] = 15;
                                    hex5["Period"] = period;
                                    tblCourseSection.Rows.Add(hex5);
                                    #endregion
                                }
                            }
                            
                            // Gate for Hex 6: default 7 or 10, and term code 10. The Tri 3 exam is
                            // nested in it and is written whenever show_exam is on.
                            if (default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region HEX 5, HEX 6
                                    DataRow hex6 = tblCourseSection.NewRow();
                                    hex6["CourseNumber"] = courseNum;
                                    hex6["SectionID"] = sectionId;
                                    hex6["CourseNumberSection"] = courseNum + "X" + sectionId + "Y16";
                                    hex6["CourseSectionName"] = courseName + " - Per " + period + days + " - Hex 6";
                                    hex6["CourseSectionTermCode"] = termCode;
                                    hex6["GradeTermCode"] = 16;
                                    hex6["Period"] = period;
                                    tblCourseSection.Rows.Add(hex6);
                                    #endregion
                                    
                                    #region q4 EXAM
                                    if (show_exam)
                                    {
                                        // Tri 3 exam
                                        DataRow tri3Exam = tblCourseSection.NewRow();
                                        tri3Exam["CourseNumber"] = courseNum;
                                        tri3Exam["SectionID"] = sectionId;
                                        tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                        tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                        tri3Exam["CourseSectionTermCode"] = termCode;
                                        tri3Exam["GradeTermCode"] = 27;
                                        tri3Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri3Exam);
                                    }
                                    #endregion q4 EXAM
                                }
                            }
                        }
                        // Leaves the switch after schemes 23 and 25.
                        break;
                    // Scheme 26 uses plain trimesters by term code (Tri 1 to 3, grade terms 8 to
                    // 10). Its only exam is a year exam, grade term 34, written from term code 10
                    // sections.
                    case 26:
                        if (!use_default_term_code)
                        {
                            // No default term: term code 8, 9 or 10 writes Tri 1, 2 or 3. Other
                            // term codes write nothing for this scheme.
                            if (termCode == 8)
                            {
                                #region TRIMESTER 1
                                DataRow tri1 = tblCourseSection.NewRow();
                                tri1["CourseNumber"] = courseNum;
                                tri1["SectionID"] = sectionId;
                                tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                tri1["CourseSectionTermCode"] = termCode;
                                tri1["GradeTermCode"] = 8;
                                tri1["Period"] = period;
                                tblCourseSection.Rows.Add(tri1);
                                #endregion
                            }
                            
                            if (termCode == 9)
                            {
                                #region TRIMESTER 2
                                DataRow tri2 = tblCourseSection.NewRow();
                                tri2["CourseNumber"] = courseNum;
                                tri2["SectionID"] = sectionId;
                                tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                tri2["CourseSectionTermCode"] = termCode;
                                tri2["GradeTermCode"] = 9;
                                tri2["Period"] = period;
                                tblCourseSection.Rows.Add(tri2);
                                #endregion
                            }
                            
                            if (termCode == 10)
                            {
                                #region TRIMESTER 3
                                DataRow tri3 = tblCourseSection.NewRow();
                                tri3["CourseNumber"] = courseNum;
                                tri3["SectionID"] = sectionId;
                                tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                tri3["CourseSectionTermCode"] = termCode;
                                tri3["GradeTermCode"] = 10;
                                tri3["Period"] = period;
                                tblCourseSection.Rows.Add(tri3);
                                #endregion
                            }
                        }
                        else
                        {
                            // Gate for Tri 1: default 4, 5 or 8, and term code 8.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region TRIMESTER 1
                                    DataRow tri1 = tblCourseSection.NewRow();
                                    tri1["CourseNumber"] = courseNum;
                                    tri1["SectionID"] = sectionId;
                                    tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                    tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                    tri1["CourseSectionTermCode"] = termCode;
                                    tri1["GradeTermCode"] = 8;
                                    tri1["Period"] = period;
                                    tblCourseSection.Rows.Add(tri1);
                                    #endregion
                                }
                            }
                            
                            // Gate for Tri 2: default 5, 6 or 9, and term code 9.
                            if (default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region TRIMESTER 2
                                    DataRow tri2 = tblCourseSection.NewRow();
                                    tri2["CourseNumber"] = courseNum;
                                    tri2["SectionID"] = sectionId;
                                    tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                    tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                    tri2["CourseSectionTermCode"] = termCode;
                                    tri2["GradeTermCode"] = 9;
                                    tri2["Period"] = period;
                                    tblCourseSection.Rows.Add(tri2);
                                    #endregion
                                }
                            }
                            
                            // Gate for Tri 3: default 6, 7 or 10, and term code 10.
                            if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region TRIMESTER 3
                                    DataRow tri3 = tblCourseSection.NewRow();
                                    tri3["CourseNumber"] = courseNum;
                                    tri3["SectionID"] = sectionId;
                                    tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                    tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                    tri3["CourseSectionTermCode"] = termCode;
                                    tri3["GradeTermCode"] = 10;
                                    tri3["Period"] = period;
                                    tblCourseSection.Rows.Add(tri3);
                                    #endregion
                                }
                            }
                        }
                        
                        #region YEAR EXAM
                        if (show_exam)
                        {
                            // The year exam is written only from term code 10 sections.
                            if (termCode == 10)
                            {
                                if (use_default_term_code)
                                {
                                    // With a default term it needs 7 or 10.
                                    if (default_term_code == 7 || default_term_code == 10)
                                    {
                                        // Year Exam
                                        DataRow tri3Exam = tblCourseSection.NewRow();
                                        tri3Exam["CourseNumber"] = courseNum;
                                        tri3Exam["SectionID"] = sectionId;
                                        tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                        tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                        tri3Exam["CourseSectionTermCode"] = termCode;
                                        tri3Exam["GradeTermCode"] = 34;
                                        tri3Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri3Exam);
                                    }
                                }
                                else
                                {
                                    if (!use_default_term_code)
                                    {
                                        // Year Exam
                                        DataRow tri3Exam = tblCourseSection.NewRow();
                                        tri3Exam["CourseNumber"] = courseNum;
                                        tri3Exam["SectionID"] = sectionId;
                                        tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                        tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                        tri3Exam["CourseSectionTermCode"] = termCode;
                                        tri3Exam["GradeTermCode"] = 34;
                                        tri3Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri3Exam);
                                    }
                                }
                            }
                        }
                        #endregion YEAR EXAM
                        // Leaves the switch after scheme 26.
                        break;
                    // Scheme 27 uses plain trimesters like scheme 26, but each trimester gets its
                    // own exam (grade terms 25 to 27) instead of a year exam.
                    case 27:
                        if (!use_default_term_code)
                        {
                            if (termCode == 8)
                            {
                                #region TRIMESTER 1
                                DataRow tri1 = tblCourseSection.NewRow();
                                tri1["CourseNumber"] = courseNum;
                                tri1["SectionID"] = sectionId;
                                tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                tri1["CourseSectionTermCode"] = termCode;
                                tri1["GradeTermCode"] = 8;
                                tri1["Period"] = period;
                                tblCourseSection.Rows.Add(tri1);
                                #endregion
                            }
                            
                            if (termCode == 9)
                            {
                                #region TRIMESTER 2
                                DataRow tri2 = tblCourseSection.NewRow();
                                tri2["CourseNumber"] = courseNum;
                                tri2["SectionID"] = sectionId;
                                tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                tri2["CourseSectionTermCode"] = termCode;
                                tri2["GradeTermCode"] = 9;
                                tri2["Period"] = period;
                                tblCourseSection.Rows.Add(tri2);
                                #endregion
                            }
                            
                            if (termCode == 10)
                            {
                                #region TRIMESTER 3
                                DataRow tri3 = tblCourseSection.NewRow();
                                tri3["CourseNumber"] = courseNum;
                                tri3["SectionID"] = sectionId;
                                tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                tri3["CourseSectionTermCode"] = termCode;
                                tri3["GradeTermCode"] = 10;
                                tri3["Period"] = period;
                                tblCourseSection.Rows.Add(tri3);
                                #endregion
                            }
                            
                            #region EXAM TRI 1, TRI 2, TRI 3
                            // No default term: the exam for the section's own trimester, chosen by
                            // term code 8, 9 or 10.
                            if (show_exam)
                            {
                                if (termCode == 8)
                                {
                                    // Tri 1 Exam
                                    DataRow tri1Exam = tblCourseSection.NewRow();
                                    tri1Exam["CourseNumber"] = courseNum;
                                    tri1Exam["SectionID"] = sectionId;
                                    tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                    tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                    tri1Exam["CourseSectionTermCode"] = termCode;
                                    tri1Exam["GradeTermCode"] = 25;
                                    tri1Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri1Exam);
                                }
                                if (termCode == 9)
                                {
                                    // Tri 2 Exam
                                    DataRow tri2Exam = tblCourseSection.NewRow();
                                    tri2Exam["CourseNumber"] = courseNum;
                                    tri2Exam["SectionID"] = sectionId;
                                    tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                    tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                    tri2Exam["CourseSectionTermCode"] = termCode;
                                    tri2Exam["GradeTermCode"] = 26;
                                    tri2Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri2Exam);
                                }
                                if (termCode == 10)
                                {
                                    // Tri 3 Exam
                                    DataRow tri3Exam = tblCourseSection.NewRow();
                                    tri3Exam["CourseNumber"] = courseNum;
                                    tri3Exam["SectionID"] = sectionId;
                                    tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                    tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                    tri3Exam["CourseSectionTermCode"] = termCode;
                                    tri3Exam["GradeTermCode"] = 27;
                                    tri3Exam["Period"] = period;
                                    tblCourseSection.Rows.Add(tri3Exam);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // Gate for Tri 1: default 4, 5 or 8, and term code 8. The exam inside
                            // it needs default 5 or 8.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 8)
                            {
                                if (termCode == 8)
                                {
                                    #region TRIMESTER 1
                                    DataRow tri1 = tblCourseSection.NewRow();
                                    tri1["CourseNumber"] = courseNum;
                                    tri1["SectionID"] = sectionId;
                                    tri1["CourseNumberSection"] = courseNum + "X" + sectionId + "Y8";
                                    tri1["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1";
                                    tri1["CourseSectionTermCode"] = termCode;
                                    tri1["GradeTermCode"] = 8;
                                    tri1["Period"] = period;
                                    tblCourseSection.Rows.Add(tri1);
                                    #endregion
                                    
                                    // EXAM TRI 1
                                    if (show_exam)
                                    {
                                        // Default 4 writes Tri 1 without the exam. Default 5 or 8
                                        // adds the Tri 1 exam.
                                        if (default_term_code == 5 || default_term_code == 8)
                                        {
                                            // Tri 1 Exam
                                            DataRow tri1Exam = tblCourseSection.NewRow();
                                            tri1Exam["CourseNumber"] = courseNum;
                                            tri1Exam["SectionID"] = sectionId;
                                            tri1Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y25";
                                            tri1Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 1 Exam";
                                            tri1Exam["CourseSectionTermCode"] = termCode;
                                            tri1Exam["GradeTermCode"] = 25;
                                            tri1Exam["Period"] = period;
                                            tblCourseSection.Rows.Add(tri1Exam);
                                        }
                                    }
                                }
                            }
                            
                            // Gate for Tri 2: default 5, 6 or 9, and term code 9. The Tri 2 exam
                            // inside it has no further default test.
                            if (default_term_code == 5 || default_term_code == 6 || default_term_code == 9)
                            {
                                if (termCode == 9)
                                {
                                    #region TRIMESTER 2
                                    DataRow tri2 = tblCourseSection.NewRow();
                                    tri2["CourseNumber"] = courseNum;
                                    tri2["SectionID"] = sectionId;
                                    tri2["CourseNumberSection"] = courseNum + "X" + sectionId + "Y9";
                                    tri2["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2";
                                    tri2["CourseSectionTermCode"] = termCode;
                                    tri2["GradeTermCode"] = 9;
                                    tri2["Period"] = period;
                                    tblCourseSection.Rows.Add(tri2);
                                    #endregion
                                    
                                    // EXAM TRI 2
                                    if (show_exam)
                                    {
                                        // Tri 2 Exam
                                        DataRow tri2Exam = tblCourseSection.NewRow();
                                        tri2Exam["CourseNumber"] = courseNum;
                                        tri2Exam["SectionID"] = sectionId;
                                        tri2Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y26";
                                        tri2Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 2 Exam";
                                        tri2Exam["CourseSectionTermCode"] = termCode;
                                        tri2Exam["GradeTermCode"] = 26;
                                        tri2Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri2Exam);
                                    }
                                }
                            }
                            
                            // Gate for Tri 3: default 6, 7 or 10, and term code 10. The Tri 3 exam
                            // is nested in it and added whenever show_exam is on.
                            if (default_term_code == 6 || default_term_code == 7 || default_term_code == 10)
                            {
                                if (termCode == 10)
                                {
                                    #region TRIMESTER 3
                                    DataRow tri3 = tblCourseSection.NewRow();
                                    tri3["CourseNumber"] = courseNum;
                                    tri3["SectionID"] = sectionId;
                                    tri3["CourseNumberSection"] = courseNum + "X" + sectionId + "Y10";
                                    tri3["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3";
                                    tri3["CourseSectionTermCode"] = termCode;
                                    tri3["GradeTermCode"] = 10;
                                    tri3["Period"] = period;
                                    tblCourseSection.Rows.Add(tri3);
                                    #endregion
                                    
                                    // EXAM TRI 3
                                    if (show_exam)
                                    {
                                        // Tri 3 exam
                                        DataRow tri3Exam = tblCourseSection.NewRow();
                                        tri3Exam["CourseNumber"] = courseNum;
                                        tri3Exam["SectionID"] = sectionId;
                                        tri3Exam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y27";
                                        tri3Exam["CourseSectionName"] = courseName + " - Per " + period + days + " - Tri 3 Exam";
                                        tri3Exam["CourseSectionTermCode"] = termCode;
                                        tri3Exam["GradeTermCode"] = 27;
                                        tri3Exam["Period"] = period;
                                        tblCourseSection.Rows.Add(tri3Exam);
                                    }
                                }
                            }
                        }
                        // Leaves the switch after scheme 27.
                        break;
                    // Scheme 28 writes a single year-long row per section, with grade term 17 and
                    // suffix Y17, independent of term code, plus a year exam with grade term 34.
                    case 28:
                        if (!use_default_term_code)
                        {
                            #region QUARTER 1, 2, 3, 4 YEARLONG
                            DataRow yearlong = tblCourseSection.NewRow();
                            yearlong["CourseNumber"] = courseNum;
                            yearlong["SectionID"] = sectionId;
                            // Suffix Y17 and grade term 17, distinct from the grade term 1 year
                            // row of scheme 11.
                            yearlong["CourseNumberSection"] = courseNum + "X" + sectionId + "Y17";
                            yearlong["CourseSectionName"] = courseName + " - Per " + period + days + " - Year";
                            yearlong["CourseSectionTermCode"] = termCode;
                            yearlong["GradeTermCode"] = 17;
                            yearlong["Period"] = period;
                            tblCourseSection.Rows.Add(yearlong);
                            #endregion
                        }
                        else
                        {
                            // With a default term, any value from 4 to 10 admits the year row.
                            if (default_term_code == 4 || default_term_code == 5 || default_term_code == 6 || default_term_code == 7 || default_term_code == 8 || default_term_code == 9 || default_term_code == 10)
                            {
                                #region QUARTER 1, 2, 3, 4 YEARLONG
                                DataRow yearlong = tblCourseSection.NewRow();
                                yearlong["CourseNumber"] = courseNum;
                                yearlong["SectionID"] = sectionId;
                                yearlong["CourseNumberSection"] = courseNum + "X" + sectionId + "Y17";
                                yearlong["CourseSectionName"] = courseName + " - Per " + period + days + " - Year";
                                yearlong["CourseSectionTermCode"] = termCode;
                                yearlong["GradeTermCode"] = 17;
                                yearlong["Period"] = period;
                                tblCourseSection.Rows.Add(yearlong);
                                #endregion
                            }
                        }
                        
                        #region YEAR EXAM
                        if (show_exam)
                        {
                            if (use_default_term_code)
                            {
                                // Year exam gate: default 7 or 10.
                                if (default_term_code == 7 || default_term_code == 10)
                                {
                                    // Year Exam
                                    DataRow yearExam = tblCourseSection.NewRow();
                                    yearExam["CourseNumber"] = courseNum;
                                    yearExam["SectionID"] = sectionId;
                                    yearExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                    yearExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                    yearExam["CourseSectionTermCode"] = termCode;
                                    yearExam["GradeTermCode"] = 34;
                                    yearExam["Period"] = period;
                                    tblCourseSection.Rows.Add(yearExam);
                                }
                            }
                            else
                            {
                                if (!use_default_term_code)
                                {
                                    // Year Exam
                                    DataRow yearExam = tblCourseSection.NewRow();
                                    yearExam["CourseNumber"] = courseNum;
                                    yearExam["SectionID"] = sectionId;
                                    yearExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y34";
                                    yearExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Year Exam";
                                    yearExam["CourseSectionTermCode"] = termCode;
                                    yearExam["GradeTermCode"] = 34;
                                    yearExam["Period"] = period;
                                    tblCourseSection.Rows.Add(yearExam);
                                }
                            }
                        }
                        #endregion
                        // Leaves the switch after scheme 28.
                        break;
                    // Scheme 29 is summer. The Summer row, grade term 35, is written only when no
                    // default term is in use, since no branch writes it under a default.
                    case 29:
                        #region Summer
                        if (!use_default_term_code)
                        {
                            DataRow yearlong = tblCourseSection.NewRow();
                            yearlong["CourseNumber"] = courseNum;
                            yearlong["SectionID"] = sectionId;
                            // Suffix Y35 and grade term 35. The term code stored is whatever the
                            // section has.
                            yearlong["CourseNumberSection"] = courseNum + "X" + sectionId + "Y35";
                            yearlong["CourseSectionName"] = courseName + " - Per " + period + days + " - Summer";
                            yearlong["CourseSectionTermCode"] = termCode;
                            yearlong["GradeTermCode"] = 35;
                            yearlong["Period"] = period;
                            tblCourseSection.Rows.Add(yearlong);
                        }
                        #endregion
                        #region YEAR EXAM
                        // The Summer Exam, grade term 36, depends only on show_exam. With a
                        // default term in use it is added even though the Summer row is not, and
                        // the term-code filter at the end then decides whether it stays.
                        if (show_exam)
                        {
                            DataRow yearExam = tblCourseSection.NewRow();
                            yearExam["CourseNumber"] = courseNum;
                            yearExam["SectionID"] = sectionId;
                            yearExam["CourseNumberSection"] = courseNum + "X" + sectionId + "Y36";
                            yearExam["CourseSectionName"] = courseName + " - Per " + period + days + " - Summer Exam";
                            yearExam["CourseSectionTermCode"] = termCode;
                            yearExam["GradeTermCode"] = 36;
                            yearExam["Period"] = period;
                            tblCourseSection.Rows.Add(yearExam);
                        }
                        #endregion
                        // Leaves the switch after scheme 29.
                        break;
                }
            }
            #endregion Create course sections based on courses
            
            // With a default term, the rows already passed by the branch gates are narrowed again,
            // to sections whose CourseSectionTermCode appears in the list for default_term_code. A
            // row survives only if both its branch gate and this filter accept it.
            if (use_default_term_code)
            {
                // The returned text is pasted verbatim into an IN (...) filter expression, so it
                // has to be a comma-separated list of integer literals for the RowFilter
                // assignment to succeed.
                string termCodeList = GetTermCodeList(default_term_code);
                // View over the working table. The filter and sort are applied to the view, and
                // the table itself is left unchanged.
                DataView dvCourseSection = new DataView(tblCourseSection);
                // Tests the section term code, not GradeTermCode. A Qtr 3 row from a term code 3
                // section therefore survives only if 3 is in the list.
                dvCourseSection.RowFilter = "CourseSectionTermCode IN (" + termCodeList + ")";
                // Sorts by grade term, then period, so all rows of one grade term come together
                // across courses.
                dvCourseSection.Sort = "GradeTermCode, Period";
                // ToTable copies only the visible rows, in view order, into a new table with the
                // same seven columns, and that table replaces the working one.
                tblCourseSection = dvCourseSection.ToTable();
            }
            else
            {
                // With no default term there is no filter, only the same sort, so every generated
                // row is returned. Example: sections giving grade terms 4 and 5, and 4, 5 and 19,
                // come back as 4, 4, 5, 5, 19, with equal grade terms ordered by period.
                tblCourseSection = new DataView(tblCourseSection) { Sort = "GradeTermCode, Period" }.ToTable();
            }
            // Returns the sorted copy. When no rows were generated this is an empty table with the
            // seven columns.
            return tblCourseSection;
        }
    }
}
