/*
 * Builds the data behind a printable student transcript: graduation assessment status, activities
 * with their commendations, the list of transcript years, and per-year and cumulative credit and
 * GPA figures. Most methods build SQL text from table-name fields of the class, run it through
 * DataAccess and return a DataTable or string for the page to bind. Year arithmetic reads the
 * session value "schoolSpecsYear", and the grade filter choice comes from ddl_GradeFilter.
 * GetBaseValuesForPrinting and GetCalculationsByYear both add into the same running totals
 * (sum_credits_earned, sum_credits_att, sum_grade_points and others) and recompute sum_GPA each
 * time without resetting them, so the cumulative figures depend on which years are processed and
 * in what order. Student numbers pass through ToSqlNumber before they are placed in SQL.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using TelmeLio;
using VelleLor;
using ZENRETIXEmail;
using ZENRETIXEncryptAndDecrypt;
using ZENRETIXGeneral;
using DorneNia;
using ZENRETIXErrorApp;
using ZENRETIXLoginDates;
using ZENRETIXLogins;
using ZENRETIXProjectSpecs;
using ZENRETIXRelationshipTypes;
using LicensingData;
using ZENRETIXSchoolSpecs;
using ZENRETIXStaticTables;
using ZENRETIXStaticTestCodes;
using NorleTros;
using ZENRETIXStandardResults;
using GalmeNia;

public partial class print_transcripts : System.Web.UI.Page
{

    /// <summary>
    /// Returns a three-row table (Reading, Math, Writing) whose Status is "Pass", "Not Pass" or ""
    /// for the student. It makes one query for the student's scores, then does all remaining work
    /// in memory on that result with nested loops and DataTable.Select filters.
    /// </summary>
    protected DataTable GenerateGradAssessmentDT(string in_stuRefNum)
    {
        // Only scores whose test code has RecordType 1 are kept, newest first, with the date as
        // mm/dd/yyyy text. The LEFT JOIN keeps scores with no matching result number, which then
        // carry an empty ResultType. A non-numeric student number becomes NULL, which matches no
        // rows, so all three statuses stay "".
        DataTable myDT = DataAccess.RunSqlQuerywithDataTable("SELECT ts.TestID,  Date_Format(ts.`Date`,'%m/%d/%Y' ) AS theDate,  ts.Grade,  srt.ResultType  FROM " + table_testscores + " ts  INNER JOIN " + table_static_test_codes + " tc  ON ts.TestID=tc.TestID  LEFT JOIN " + table_standard_results_types + " srt  ON ts.Result=srt.ResultNumber  WHERE ts.StuRefNum=" + ToSqlNumber(in_stuRefNum) + " AND tc.RecordType = 1  ORDER BY ts.`Date` DESC;");

        // The rows are fixed in the order Reading, Math, Writing, and an empty Status means no
        // qualifying score was found for that subject.
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("TestName", typeof(System.String));
        dt.Columns.Add("Status", typeof(System.String));
        dt.Rows.Add("Reading", "");
        dt.Rows.Add("Math", "");
        dt.Rows.Add("Writing", "");

        //code block to get all three TestIDs with pass result
        if (myDT.Rows.Count > 0)
        {
            // Every subject row is compared with every score row. Status is only ever set to
            // "Pass" here, so once one score qualifies, later rows cannot undo it.
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataRow row in myDT.Rows)
                {
                    string subjectAreaName = dr["TestName"].ToString();
                    // The score's own Grade value is passed with the subject name to decide
                    // whether the score was taken at a grade level that counts for that subject.
                    string gradeLevelOfUserScore = row["Grade"].ToString();

                    //check to verify that the user's score has a minGradeLevel that is less than what is in the database
                    if (MeetsMinimumGradeLevelForSubjectAreaProficiency(subjectAreaName, gradeLevelOfUserScore) && row["ResultType"].ToString() != "")
                    {
                        // Substring(0, 1) is only reached for a non-empty ResultType, because the
                        // && above stops on "". Any result type starting with "P" counts, and of
                        // the others only exactly "EX".
                        if (row["ResultType"].ToString().Substring(0, 1) == "P" || row["ResultType"].ToString() == "EX")
                        {
                            //Reading
                            if (row["TestID"].ToString() == "99880002" || row["TestID"].ToString() == "99880021")
                            {
                                // The subject check is needed because the inner loop runs for each
                                // subject row. A Reading test ID met while the outer row is Math
                                // leaves that Math row unchanged.
                                if (subjectAreaName == "Reading")
                                {
                                    dr["Status"] = "Pass";
                                }
                            }

                            //Math
                            if (row["TestID"].ToString() == "99880001" || row["TestID"].ToString() == "99880011")
                            {
                                if (subjectAreaName == "Math")
                                {
                                    dr["Status"] = "Pass";
                                }
                            }

                            //Writing
                            if (row["TestID"].ToString() == "99880003")
                            {
                                if (subjectAreaName == "Writing")
                                {
                                    dr["Status"] = "Pass";
                                }
                            }
                        }
                    }
                }
            }
        }


        //Block to determine if student has a not pass score. This is only the case if the student has a score for the assessment that is 
        //within our minGradeLevels, TestScoreTypes include XS, XT, XI, and has not obtained at least one of the previous attempts in a pass status.
        string grl;
        string statementMath;
        string statementReading;
        string statementWriting;

        // The returned text is appended after " AND " in a DataTable.Select expression, so it must
        // be a boolean condition on the columns of the score table.
        grl = GetMinimumGradeLevelForSubjectAreaProficiency("Math");
        // Select runs on the scores already in memory, not on the database. A row with an empty
        // ResultType never matches the IN list, so it cannot produce Not Pass.
        statementMath = "TestID in (99880001,99880011) AND ResultType IN ('XS','XT','XI') AND " + grl;

        // Any single matching score is enough to mark the subject as Not Pass.
        if (myDT.Select(statementMath).Length > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Not Pass only replaces a status that does not contain "Pass", so a Pass found in
                // the first block is kept. For example, a student with one passing Math score and
                // one earlier XS Math score still shows Pass.
                if (dr["TestName"].ToString() == "Math" && dr["Status"].ToString().Contains("Pass") == false)
                {
                    dr["Status"] = "Not Pass";
                }
            }
        }


        //reading
        grl = GetMinimumGradeLevelForSubjectAreaProficiency("Reading");
        // Same pattern as Math, applied to the two Reading test IDs.
        statementReading = "TestID in (99880002,99880021) AND ResultType IN ('XS','XT','XI') AND " + grl;

        if (myDT.Select(statementReading).Length > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TestName"].ToString() == "Reading" && dr["Status"].ToString().Contains("Pass") == false)
                {
                    dr["Status"] = "Not Pass";
                }
            }
        }


        //writing
        grl = GetMinimumGradeLevelForSubjectAreaProficiency("Writing");
        // Writing has a single test ID, so the filter uses "=" instead of IN.
        statementWriting = "TestID = 99880003 AND ResultType IN ('XS','XT','XI') AND " + grl;

        if (myDT.Select(statementWriting).Length > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TestName"].ToString() == "Writing" && dr["Status"].ToString().Contains("Pass") == false)
                {
                    dr["Status"] = "Not Pass";
                }
            }
        }

        // Example: a passing Math score, an XT Reading score at a qualifying grade and no Writing
        // scores give Math "Pass", Reading "Not Pass" and Writing "".
        return dt;
    }

    /// <summary>
    /// Returns the readiness flag and name for every student in the year's Students table, with no
    /// student filter. GetAYearTablename chooses the year-specific table.
    /// </summary>
    protected DataTable GenerateCareerAndCollegeReadinessDT()
    {
        string table_students = SqlTableDefinitions.GetAYearTablename("Students");
        return DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , LastName , FirstName , IsCareerAndCollegeReadiness FROM " + table_students + ";");
    }

    /// <summary>
    /// Returns one row per transcript activity the student holds, with a CommendationName column
    /// filled by one extra query per activity row.
    /// </summary>
    protected DataTable GenerateActivityDT()
    {
        // This code gets all activities that the student has qualified for named dt2.
        // Then we get activity commendations in dt3, then join the two tables to get the name of the activities
        // and their commendations.

        //all activity tables
        string activities_Commendations_table = SqlTableDefinitions.GetABuildingNumTablename("Activities_Commendations");
        // These names come from the current building's tables. The _district variables below ask
        // for the same tables with building number 0.
        string activitiesDefinitionsMain_table = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activitiesDefinitionsRef_table = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");

        //district wide activity tables
        string activities_Commendations_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", 0);
        string activitiesDefinitionsMain_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", 0);
        string activitiesDefinitionsRef_table_district = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", 0);

        // A missing session value converts to 0 through Convert.ToInt32. The query then runs on
        // the building tables and the district tables, keeping only activities flagged
        // IsOnTranscript with a year up to schoolSpecsYear. UNION drops rows that are identical in
        // both halves. ORDER BY sorts the whole union, and CAST makes grade "10" sort above "9"
        // instead of by text.
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        //get all activities a student has been given. This query gets activities from building tables then appends district wide activities from district tables and sorts by grade level desc, and activity name asc.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT a.Grade, a.StuRefNum, b.ActivityName, a.CommendationCodeSequenceID, a.ActivityCodeSequenceID FROM " + activitiesTable + " a JOIN " + activitesDefsTable + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID WHERE b.IsOnTranscript = 1 AND a.Year <= " + schoolSpecsYear + " UNION SELECT a.Grade, a.StuRefNum, b.ActivityName, a.CommendationCodeSequenceID, a.ActivityCodeSequenceID FROM " + activitiesTable_district + " a JOIN " + activitiesDefsTable_district + " b ON a.ActivityCodeSequenceID = b.AutoSequenceID WHERE b.IsOnTranscript = 1 AND a.Year <= " + schoolSpecsYear + " ORDER BY CAST(Grade AS SIGNED) DESC, ActivityName;");

        // This adds a column CommendationName to dt2 for each activity's commendation that a student has.
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CommendationName";
        // The new column starts as DBNull in every row. The first += below concatenates onto it as
        // empty text.
        dt2.Columns.Add(dc);


        // The commendations stored on the row are split on '|' (for example "12|0|7" gives "12",
        // "0", "7"). Then dt3 is loaded with every commendation linked to this activity in the
        // building or district definitions, so each entry can be looked up by CommendationCode.
        foreach (DataRow row in dt2.Rows)
        {
            // each activity can have none, one or multiple commendations.
            string[] commList = row["CommendationCodeSequenceID"].ToString().Split('|');


            // get all the commendation codes
            DataTable dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT c.AutoSequenceID , c.CommendationCode , c.CommendationName FROM " + activities_Commendations_table + " c JOIN " + activitiesDefinitionsRef_table + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID JOIN " + activitiesDefinitionsMain_table + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID WHERE a.AutoSequenceID = " + row["ActivityCodeSequenceID"].ToString() + " UNION SELECT c.AutoSequenceID , c.CommendationCode , c.CommendationName FROM " + activities_Commendations_table_district + " c JOIN " + activitiesDefinitionsRef_table_district + " ac ON c.AutoSequenceID = ac.CommendationCodeSequenceID JOIN " + activitiesDefinitionsMain_table_district + " a ON ac.ActivityCodeSequenceID = a.AutoSequenceID WHERE a.AutoSequenceID = " + row["ActivityCodeSequenceID"].ToString() + " AND a.IsOnTranscript = 1 ORDER BY CommendationName;");


            // for each commendation check that commendation code is within dt3. 
            for (int i = 0; i <= commList.Length - 1; i++)
            {
                // An entry of "0" is cleared so the Length checks below skip it.
                if (commList[i].Equals("0"))

                    commList[i] = "";

                // Every entry except the last is followed by ", ". With "12|0|7" and both codes
                // found, the result is "Name12, Name7". If the last entry is skipped or not found,
                // the text ends with ", ".
                if (i < commList.Length - 1)
                {
                    if (commList[i].Length > 0)
                    {
                        // The code is compared as a quoted string, and only the first matching
                        // commendation's name is used.
                        DataRow[] drow = dt3.Select("CommendationCode ='" + commList[i] + "'");

                        if (drow.Length != 0)
                            row["CommendationName"] += drow[0]["CommendationName"].ToString() + ", ";
                    }
                }
                else if (commList[i].Length > 0)
                {
                    DataRow[] drow = dt3.Select("CommendationCode ='" + commList[i] + "'");

                    // The last entry gets no separator, so a fully matched list ends with a name.
                    if (drow.Length != 0)
                        row["CommendationName"] += drow[0]["CommendationName"].ToString();
                }
            }
        }


        // Rows with no matched commendation keep DBNull in CommendationName.
        return dt2;
    }

    /// <summary>
    /// Creates transcript year table based on grade level.
    /// Passing true for 'printEarlierDetail' indicates that this is for downloads.
    /// includeTransDetailForEarlierGcrGpa is set to true when earlier GPA/GCR years exist and printEarlierDetail is true.
    /// </summary>
    protected DataTable GetTranscriptYearsTableWithEarlier(int grade, bool printEarlierDetail, string in_stuRefNum, ref bool includeTransDetailForEarlierGcrGpa)
    {
        DataTable dtYears;
        DataTable oldYears;
        // dtYears is replaced by the query result below. The table holds the student's distinct
        // years at or above the given grade in ascending order.
        dtYears = new DataTable();


        //start with years at or above the grade level.
        dtYears = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transStudentsTable + " WHERE StuRefNum = " + ToSqlNumber(in_stuRefNum) + " AND GradeLevel >= " + grade.ToString() + " ORDER BY theYear;");


        //Get all years in GCR GPA
        oldYears = new DataTable();
        // Earlier years are kept only if some record in that year is counted in GPA or GCR. They
        // are listed newest first.
        oldYears = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year AS theYear FROM " + transStudentsTable + " WHERE StuRefNum = " + ToSqlNumber(in_stuRefNum) + " AND GradeLevel < " + grade.ToString() + " AND (IsStudentInGPA = 1 OR IsStudentInGCR = 1) ORDER BY theYear DESC;");

        //add the Grade years to the dtYears
        if (oldYears.Rows.Count > 0)
        {
            for (int i = 0; i < oldYears.Rows.Count; i++)
            {
                // The earlier years are appended after the upper years. For grade 9 with upper
                // years 2021 and 2022 and earlier years 2019 and 2020, the rows become 2021, 2022,
                // 2020, 2019.
                dtYears.Rows.Add(oldYears.Rows[i].ItemArray);
            }

            // The ref flag is only ever set to true here, never to false, so the caller's starting
            // value is kept when there are no earlier years or printEarlierDetail is false.
            if (printEarlierDetail)
            {
                includeTransDetailForEarlierGcrGpa = true;
            }
        }

        // A year can come back from both queries when it holds grade levels on both sides of the
        // cut-off, so distinct years are selected again after merging.
        dtYears = Common_thread_safe.SelectDistinct(dtYears, new string[] { "theYear" });

        return dtYears;
    }

    /// <summary>
    /// Works out the grade a student was in for a given year by counting back from the current
    /// grade: current − (schoolSpecsYear + 1 − year). With current grade 11, schoolSpecsYear 2023
    /// and year 2022: 11 − (2024 − 2022) = 9. A year of schoolSpecsYear + 1 returns the current
    /// grade.
    /// </summary>
    protected int GetGradeLevel(int year, int in_stuGradeLevel)
    {
        int currGrade = in_stuGradeLevel;
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int grade = currGrade - (schoolSpecsYear + 1 - year);

        // The result is clamped to 0..12. For example, counting back 15 years from grade 11 gives
        // −4, which becomes 0.
        if ((grade < 0))
        {
            grade = 0;
        }
        else if (grade > 12)
        {
            grade = 12;
        }

        return grade;
    }


    /// <summary>
    /// Copies each year into a string table with an academic-year label. "2023" becomes
    /// "2022-2023". Each theYear value must convert to an integer.
    /// </summary>
    protected DataTable GetTranscriptRepeaterYearDisplay(DataTable dt)
    {
        DataTable dtYears = new DataTable();
        dtYears.Clear();

        dtYears.Columns.Add("theYear", typeof(System.String));
        dtYears.Columns.Add("theYearDisplay", typeof(System.String));
        foreach (DataRow dr in dt.Rows)
        {
            string yearAcademic = "";
            yearAcademic = (Convert.ToInt32(dr["theYear"]) - 1).ToString() + "-" + dr["theYear"];

            dtYears.Rows.Add(dr["theYear"].ToString(), yearAcademic);
        }
        return dtYears;
    }

    /// <summary>
    /// Builds SQL Query for use in downloads.
    /// </summary>
    protected string BuildSQLSelectForExport()
    {
        // The filter value is expected to be "0", "1" or "2". Any other value gives no grade
        // clause.
        String a = ddl_GradeFilter.SelectedItem.Value;
        string sqlCutOffGrade = " ";
        string sqlStuRefNum = " AND a.StuRefNum=";


        switch (a)
        {
            // Student Transcript Only
            case "0":
                sqlCutOffGrade = " ";
                // With no grade clause, the student condition has to open the WHERE itself. Every
                // other branch leaves it as " AND ".
                sqlStuRefNum = " WHERE a.StuRefNum=";
                break;

            // Student Transcript Years at or Above 9
            case "1":
                // Filters "1" and "2" produce the same clause here. cutOffGradeLevel is a field
                // placed directly into the SQL text.
                sqlCutOffGrade = " WHERE a.GradeLevel>=" + cutOffGradeLevel + " ";
                break;

            // Student Transcript Years at or Above 9 and Prior Years in Detail
            case "2":
                sqlCutOffGrade = " WHERE a.GradeLevel>=" + cutOffGradeLevel + " ";
                break;

            default:
                sqlCutOffGrade = " ";
                break;
        }


        // The returned text ends with "a.StuRefNum=", so the caller must append the student
        // number. Both YR(S) and YR(T) are shown as YR. Grades and courses are joined on number
        // and year, so a course definition from another year never matches. The weight is divided
        // by Divisor, and overrides default to 0, all as text with three decimals.
        return "SELECT a.AutoSequenceID, a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term, c.CourseNum, c.CourseName, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, b.GradeName, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit , scro.CPRCourseCompletion FROM " + transStudentsTable + " a LEFT JOIN " + transGradesTable + " b ON a.GradeNumber = b.GradeNumber  AND a.Year = b.Year LEFT JOIN " + transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year LEFT JOIN " + studentContactRefOtherTable + " scro ON a.StuRefNum = scro.StuRefNum LEFT JOIN " + staticTermsTable + " d ON a.TermNumber = d.TermCode" + sqlCutOffGrade + " " + sqlStuRefNum;
    }

    /// <summary>
    /// Builds SQL Query for use in the Student Year Table Method. 
    /// </summary>
    protected string BuildSQLSelect()
    {
        // Same filter handling as the export query, but with no student clause and no closing
        // semicolon, so the caller can add conditions or ordering.
        String a = ddl_GradeFilter.SelectedItem.Value;
        string sqlCutOffGrade = " ";

        switch (a)
        {
            // Student Transcript Only
            case "0":
                sqlCutOffGrade = " ";
                break;

            // Student Transcript Years at or Above 9
            case "1":
                sqlCutOffGrade = " WHERE a.GradeLevel >= " + cutOffGradeLevel + " ";
                break;

            // Student Transcript Years at or Above 9 and Prior Years in Detail
            case "2":
                sqlCutOffGrade = " WHERE a.GradeLevel >= " + cutOffGradeLevel + " ";
                break;

            default:
                sqlCutOffGrade = " ";
                break;
        }


        // TermSortOrder gives term codes a display order: term 11 sorts 1st, term 4 2nd, and so
        // on. Codes not listed get 0, so they come before every mapped term in an ascending sort.
        // SemTriNum is always 0.
        return "SELECT a.AutoSequenceID, a.StuRefNum , a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term, 0 AS SemTriNum, (CASE WHEN a.TermNumber = 11 THEN 1 WHEN a.TermNumber = 4  THEN 2 WHEN a.TermNumber = 12 THEN 3 WHEN a.TermNumber = 8  THEN 4 WHEN a.TermNumber = 13 THEN 5 WHEN a.TermNumber = 5  THEN 6 WHEN a.TermNumber = 2  THEN 7 WHEN a.TermNumber = 14 THEN 8 WHEN a.TermNumber = 9  THEN 9 WHEN a.TermNumber = 6  THEN 10 WHEN a.TermNumber = 15 THEN 11 WHEN a.TermNumber = 16 THEN 12 WHEN a.TermNumber = 7  THEN 13 WHEN a.TermNumber = 10 THEN 14 WHEN a.TermNumber = 3  THEN 15 WHEN a.TermNumber = 1  THEN 16 WHEN a.TermNumber = 17 THEN 17 WHEN a.TermNumber = 35 THEN 35 ELSE 0 END) AS TermSortOrder, c.CourseNum, c.CourseName, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, b.GradeName, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit FROM "+ transStudentsTable + " a LEFT JOIN "+ transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN "+ transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year LEFT JOIN "+ staticTermsTable + " d ON a.TermNumber = d.TermCode " + sqlCutOffGrade + " ";
    }

    /// <summary>
    /// Builds SQL Query for use in the printing of the transcript.
    /// </summary>
    protected string BuildSqlSelect2()
    {
        // Unlike the two builders above, this query always has a WHERE on year. The grade filter
        // can only add conditions to it.
        string a = ddl_GradeFilter.SelectedItem.Value;
        string sqlAddYearToWhereClause = "";

        //grab current year to compare against.
        int currYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        // The window covers 14 year values. With schoolSpecsYear 2023, currYear is 2024 and
        // priorYear 2011, and BETWEEN includes both ends.
        int priorYear = currYear - 13;

        switch (a)
        {
            // Student Transcript Years at or Above 9 and Prior Years in Detail
            case "2":
                // Only filter "2" narrows the query, to rows below the cut-off grade that are
                // counted in GPA or GCR. The clause starts with AND because the WHERE already
                // exists.
                sqlAddYearToWhereClause = "AND a.GradeLevel < " + cutOffGradeLevel + " AND (a.IsStudentInGPA = 1 OR a.IsStudentInGCR = 1) ";
                break;
        }

        // Like BuildSQLSelect, the text has no student condition, so the caller must add one.
        string sql = "SELECT a.AutoSequenceID, a.StuRefNum , a.TermNumber, a.GradeNumber, a.Year, a.GradeLevel, (CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term, 0 AS SemTriNum, (CASE WHEN a.TermNumber = 11 THEN 1 WHEN a.TermNumber = 4  THEN 2 WHEN a.TermNumber = 12 THEN 3 WHEN a.TermNumber = 8  THEN 4 WHEN a.TermNumber = 13 THEN 5 WHEN a.TermNumber = 5  THEN 6 WHEN a.TermNumber = 2  THEN 7 WHEN a.TermNumber = 14 THEN 8 WHEN a.TermNumber = 9  THEN 9 WHEN a.TermNumber = 6  THEN 10 WHEN a.TermNumber = 15 THEN 11 WHEN a.TermNumber = 16 THEN 12 WHEN a.TermNumber = 7  THEN 13 WHEN a.TermNumber = 10 THEN 14 WHEN a.TermNumber = 3  THEN 15 WHEN a.TermNumber = 1  THEN 16 WHEN a.TermNumber = 17 THEN 17 WHEN a.TermNumber = 35 THEN 35 ELSE 0 END) AS TermSortOrder, c.CourseNum, c.CourseName, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, b.GradeName, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, a.Comment, a.IsTransferGrade AS IsTransfer, a.IsStudentInGPA AS IsGPA, a.IsStudentInGCR AS IsCredit FROM " + transStudentsTable + " a LEFT JOIN " + transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN " + transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year LEFT JOIN " + staticTermsTable + " d ON a.TermNumber = d.TermCode WHERE a.Year BETWEEN " + priorYear + " AND " + currYear + " " + sqlAddYearToWhereClause;

        return sql;
    }

    /// <summary>
    /// Adds the student's base totals from transBaseTable into the running sums and recomputes both
    /// cumulative GPAs. It sets baseComment only when exactly one base row exists.
    /// </summary>
    protected void GetBaseValuesForPrinting(string in_stuRefNum)
    {
        double noVal = 0;
        double creditEarnedVal = 0;
        double creditAttemptedVal = 0;
        double gradePointsVal = 0;
        // The number of decimal places for GPA is a per-client setting.
        int GPARoundingPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(Lic_Specs.GetClientNumAsLong());

        // Builds query to retrieve base values.
        string sql = "SELECT CreditsEarned, CreditsAttempted, GradePoints, BaseComment FROM " + transBaseTable + " WHERE StuRefNum=" + ToSqlNumber(in_stuRefNum) + ";";
        DataTable dtBaseVals = DataAccess.RunSqlQuerywithDataTable(sql);

        // If there are more then one row in the list, something is wrong.
        if (dtBaseVals.Rows.Count == 1)
        {
            // Internal try loop to verify all the values can be rounded down to their respective sig figs. Defaults to zero.
            try
            {
                // Runs once, since exactly one row was checked above. With zero or several rows,
                // all three values stay 0 and baseComment keeps its earlier value.
                foreach (DataRow row in dtBaseVals.Rows)
                {

                    // Values are rounded to three places with halves away from zero, so 2.0005
                    // becomes 2.001.
                    creditEarnedVal = Math.Round(Convert.ToDouble(row["CreditsEarned"]), 3, MidpointRounding.AwayFromZero);
                    creditAttemptedVal = Math.Round(Convert.ToDouble(row["CreditsAttempted"]), 3, MidpointRounding.AwayFromZero);
                    gradePointsVal = Math.Round(Convert.ToDouble(row["GradePoints"]), 3, MidpointRounding.AwayFromZero);
                    baseComment = row["BaseComment"].ToString();
                }
            }
            catch
            {
                // Any conversion failure, such as a DBNull value, resets all three values and the
                // comment, so partly read values are not added.
                creditEarnedVal = noVal;
                creditAttemptedVal = noVal;
                gradePointsVal = noVal;
                baseComment = "";
            }
        }

        // Set cumulative values from Base values.
        sum_credits_earned += creditEarnedVal;
        sum_credits_att += creditAttemptedVal;
        sum_grade_points += gradePointsVal;
        // The base grade points go into both the weighted and the unweighted sums, since the base
        // row has only one grade-point figure.
        sum_grade_points_unweighted += gradePointsVal;

        // Calculation to create two GAP values. First one is a weighted GPA value, Second one is an unweighted GPA value. Both values default to zero.
        if (sum_grade_points > 0)
        {
            // The check is on grade points only, not on credits attempted. Example: 30.5 points
            // over 8.0 credits is 3.8125, which becomes 3.81 with two places.
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, GPARoundingPlaces, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }

        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, GPARoundingPlaces, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }
    }

    /// <summary>
    /// Computes one year's earned and attempted credits, grade points and GPA as strings, adds them
    /// into the running sums, and recomputes the cumulative GPAs. Client-specific rules decide
    /// which courses count and which grade value gives the points.
    /// </summary>
    protected void GetCalculationsByYear(string tYear, out string credEarnedYear, out string credAttYear, out string gradePtsYear, out string GPAYear, int in_stuGradeLevel, string in_stuRefNum, short in_stuResidentStatus)
    {


        var tCourseMath = new ArrayList(); //collection for all courses
        
        // Loads the student's course records for tYear as TranscriptCoursesMath objects.
        tCourseMath = GetTranscriptArrayObject(tYear, in_stuRefNum); 


        double credEarned_cg = 0;
        double credAtt_cg = 0;
        double gradePts_cg = 0;
        double gradePts_unweighted__cg = 0;
        // Counts GCR grades with GradingType 1 this year. Client 1668 uses this count to add 0.038
        // per grade to the GPA further down.
        int numRaisedGrades_cg = 0;
        

        // The client number selects the special cases below and the GPA rounding.
        int clientNumDecimal = Lic_Specs.GetClientNumAsLong();
        int GPARoundingPlaces = Lic_Specs.RoundGPAToXPlacesClientSetting(clientNumDecimal); 

        foreach (VelleLor.TranscriptCoursesMath c in tCourseMath)
        {
            // Reset for each course so one course's credits never carry into the next.
            double tempCG_credEarned = 0;
            double tempCG_credAttempted = 0;

            // Earned credit needs the course, the student record and the grade all flagged for
            // GCR. An override above 0 replaces the course weight, so a 1.0-weight course with a
            // 0.5 override earns 0.5. This runs before the GPA checks, so a course skipped by
            // continue below still counts as earned.
            if (c.IsCourseInGCR == true && c.IsStudentInGCR == true && c.IsGradeInGCR == true)
            {
                if (c.CreditsEarnedOverride > 0)
                {
                    tempCG_credEarned = c.CreditsEarnedOverride;
                }
                else
                {
                    tempCG_credEarned = c.CourseWeight;
                }
                credEarned_cg += tempCG_credEarned;
            }


            // Attempted credits and grade points need the student record, the course and the grade
            // all flagged for GPA.
            if (c.IsStudentInGPA == true && c.IsCourseInGPA==true && c.IsGradeInGPA == true)
            {
                //for 1133
                if(clientNumDecimal == 1133)
                {
                    //only count grade levels 9 and higher
                    if( in_stuGradeLevel >= 9 && (c.GradeLevel < 9))
                    {
                        // For client 1133, a student now in grade 9 or above gets no attempted
                        // credits or points from courses taken below grade 9.
                        continue;
                    }
                }
                else if(clientNumDecimal == 1197)
                {
                    //only count grade levels 9 and higher, plus selected grade 8 courses
                    if ((in_stuGradeLevel >= 9) && ((c.GradeLevel < 8)
                        || ((c.GradeLevel == 8) 
                            && 
                                (
                                    (c.Year <= 2021 && (c.CourseNum != 184 && c.CourseNum != 38 && c.CourseNum != 115)) || 
                                    (c.Year >= 2022 && (c.CourseNum != 1183 && c.CourseNum != 1037 && c.CourseNum != 1114))
                                    )
                            ))
                        )
                    {
                        // For client 1197 with a student in grade 9 or above, courses below grade
                        // 8 are skipped, and grade-8 courses are skipped unless they are one of
                        // three course numbers for their year range. For example, grade-8 course
                        // 38 counts in 2020 but is skipped in 2023.
                        continue;
                    }
                }

                // Attempted credit works like earned credit: an override above 0, otherwise the
                // course weight.
                if (c.CreditsAttemptedOverride > 0)
                {
                    tempCG_credAttempted = c.CreditsAttemptedOverride;
                }
                else
                {
                    tempCG_credAttempted = c.CourseWeight;
                }

                credAtt_cg += tempCG_credAttempted;

                // The helper gets the resident status and the two-digit form of tYear − 1, so
                // "2024" gives 2023 % 100 = 23. In this case RaisedValue is used for every grading
                // type, and the unweighted points use GradeValue.
                if (clientNumDecimal == 1928 && DorneNia.Grades.NeedSpecial1928TransGPAThisYear(in_stuResidentStatus, ((Convert.ToInt32(tYear) - 1) % 100)))
                {            // special case, Client #1928

                    if (c.IsGradeInGCR == true && c.GradingType == 1) // incrementing grade to determine incomplete or failure (FX): This means student has raised grade (+).
                    {
                        numRaisedGrades_cg += 1;

                    }
                    // Points are the rounded grade value times the attempted credit, so
                    // RaisedValue 4.5 over 1.0 credit adds 4.5.
                    gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                    gradePts_unweighted__cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                }
                else if (clientNumDecimal == 2204 && DorneNia.Grades_thread_safe.NeedSpecial2204GPAThisYear(c.GradeLevel, Convert.ToInt32(tYear) - 1))
                { // special case, Client #2204

                    if (c.IsGradeInGCR == true && c.GradingType == 1) // incrementing grade to determine incomplete or failure (FX): This means student has raised grade (+).
                    {
                        numRaisedGrades_cg += 1;

                    }
                    gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                    gradePts_unweighted__cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                }
                else if (clientNumDecimal == 2474 && DorneNia.Grades.NeedSpecial2474TransGPAThisYear(in_stuResidentStatus, ((Convert.ToInt32(tYear) - 1) % 100))) // special case, Client #2474
                {
                    if (c.IsGradeInGCR == true && c.GradingType == 1) // incrementing grade to determine incomplete or failure (FX): This means student has raised grade (+).
                    {
                        numRaisedGrades_cg += 1;
                    }

                    // Client 2474 follows the same pattern as 1928: raised value for weighted
                    // points, plain grade value for unweighted.
                    gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                    gradePts_unweighted__cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                }             
                else if (clientNumDecimal == 1668)  // special case, Client #1668
                {
                    // For client 1668 the grading type picks the value. Type 1 grades in GCR use
                    // RaisedValue if the student is grandfathered in, otherwise GradeValue plus
                    // one raised-grade count, which adds 0.038 later. Other type 1 grades use
                    // RaisedValue, type 2 uses LoweredValue, and the rest use GradeValue.
                    switch (c.GradingType)
                    {
                        case 1: // incrementing grade to determine incomplete or failure (F-). This means student has raised grade (+).
                            if (c.IsGradeInGCR == true)
                            {                                
                                //if Grade is grandfathered in, add the raised value and do not add to GPA adjust rows.
                                if (DorneNia.Grades_thread_safe.GrandfatheredIn1668GPA(in_stuGradeLevel, Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])))
                                {
                                    gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                                }
                                else
                                {
                                    numRaisedGrades_cg += 1;
                                    gradePts_cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                                }
                            }
                            else
                            {
                                gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            }
                            break;
                        case 2: // decrementing grade to determine incomplete or failure (I-). This means student has lowered grade (-).
                            gradePts_cg += Math.Round(c.LoweredValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            break;
                        default:
                            gradePts_cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            break;
                    }

                    // Unweighted points always use the plain GradeValue, whatever the grading
                    // type.
                    gradePts_unweighted__cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                }
                else
                {
                    // Default rule: type 1 uses RaisedValue and counts a raised grade only when
                    // the grade is in GCR, type 2 uses LoweredValue, and any other type uses
                    // GradeValue.
                    switch (c.GradingType)
                    {
                        case 1: // incrementing grade to determine incomplete or failure (F-). This means student has raised grade (+).
                            if (c.IsGradeInGCR == true)
                            {
                                numRaisedGrades_cg += 1;
                            }
                            gradePts_cg += Math.Round(c.RaisedValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            break;
                        case 2: // decrementing grade to determine incomplete or failure (I-). This means student has lowered grade (-).
                            gradePts_cg += Math.Round(c.LoweredValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            break;
                        default:
                            gradePts_cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                            break;
                    }

                    gradePts_unweighted__cg += Math.Round(c.GradeValue, 3, MidpointRounding.AwayFromZero) * tempCG_credAttempted;
                }
            }



        }
        // The "#0.000" format gives three decimals and at least one integer digit, so 3.5 becomes
        // "3.500" and 0 becomes "0.000".
        credEarnedYear = credEarned_cg.ToString("#0.000");
        credAttYear = credAtt_cg.ToString("#0.000");
        gradePtsYear = gradePts_cg.ToString("#0.000");

        // The year's totals go into the shared sums that GetBaseValuesForPrinting also feeds, so
        // the cumulative figures include every year processed so far.
        sum_credits_earned += credEarned_cg;
        sum_credits_att += credAtt_cg;
        sum_grade_points += gradePts_cg;
        sum_grade_points_unweighted += gradePts_unweighted__cg;
        sum_numRaisedGrades += numRaisedGrades_cg;

        if (gradePts_cg > 0)
        {
            // "N" plus the rounding places formats with that many decimals. For example, 11.4
            // points over 3.0 credits gives 3.8, shown as "3.80" with two places.
            GPAYear = Math.Round(gradePts_cg / credAtt_cg, GPARoundingPlaces, MidpointRounding.AwayFromZero).ToString("N" + GPARoundingPlaces);
        }
        else
        {
            int zeroToRound = 0;
            // A year with no grade points still shows a zero GPA with the same number of decimals,
            // such as "0.00".
            GPAYear = zeroToRound.ToString("N" + GPARoundingPlaces);
        }

        if (clientNumDecimal == 1668)
        {
            // For client 1668 the yearly GPA is rebuilt and the earlier string is replaced.
            double grdPntX38 = 0.0;

            if(gradePts_cg > 0)
            {
                grdPntX38 = Math.Round(gradePts_cg / credAtt_cg, GPARoundingPlaces, MidpointRounding.AwayFromZero);
            }
            else
            {
                grdPntX38 = 0.0;
            }

            // special case, Client #1668
            grdPntX38 = grdPntX38 + (0.038 * (numRaisedGrades_cg));
            // 0.038 is added per raised grade after rounding. For example, 3.50 with two raised
            // grades gives 3.576, shown as "3.58" with two places.
            GPAYear = grdPntX38.ToString("N" + GPARoundingPlaces);
        }
        
        // The cumulative GPA uses all sums so far, including any base values added first.
        if (sum_grade_points > 0)
        {
            sum_GPA = Math.Round(sum_grade_points / sum_credits_att, GPARoundingPlaces, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA = 0;
        }


        if (sum_grade_points_unweighted > 0)
        {
            sum_GPA_unweighted = Math.Round(sum_grade_points_unweighted / sum_credits_att, GPARoundingPlaces, MidpointRounding.AwayFromZero);
        }
        else
        {
            sum_GPA_unweighted = 0;
        }

        // For client 1668, 0.038 times the raised grades counted across all years processed is
        // added to the cumulative GPA. That result is not rounded again.
        if (clientNumDecimal == 1668)

        {
            //special case, Client #1668
            sum_GPA = sum_GPA + (0.038 * (sum_numRaisedGrades));
        }
    }

    /// <summary>
    /// Reads one year of the student's transcript rows, joined to grade and course definitions by
    /// number and year, and turns each row into a TranscriptCoursesMath object for the GPA code.
    /// Weight and overrides arrive as three-decimal text produced by FORMAT.
    /// </summary>
    protected ArrayList GetTranscriptArrayObject(string year, string in_stuRefNum)
    {
        // get all the academic year information (e.g. 2012-2013) for the student that was already created
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID, a.Year, a.CourseNum, a.GradeNumber, a.IsStudentInGPA, a.IsStudentInGCR, a.GradeLevel, b.GradeValue, b.RaisedValue, b.LoweredValue, b.IsGradeInGPA, IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR, FORMAT(c.CourseWeight/c.Divisor,3) AS CourseWeight, FORMAT(IFNULL(a.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride, FORMAT(IFNULL(a.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride, c.Divisor, c.IsCourseInGPA, IFNULL(c.IsCourseInGCR,0) AS IsCourseInGCR, c.GradingScaleType AS GradingType FROM "+ transStudentsTable + " a LEFT JOIN "+ transGradesTable + " b ON a.GradeNumber = b.GradeNumber AND a.Year = b.Year LEFT JOIN "+ transCoursesTable + " c ON a.CourseNum = c.CourseNum AND a.Year = c.Year WHERE a.StuRefnum =" + ToSqlNumber(in_stuRefNum) + " AND a.Year = " + ToSqlNumber(year) + " ORDER BY Year");
        ArrayList tCourseMath = new ArrayList();

        // One object per row, in query order. A column left empty by a LEFT JOIN miss is skipped
        // by the "" checks, so that field keeps the object's default.
        for (int i = 0; i < dt.Rows.Count; i++)
        {

            VelleLor.TranscriptCoursesMath TCoursesMath = new VelleLor.TranscriptCoursesMath();

            // Year and CourseNum, like GradeLevel below, are converted without the empty check, so
            // these columns must hold a value.
            TCoursesMath.Year = Convert.ToInt32(dt.Rows[i]["Year"]);
            TCoursesMath.CourseNum = Convert.ToInt32(dt.Rows[i]["CourseNum"]);
            if (dt.Rows[i]["Divisor"].ToString() != "") { TCoursesMath.Divisor = Convert.ToInt32(dt.Rows[i]["Divisor"]); }
            if (dt.Rows[i]["GradeNumber"].ToString() != "") { TCoursesMath.GradeNumber = Convert.ToInt32(dt.Rows[i]["GradeNumber"]); }
            if (dt.Rows[i]["GradingType"].ToString() != "") { TCoursesMath.GradingType = Convert.ToInt32(dt.Rows[i]["GradingType"]); }
            if (dt.Rows[i]["IsStudentInGCR"].ToString() != "") { TCoursesMath.IsStudentInGCR = Convert.ToBoolean(dt.Rows[i]["IsStudentInGCR"]); }
            if (dt.Rows[i]["IsStudentInGPA"].ToString() != "") { TCoursesMath.IsStudentInGPA = Convert.ToBoolean(dt.Rows[i]["IsStudentInGPA"]); }
            if (dt.Rows[i]["IsGradeInGCR"].ToString() != "") { TCoursesMath.IsGradeInGCR = Convert.ToBoolean(dt.Rows[i]["IsGradeInGCR"]); }
            if (dt.Rows[i]["IsGradeInGPA"].ToString() != "") { TCoursesMath.IsGradeInGPA = Convert.ToBoolean(dt.Rows[i]["IsGradeInGPA"]); }
            if (dt.Rows[i]["IsCourseInGCR"].ToString() != "") { TCoursesMath.IsCourseInGCR = Convert.ToBoolean(dt.Rows[i]["IsCourseInGCR"]); }
            if (dt.Rows[i]["IsCourseInGPA"].ToString() != "") { TCoursesMath.IsCourseInGPA = Convert.ToBoolean(dt.Rows[i]["IsCourseInGPA"]); }
            TCoursesMath.GradeLevel = Convert.ToInt32(dt.Rows[i]["GradeLevel"]);
            // The numeric fields are parsed from their formatted text with float.Parse, which uses
            // the current culture's number format.
            if (dt.Rows[i]["CourseWeight"].ToString() != "") { TCoursesMath.CourseWeight = float.Parse(dt.Rows[i]["CourseWeight"].ToString()); }
            if (dt.Rows[i]["CreditsAttemptedOverride"].ToString() != "") { TCoursesMath.CreditsAttemptedOverride = float.Parse(dt.Rows[i]["CreditsAttemptedOverride"].ToString()); }
            if (dt.Rows[i]["CreditsEarnedOverride"].ToString() != "") { TCoursesMath.CreditsEarnedOverride = float.Parse(dt.Rows[i]["CreditsEarnedOverride"].ToString()); }
            if (dt.Rows[i]["GradeValue"].ToString() != "") { TCoursesMath.GradeValue = float.Parse(dt.Rows[i]["GradeValue"].ToString()); }
            if (dt.Rows[i]["LoweredValue"].ToString() != "") { TCoursesMath.LoweredValue = float.Parse(dt.Rows[i]["LoweredValue"].ToString()); }
            if (dt.Rows[i]["RaisedValue"].ToString() != "") { TCoursesMath.RaisedValue = float.Parse(dt.Rows[i]["RaisedValue"].ToString()); }

            //adding object to an array
            tCourseMath.Add(TCoursesMath);
        }

        // An unknown student or year gives an empty list, so the yearly figures come out as zero.
        return tCourseMath;

    }

    // Returns the value as a plain number for use in SQL, or NULL when it is not a whole number.
    private static string ToSqlNumber(string value)
    {
        long number;
        // Integer style accepts surrounding whitespace and a leading sign, so " 42 " gives "42"
        // and "-7" gives "-7". Invariant culture keeps the digits free of group separators.
        if (long.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Null, empty or non-integer text such as "12a" becomes NULL. In a "column = NULL"
        // comparison this matches no rows, so the query returns nothing.
        return "NULL";
    }
}
