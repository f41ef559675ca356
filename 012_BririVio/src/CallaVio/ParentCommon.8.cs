/*
 * Builds the grade data a parent-facing view reads for one student in one building and school
 * year: a list of assignments with display scores, a bundle of term, year and cumulative GPAs, and
 * the list of grading terms parents may choose from. Each method resolves its year-specific or
 * building-specific table names through SqlTableDefinitions_Thread_Safe and runs MySQL queries on
 * the caller's open connection through DataAccess_thread_safe. The results are reshaped into
 * string-typed DataTable rows or a ReturnGpa object. GetStudentGPA reads on/off switches from the
 * building's admin-info row and passes the fetched schedule rows to the Grades calculators.
 * LoadParentGradeTermCodeAccess calls GetCurrentTermInfo to decide which offered terms are marked
 * as selected. No state is kept between calls.
 */
using System;
using System.Data;
using System.Web.UI;
using Telerik.Web.UI;

using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using DorneNia;
using ZENRETIXMobile;
using static Lic_Specs;
using static Lic_Specs_thread_safe;
using static ScheduleUtils_thread_safe;
using static SqlTableDefinitions_Thread_Safe;

using MySql.Data;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;

namespace CallaVio
{
    public partial class ParentCommon
    {
        #region Grades

        /// <summary>
        /// Returns one row for each dated assignment in every class the student is still enrolled
        /// in, with all nine columns held as strings. Rows come out in the query's order
        /// (SortOrder, then assignment date, then AssignmentID), because the loop appends them one
        /// at a time and never re-sorts. When the query finds nothing, an empty table with the nine
        /// columns is returned.
        /// </summary>
        public static DataTable GetStudentAssignments(long StuRefNum, int current_school_year, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // The gradebook, course and section tables are split by both year and building, so
            // bldgNum and the XXYY year string must both match the student's building. The teacher
            // and ScheduleGrades tables are split by year only.
            string gradeWeightTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", current_school_yearXXYY, bldgNum);
            string gradeAssignmentsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", current_school_yearXXYY, bldgNum);
            string gradeAssignmentGradesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", current_school_yearXXYY, bldgNum);
            string gradeAssignmentScoresTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Scores", current_school_yearXXYY, bldgNum);
            string scheduleGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string sectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string sysInfoTeachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);

            // Every column is typed String, so numeric points and scores are stored as text and
            // compare as text if the returned table is later sorted or filtered.
            DataTable dtReturn = new DataTable();
            DataColumn col = new DataColumn();
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "StuRefNum";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "CourseInfo";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "TeacherName";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "TeacherEmail";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "AssignmentName";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "AssignmentPoints";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "AssignmentDate";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "ScoreDisplay";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "ScoreNote";
            dtReturn.Columns.Add(col);


            // The query starts from the student's Gradebook_Grades rows, reaches categories by
            // course and section, and then every assignment in each category. Scores come in by
            // LEFT JOIN, so an assignment with no score row still appears, and the CASE
            // expressions turn its Score and ScoreNote into ''. Teachers are also LEFT JOINed,
            // which leaves name and email NULL when the section's teacher number has no match.
            // Single-assignment categories and classes the student has left are filtered out, and
            // DISTINCT collapses rows that the joins would repeat identically.
            DataTable dtAssignments = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                    "SELECT DISTINCT " +
                                        "cat.CourseNumber " +
                                        ", c.CourseName " +
                                        ", cs.Period " +
                                        ", t.Teacher " +
                                        ", t.Email " +
                                        ", cat.SectionID " +
                                        ", cat.GradeTermCode " +
                                        ", g.StuRefNum " +
                                        ", ass.CategoryID " +
                                        ", ass.AssignmentID " +
                                        ", DATE_FORMAT(ass.AssignmentDate, '%m/%d/%Y') AS AssignmentDate " +
                                        ", ass.AssignmentDate AS AssignmentDateOrder " +
                                        ", ass.AssignmentName " +
                                        ", ass.AssignmentPoints " +
                                        ", (CASE WHEN s.Score IS NULL THEN '' ELSE s.Score END) AS Score " +
                                        ", (CASE WHEN s.ScoreNote IS NULL THEN '' ELSE s.ScoreNote END) AS ScoreNote " +
                                        ", (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(ass.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight " +
                                        ", 'False' AS DroppedAssignment " +
                                        ", ass.SortOrder " +
                                        ", cat.IsExtraCredit " +
                                        ", cat.CalculateOption " +
                                        ", cat.LowScoresToDrop " +
                                        ", cat.RecentScores " +
                                        ", cat.DecayingAverage " +
                                    "FROM " + gradeAssignmentGradesTablename + " g " +
                                    "JOIN " + gradeWeightTablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                    "JOIN " + gradeAssignmentsTablename + " ass ON cat.CategoryID = ass.CategoryID " +
                                    "LEFT JOIN " + gradeAssignmentScoresTablename + " s ON s.CategoryID = ass.CategoryID AND s.AssignmentID = ass.AssignmentID AND s.StuRefNum = g.StuRefNum " +
                                    "JOIN " + coursesTablename + " c ON g.CourseNumber = c.CourseNum " +
                                    "JOIN " + sectionsTablename + " cs ON cat.CourseNumber = cs.CourseNum AND cat.SectionID = cs.SectionID " +
                                    "LEFT JOIN " + sysInfoTeachersTablename + " t ON cs.Teacher = t.TeacherNumber " +
                                    "WHERE g.StuRefNum = " + StuRefNum.ToString() + " " +
                                    "AND cat.IsSingleAssignmentCategory = 0 " +
                                    "AND g.IsStudentStillInClass = 1 " +
                                    "ORDER BY SortOrder ASC, " +
                                        "AssignmentDateOrder ASC, " +
                                        "AssignmentID ASC;",
                                    myConnection);

            // Each query row maps to at most one output row: the score is translated first, and
            // then the date check decides whether the row is kept.
            for (int i = 0; i < dtAssignments.Rows.Count; i++)
            {
                string courseName;
                int gradeTermCode;
                string teacherName;
                string teacherEmail;
                string courseInfo;
                string assignmentName;
                string assignmentPoints;
                string dateDue;
                string tempScore;
                string scoreNote;
                string scoreOut;
                string scoreNoteOut;


                courseName = dtAssignments.Rows[i]["CourseName"].ToString();

                // Convert.ToInt32 throws on a DBNull GradeTermCode, so every category row the
                // query reaches needs a term code.
                gradeTermCode = Convert.ToInt32(dtAssignments.Rows[i]["GradeTermCode"]);


                // The teacher columns come through a LEFT JOIN, and ToString on DBNull gives an
                // empty string, so a section without a matching teacher yields an empty name and
                // email rather than an exception.
                teacherName = dtAssignments.Rows[i]["Teacher"].ToString();
                teacherEmail = dtAssignments.Rows[i]["Email"].ToString();

                courseInfo = courseName;

                assignmentName = dtAssignments.Rows[i]["AssignmentName"].ToString();
                assignmentPoints = dtAssignments.Rows[i]["AssignmentPoints"].ToString();
                dateDue = dtAssignments.Rows[i]["AssignmentDate"].ToString();
                // The query's CASE has already replaced a missing score with '', so the switch
                // below never receives DBNull.
                tempScore = Convert.ToString(dtAssignments.Rows[i]["Score"]);
                scoreNote = dtAssignments.Rows[i]["ScoreNote"].ToString();

                // The defaults pass the raw values through, so a numeric score, or an empty string
                // for an unscored assignment, is shown exactly as stored.
                scoreOut = tempScore;
                scoreNoteOut = scoreNote;
                // Each case label is a string constant in scope here. A stored score equal to one
                // of them is replaced by its short display code; for example, a score equal to
                // LateIncludedScore is shown as LI. Matching is exact and case-sensitive, as in
                // any C# string switch, and a value that matches no constant falls through
                // unchanged.
                switch (tempScore)
                {
                    case ExemptScore:
                        scoreOut = "X";
                        break;
                    case HandedIn_ExemptScore:
                        scoreOut = "HI";
                        break;
                    case LateExemptScore:
                        scoreOut = "LX";
                        break;
                    case LateIncludedScore:
                        scoreOut = "LI";
                        break;
                    case MissingExemptScore:
                        scoreOut = "M";
                        break;
                    case MissingIncludedScore:
                        scoreOut = "MI";
                        break;
                    case PendingScore:
                        scoreOut = "P";
                        break;
                    case IncompleteScore:
                        scoreOut = "I";
                        break;
                    case ExemplaryScore:
                        scoreOut = "E";
                        break;
                    case MeetingScore:
                        scoreOut = "MT";
                        break;
                    case ApproachingScore:
                        scoreOut = "A";
                        break;
                    case NotYetScore:
                        scoreOut = "N";
                        break;
                    case CollectedScore:
                        scoreOut = "C";
                        break;
                }



                // DATE_FORMAT returns NULL for a NULL AssignmentDate, and ToString turns that into
                // '', so an assignment without a date is left out of the result even when it has a
                // score.
                if (dateDue.Length > 0)
                {
                    DataRow newRow = dtReturn.NewRow();

                    // StuRefNum is written to every row as text, taken from the argument rather
                    // than from the query row.
                    newRow["StuRefNum"] = StuRefNum.ToString();
                    newRow["CourseInfo"] = courseInfo;
                    newRow["TeacherName"] = teacherName;
                    newRow["TeacherEmail"] = teacherEmail;
                    newRow["AssignmentName"] = assignmentName;
                    newRow["AssignmentPoints"] = assignmentPoints;
                    newRow["AssignmentDate"] = dateDue;
                    // ScoreDisplay receives the translated code when the switch matched, and the
                    // raw score otherwise.
                    newRow["ScoreDisplay"] = scoreOut;

                    newRow["ScoreNote"] = scoreNoteOut;

                    dtReturn.Rows.Add(newRow);
                }
            }

            return dtReturn;
        }


        /// <summary>
        /// Computes the student's term, year and cumulative GPA for the building and for the term
        /// type given by termCode, and returns them as display strings with show flags. The
        /// ReturnGpa fields are assigned only when at least one GPA switch is on in the admin-info
        /// row and the student query finds a row. Otherwise the object is returned as its
        /// constructor left it.
        /// </summary>
        public static ZENRETIXMobile.MobileCommon.ReturnGpa GetStudentGPA(long StuRefNum, int current_school_year, int bldgNum, int termCode, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            ZENRETIXMobile.MobileCommon.ReturnGpa returnGPA = new ZENRETIXMobile.MobileCommon.ReturnGpa();

            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string scheduleGradesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", current_school_yearXXYY);
            string scheduleGradesOtherTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGradesOther", current_school_yearXXYY);
            string sysInfoTeachersTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            // This call comes before any query reads ScheduleGradesOther. dtTemp below inner-joins
            // that table, so a student with no row there produces no dtTemp row and therefore no
            // GPA values.
            DorneNia.Grades_thread_safe.EnsureScheduleGradesOtherRows(current_school_yearXXYY, "PortalGPA", myConnection, StuRefNum);

            // The grading-scheme table has a fixed name, unlike the per-year and per-building
            // tables around it.
            string GradingSchemeTable = "static_gradingschemes";
            string courseTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string sectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string adminInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, bldgNum);
            string gradeValuesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", current_school_yearXXYY, bldgNum);

            // clientNum stays 0 when no license entry matches bldgNum, and that 0 is then passed
            // to the rounding setting and to every GPA calculator.
            int clientNum = 0;

            short maxNumOfSchools = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] NuggetSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

            // GetNuggetSpecs reports through maxNumOfSchools how many entries are filled, and only
            // that many are scanned.
            NuggetSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(current_school_yearXXYY, out maxNumOfSchools, myConnection);
            for (short i = 0; i < maxNumOfSchools; i++)
            {
                // Each lic_Number is converted to a 16-bit value and compared with bldgNum. The
                // first matching entry supplies clientNum and ends the loop.
                int dbbuildingNumber = Convert.ToInt16(NuggetSpecs[i].lic_Number);

                if (bldgNum == dbbuildingNumber)
                {
                    clientNum = NuggetSpecs[i].lic_ClientNum;
                    break;
                }
            }

            // gpaRoundings is the number of decimal places used both by Math.Round and by the N
            // format below; for example, 2 turns 3.456 into 3.46 and then into the text 3.46.
            int gpaRoundings = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNum);

            // Only the first admin-info row is read. An empty table makes Rows[0] throw
            // IndexOutOfRangeException, and Convert.ToBoolean throws on a DBNull switch.
            DataTable dtAdminInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + adminInfoTablename + " ;", myConnection);
            DataRow drAdminInfo = dtAdminInfo.Rows[0];
            bool isGPATermCheck = Convert.ToBoolean(drAdminInfo["IsGPATermCheck"]);
            bool isGPAYearCheck = Convert.ToBoolean(drAdminInfo["IsGPAYearCheck"]);
            bool isGPACumulativeCheck = Convert.ToBoolean(drAdminInfo["IsGPACumulativeCheck"]);

            // When all three switches are off, no grade queries run and the ReturnGpa is returned
            // untouched.
            if (isGPATermCheck || isGPAYearCheck || isGPACumulativeCheck)
            {
                // The grade value definitions are loaded once here and passed to every calculator
                // call.
                DataTable dtGradeValues = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, IsCredit, IsInGPA, RaisedValue, LoweredValue FROM " + gradeValuesTablename + ";", myConnection);
                //Determine the nongpamax
                int GradingScaleType = termCode;
                // termCode is treated as a grading scale type. GetTermListNumsFromTermType turns
                // it into the list of term codes placed in the IN clause, so only sections in
                // those terms contribute to the GPA.
                string termListStr = "AND cs.TermCode IN (" + ScheduleUtils_thread_safe.GetTermListNumsFromTermType(GradingScaleType) + ")";
                // nonGPAMax is derived from the same scale type and client, and it is passed in
                // place of GradingScaleType to the year-cumulative call only.
                int nonGPAMax = Lic_Specs.GetCumInfoGPATerm(GradingScaleType, clientNum);
                // The calculators fill these flags through their out parameters, and each flag
                // decides whether an asterisk is appended to the matching displayed GPA.
                bool isTermCurrent = false;
                bool isYearCurrent = false;
                bool isCumCurrent = false;

                // Reads the student row: name, grade level, honor roll, and the previous credits
                // and grade points from ScheduleGradesOther. Transported and ResidentStatus become
                // 0 when NULL. The previous-credit columns are not defaulted, so a NULL in any of
                // them makes the Convert calls below throw.
                DataTable dtTemp = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.Grade , s.IsInHonorRoll , (CASE WHEN s.Transported IS NULL THEN 0 ELSE s.Transported END) AS Transported , (CASE WHEN s.ResidentStatus IS NULL THEN 0 ELSE s.ResidentStatus END) AS ResidentStatus , sgo.Earned AS PrevCreditEarned , sgo.Attempted AS PrevCreditAttempted , sgo.GradePoints AS PrevGradePoints , sgo.PrevNumRaisedGrades FROM " + studentsTablename + " s JOIN " + scheduleGradesOtherTablename + " sgo ON s.StuRefNum = sgo.StuRefNum WHERE s.StuRefNum = " + StuRefNum.ToString() + ";", myConnection);
                // Selects schedule rows for this student in this building, limited to sections
                // with a real period (not 255 and not NULL) and a non-zero term code inside
                // termListStr. Many columns are constants ('  ' or 0) rather than stored values.
                // FIND_IN_SET orders rows by each term code's position in the literal list, then
                // by period; for example, code 2 is at position 1 and sorts before code 1, which
                // is at position 16. A code missing from the list gets 0 and sorts first.
                DataTable dtSchedules = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(sg.StuRefNum AS SIGNED) AS StuRefNum , c.CourseNum , c.CourseName , c.Weight , c.GradCreditVal , c.GpaVal , c.CourseTermType , c.GradingSchemeID , c.IsReportCard , c.IsTermExam , c.IsHonorRoll , c.GradingScale , cs.SectionID , cs.Period , cs.TermCode , t.Teacher , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , '  ' AS ExamGradeName , 0 AS Qtr1ExamGrade , '  ' AS Qtr1ExamGradeName , sg.Qtr1Grade , '  ' AS Qtr1GradeName , 0 AS Qtr2ExamGrade , '  ' AS Qtr2ExamGradeName , sg.Qtr2Grade , '  ' AS Qtr2GradeName , 0 AS Qtr3ExamGrade , '  ' AS Qtr3ExamGradeName , sg.Qtr3Grade , '  ' AS Qtr3GradeName , 0 AS Qtr4ExamGrade , '  ' AS Qtr4ExamGradeName , sg.Qtr4Grade , '  ' AS Qtr4GradeName , 0 AS Sem1ExamGrade , '  ' AS Sem1ExamGradeName , sg.Sem1Grade , '  ' AS Sem1GradeName , 0 AS Sem2ExamGrade , '  ' AS Sem2ExamGradeName , sg.Sem2Grade , '  ' AS Sem2GradeName , 0 AS Tri1ExamGrade , '  ' AS Tri1ExamGradeName , sg.Tri1Grade , '  ' AS Tri1GradeName , 0 AS Tri2ExamGrade , '  ' AS Tri2ExamGradeName , sg.Tri2Grade , '  ' AS Tri2GradeName , 0 AS Tri3ExamGrade , '  ' AS Tri3ExamGradeName , sg.Tri3Grade , '  ' AS Tri3GradeName , 0 AS Hex1ExamGrade , '  ' AS Hex1ExamGradeName , sg.Hex1Grade , '  ' AS Hex1GradeName , 0 AS Hex2ExamGrade , '  ' AS Hex2ExamGradeName , sg.Hex2Grade , '  ' AS Hex2GradeName , 0 AS Hex3ExamGrade , '  ' AS Hex3ExamGradeName , sg.Hex3Grade , '  ' AS Hex3GradeName , 0 AS Hex4ExamGrade , '  ' AS Hex4ExamGradeName , sg.Hex4Grade , '  ' AS Hex4GradeName , 0 AS Hex5ExamGrade , '  ' AS Hex5ExamGradeName , sg.Hex5Grade , '  ' AS Hex5GradeName , 0 AS Hex6ExamGrade , '  ' AS Hex6ExamGradeName , sg.Hex6Grade , '  ' AS Hex6GradeName , 0 AS YearExamGrade , '  ' AS YearExamGradeName , sg.YearGrade , '  ' AS YearGradeName , 0 AS SummerExamGrade , '  ' AS SummerExamGradeName , sg.Summergrade , '  ' AS SummerGradeName , sg.TermComment , '                                       ' AS TheComment , IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride , IFNULL(sg.CreditsAttemptedOverride, 0) AS CreditsAttemptedOverride FROM " + studentsTablename + " s JOIN " + scheduleGradesTablename + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + sectionsTablename + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courseTablename + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + sysInfoTeachersTablename + " t ON t.TeacherNumber = cs.Teacher JOIN " + GradingSchemeTable + " gs ON gs.GradingSchemeID = c.GradingSchemeID WHERE s.DbBuildingNumber = " + bldgNum.ToString() + " AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND s.StuRefNum = " + StuRefNum.ToString() + " " + termListStr + " ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0'), cs.Period;", myConnection);

                // With no student row (no match between Students and ScheduleGradesOther), the GPA
                // fields are left unset.
                if (dtTemp.Rows.Count > 0)
                {
                    int studentGrade = Convert.ToInt32(dtTemp.Rows[0]["Grade"]);
                    int residentStatus = Convert.ToInt32(dtTemp.Rows[0]["ResidentStatus"]);
                    // The previous credits and grade points are rounded to three places, halves
                    // away from zero, before use; for example, 12.34567 becomes 12.346.
                    double prevCreditEarned = Convert.ToDouble(dtTemp.Rows[0]["PrevCreditEarned"]);
                    prevCreditEarned = Math.Round(prevCreditEarned, 3, MidpointRounding.AwayFromZero);
                    double prevCreditAttempted = Convert.ToDouble(dtTemp.Rows[0]["PrevCreditAttempted"]);
                    prevCreditAttempted = Math.Round(prevCreditAttempted, 3, MidpointRounding.AwayFromZero);
                    double _prevGradePoints = Convert.ToDouble(dtTemp.Rows[0]["PrevGradePoints"]);
                    _prevGradePoints = Math.Round(_prevGradePoints, 3, MidpointRounding.AwayFromZero);
                    int prevNumRaisedGrades = Convert.ToInt32(dtTemp.Rows[0]["PrevNumRaisedGrades"]);

                    // The SQL already limits dtSchedules to this StuRefNum, so the RowFilter keeps
                    // the same rows, and ToTable copies them into a separate table for the
                    // calculators. Because the query casts StuRefNum to SIGNED, the filter
                    // compares numbers rather than text.
                    string filterByNumber = "StuRefNum = " + StuRefNum.ToString();
                    // Filter within "active" SSIS courses as a "view"
                    DataTable dtSchedulesForStudent = new DataView(dtSchedules) { RowFilter = filterByNumber }.ToTable();
                    //Calculate Term GPA
                    double totalGPACreditEarned = 0;
                    // All three calls below overwrite the two out totals, so after the last call
                    // they hold the figures from the year-cumulative call.
                    double totalWeightedCreditEarned = 0;
                    // The term GPA is computed from GradingScaleType. The current-cumulative call
                    // that follows passes false as its second flag together with GradingScaleType.
                    // The year-cumulative call passes true together with nonGPAMax, using the same
                    // previous grade points, attempted credits and raised-grade count.
                    double currentTermGPA = DorneNia.Grades.CalculateTermGPA(true, dtSchedulesForStudent, dtGradeValues, studentGrade, GradingScaleType, clientNum, current_school_year, residentStatus, out isTermCurrent, out totalWeightedCreditEarned, out totalGPACreditEarned);

                    //Calculate Current Cumulative GPA
                    double currentCumGPA = DorneNia.Grades.CalculateYearCumGPA(true, false, dtSchedulesForStudent, dtGradeValues, studentGrade, GradingScaleType, clientNum, current_school_year, residentStatus, _prevGradePoints, prevCreditAttempted, prevNumRaisedGrades, out isYearCurrent, out totalWeightedCreditEarned, out totalGPACreditEarned);

                    //Calculate Year Cumulative GPA
                    double yearCumGPA = DorneNia.Grades.CalculateYearCumGPA(
                        true
                        , true
                        , dtSchedulesForStudent
                        , dtGradeValues
                        , studentGrade
                        , nonGPAMax
                        , clientNum
                        , current_school_year
                        , residentStatus
                        , _prevGradePoints
                        , prevCreditAttempted
                        , prevNumRaisedGrades
                        , out isCumCurrent
                        , out totalWeightedCreditEarned
                        , out totalGPACreditEarned
                        );

                    string currentTermGPAStr = "";
                    // Each GPA is rounded half away from zero to gpaRoundings places and then
                    // formatted with N at the same precision, so 3.4 with two places is shown as
                    // 3.40. The N format also inserts the current culture's group separator for
                    // values of 1,000 or more.
                    currentTermGPA = Math.Round(currentTermGPA, gpaRoundings, MidpointRounding.AwayFromZero);
                    currentTermGPAStr = currentTermGPA.ToString("N" + gpaRoundings.ToString());

                    // The strings pair up this way: currentCumGPAStr holds the rounded yearCumGPA
                    // and feeds CumGPA, while yearCumGPAStr holds the rounded currentCumGPA and
                    // feeds YearGPA.
                    string currentCumGPAStr = "";
                    yearCumGPA = Math.Round(yearCumGPA, gpaRoundings, MidpointRounding.AwayFromZero);
                    currentCumGPAStr = yearCumGPA.ToString("N" + gpaRoundings.ToString());

                    string yearCumGPAStr = "";
                    currentCumGPA = Math.Round(currentCumGPA, gpaRoundings, MidpointRounding.AwayFromZero);
                    yearCumGPAStr = currentCumGPA.ToString("N" + gpaRoundings.ToString());

                    string termGPAOut = "";
                    string YearGPAOut = "";
                    string CumGPAOut = "";

                    // Set Output stuff for the three gpas
                    if (isGPATermCheck)
                    {
                        // Each enabled GPA has its show flag set. A trailing * is appended when
                        // the calculator reported the value as current, giving for example 3.40*.
                        // A disabled GPA gets show false and an empty string.
                        returnGPA.showTermGPA = true;

                        if (isTermCurrent)
                        {
                            termGPAOut = currentTermGPAStr + "*";
                            returnGPA.termGPA = termGPAOut;
                        }
                        else
                        {
                            termGPAOut = currentTermGPAStr;
                            returnGPA.termGPA = termGPAOut;
                        }
                    }
                    else
                    {
                        returnGPA.showTermGPA = false;
                        returnGPA.termGPA = "";
                    }
                    
                    if (isGPAYearCheck)
                    {
                        returnGPA.showYearGPA = true;

                        // isYearCurrent comes from the current-cumulative call, the same call
                        // whose value is shown in YearGPA.
                        if (isYearCurrent)
                        {
                            YearGPAOut = yearCumGPAStr + "*";
                            returnGPA.YearGPA = YearGPAOut;
                        }
                        else
                        {
                            YearGPAOut = yearCumGPAStr;
                            returnGPA.YearGPA = YearGPAOut;
                        }
                    }
                    else
                    {
                        returnGPA.showYearGPA = false;
                        returnGPA.YearGPA = "";
                    }
                    
                    if (isGPACumulativeCheck)
                    {
                        returnGPA.showCumGPA = true;

                        // isCumCurrent comes from the call that used nonGPAMax, the same call
                        // whose value yearCumGPA is shown here.
                        if (isCumCurrent)
                        {
                            CumGPAOut = currentCumGPAStr + "*";
                            returnGPA.CumGPA = CumGPAOut;
                        }
                        else
                        {
                            CumGPAOut = currentCumGPAStr;
                            returnGPA.CumGPA = CumGPAOut;
                        }
                    }
                    else
                    {
                        returnGPA.showCumGPA = false;
                        returnGPA.CumGPA = "";
                    }
                }
            }

            return returnGPA;
        }

        /// <summary>
        /// Returns the terms whose date range contains today's date, as CurrentTermCode plus start
        /// and end dates formatted mm/dd/yyyy. Several rows come back, highest term code first,
        /// when terms overlap, and none when today falls between terms.
        /// </summary>
        public static DataTable GetCurrentTermInfo(int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string termDatesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", current_school_yearXXYY, bldgNum);
            // Joining Static_Terms keeps only term codes that are present in that table.
            string termTable = "Static_Terms";

            // Today's date is built as month/day/year without zero padding and passed through
            // ReformatDateForMySQL before the comparisons. DateTime.Now reads the server's local
            // clock, so the day boundary follows the server's time zone.
            string currentDate = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

            // Both date bounds are inclusive, so a term that starts or ends today is counted. Term
            // codes 1 and 17 are excluded even when their dates contain today.
            DataTable dtTermDates = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode AS CurrentTermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate FROM " + termDatesTablename + " td JOIN " + termTable + " s ON td.TermCode = s.TermCode WHERE td.StartDate <= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(currentDate) + "' AND td.EndDate >= '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(currentDate) + "' AND td.TermCode NOT IN (1,17) ORDER BY td.TermCode DESC;", myConnection);
            return dtTermDates;
        }

        /// <summary>
        /// Lists the grading terms parents may choose, one row for each term whose access flag is
        /// set in the first SysInfo_ParentMobileApp row. Rows follow the fixed order of the checks
        /// below, which interleaves Hex, Qtr, Tri and Sem terms rather than grouping them by type.
        /// Each row carries a label, the term code as text, and 'True' or 'False' in SelectedTerm.
        /// </summary>
        public static DataTable LoadParentGradeTermCodeAccess(int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string sysInfoParentAppGradeTermsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_ParentMobileApp", current_school_yearXXYY, bldgNum);

            // Every column is a string, including SelectedTerm, which holds the text True or False
            // rather than a boolean.
            DataTable dtReturn = new DataTable();
            DataColumn col = new DataColumn();
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "TermCodeDesc";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "TermCodeValue";
            dtReturn.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "SelectedTerm";
            dtReturn.Columns.Add(col);

            // Only Rows[0] of this table is read, so an empty table throws on the first check, and
            // Convert.ToBoolean throws on a DBNull flag.
            DataTable dtParentAppGradeTerms = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT GradeTermType , IsSem1GradeTermAccess , IsSem2GradeTermAccess , IsQtr1GradeTermAccess , IsQtr2GradeTermAccess , IsQtr3GradeTermAccess , IsQtr4GradeTermAccess , IsTri1GradeTermAccess , IsTri2GradeTermAccess , IsTri3GradeTermAccess , IsHex1GradeTermAccess , IsHex2GradeTermAccess , IsHex3GradeTermAccess , IsHex4GradeTermAccess , IsHex5GradeTermAccess , IsHex6GradeTermAccess , IsSummerGradeTermAccess FROM " + sysInfoParentAppGradeTermsTablename + ";", myConnection);
            // The current terms are fetched once and searched for each offered term. Several rows
            // can be marked True when current terms overlap, and none when today lies outside
            // every term.
            DataTable dtCurrentTerm = GetCurrentTermInfo(bldgNum, current_school_yearXXYY, myConnection);

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex1GradeTermAccess"])) // Hex1
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex1";
                newRow["TermCodeValue"] = (HEX1).ToString();
                // DataTable.Select with 'CurrentTermCode = n' finds any current-term row with that
                // code, and a non-empty result marks the term as selected.
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX1.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsQtr1GradeTermAccess"])) // Qtr1
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Qtr1";
                // Some term codes are written as literals, such as 4 here, and others as named
                // constants such as HEX1. The label, the stored value and the Select expression
                // must be changed together.
                newRow["TermCodeValue"] = (4).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (4).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex2GradeTermAccess"])) // Hex2
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex2";
                newRow["TermCodeValue"] = (HEX2).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX2.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsTri1GradeTermAccess"])) // Tri1
            {
                DataRow newRow = dtReturn.NewRow();

                newRow["TermCodeDesc"] = "Tri1";
                newRow["TermCodeValue"] = (8).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (8).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex3GradeTermAccess"])) // Hex3
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex3";
                newRow["TermCodeValue"] = (HEX3).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX3.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsQtr2GradeTermAccess"])) // Qtr2
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Qtr2";
                newRow["TermCodeValue"] = (5).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (5).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsSem1GradeTermAccess"])) // Sem1
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Sem1";
                newRow["TermCodeValue"] = (2).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (2).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex4GradeTermAccess"])) // Hex4
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex4";
                newRow["TermCodeValue"] = (HEX4).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX4.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsTri2GradeTermAccess"])) // Tri2
            {
                DataRow newRow = dtReturn.NewRow();

                newRow["TermCodeDesc"] = "Tri2";
                newRow["TermCodeValue"] = (9).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (9).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsQtr3GradeTermAccess"])) // Qtr3
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Qtr3";
                newRow["TermCodeValue"] = (6).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (6).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex5GradeTermAccess"])) // Hex5
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex5";
                newRow["TermCodeValue"] = (HEX5).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX5.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsHex6GradeTermAccess"])) // Hex6
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Hex6";
                newRow["TermCodeValue"] = (HEX6).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + HEX6.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsQtr4GradeTermAccess"])) // Qtr4
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Qtr4";
                newRow["TermCodeValue"] = (7).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (7).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsTri3GradeTermAccess"])) // Tri3
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Tri3";
                newRow["TermCodeValue"] = (TRI3).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + TRI3.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsSem2GradeTermAccess"])) // Sem2
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Sem2";
                newRow["TermCodeValue"] = (3).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + (3).ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            if (Convert.ToBoolean(dtParentAppGradeTerms.Rows[0]["IsSummerGradeTermAccess"])) // Summer
            {
                DataRow newRow = dtReturn.NewRow();
                newRow["TermCodeDesc"] = "Summer";
                newRow["TermCodeValue"] = (SUMMER).ToString();
                newRow["SelectedTerm"] = dtCurrentTerm.Select("CurrentTermCode = " + SUMMER.ToString()).Length > 0 ? "True" : "False";
                dtReturn.Rows.Add(newRow);
            }

            // When no access flag is set, an empty table with the three columns is returned.
            return dtReturn;
        }

        #endregion
    }
}
