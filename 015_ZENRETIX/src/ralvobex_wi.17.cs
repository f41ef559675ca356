/*
 * Sends per-student association data for one school year to the RalvoBex API and logs the outcomes
 * as rows in a detail DataTable. The homeless-program sender and the program-association sender
 * work the same way. Each queries students flagged for state reporting, optionally for one grade,
 * and logs one row per building. Then, for each student whose building is found, it deletes that
 * student's existing associations and sends new ones. The parent-association sender walks every
 * reportable student and then stamps a completion timestamp for the fall year. The
 * section-association sender handles one course in one building: it checks the building calendar
 * and the API's sections, builds one large UNION query that expands inverted grading schemes into
 * per-term rows, and hands the rows to a sender chosen by fall year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Client;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using IxteZa;
using SolviVex;
using DalmeVia;
using GalmeNia;
using static IxteZa.Reporting;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Sends homeless-program associations for reportable students. yearXXYY selects the
    /// year-specific tables, progress is overwritten with a percentage as students are processed,
    /// and every outcome row is passed along with dt_detail by ref.
    /// </summary>
    public static void SendAllStudentHomelessProgramAssociations(MySqlConnection myConnection, string grade_level, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, System.Data.DataTable dt_Summary, System.Data.DataTable dt_detail, ref int progress)
    {
        // Year-suffixed names come from GetAYearTablename, while StuContactRefOther is used as-is
        // because it has no year suffix.
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string student_other_contact_ref = "StuContactRefOther";
        string table_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Grade
        string sqlWhereGrade = "";
        // "A" means all grades, so the filter stays empty. A value that parses as a long is
        // inserted unquoted, so "07" becomes " AND s.Grade=7 ". Anything else is escaped and
        // quoted, and a null grade_level becomes ''.
        if (grade_level != "A")
        {
            string safeGrade = long.TryParse(grade_level, out long parsedGrade) ? parsedGrade.ToString() : "'" + MySqlHelper.EscapeString(grade_level ?? "") + "'";
            sqlWhereGrade = " AND s.Grade=" + safeGrade + " ";
        }
        // The inner JOIN drops students without a StuContactRefOther row, and the WHERE clause
        // also requires a non-empty StateId, the reporting flag and a grade other than 98.
        // Ordering by building, grade and name fixes the order in which students are deleted and
        // resent.
        string HomelessStudentSql = @"Select s.StuRefNum
, s.IsMember
, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate
, s.BuildingNumber
, s.DbBuildingNumber
, s.Grade
, s.LastName
, s.FirstName
, IFNULL(s.MiddleName, '') AS MiddleName
, IFNULL(s.SuffixName, '') AS SuffixName
, s.StudentID AS LocalId
, scro.StateId
FROM " + table_students + @" s 
JOIN " + student_other_contact_ref + @" scro ON s.StuRefNum = scro.StuRefNum 
WHERE s.IsIncludeInStateReporting = 1 
AND scro.StateId <> ''
AND s.Grade!=98 " + sqlWhereGrade + @"
ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;
";
        System.Data.DataTable dtStudent = DataAccess_thread_safe.RunSqlQuerywithDataTable(HomelessStudentSql, myConnection);
        // IFNULL makes DbBuildingNumber fall back to BuildingNumber, so every building row has a
        // value in that column.
        string BuildingsSql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + table_buildings + " b;";
        System.Data.DataTable dtBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(BuildingsSql, myConnection);
        int iBuilding = dtBuildings.Rows.Count;
        if (iBuilding > 0)
        {
            // Before any student is handled, one report row labelled "Building " plus the building
            // number is passed to the report helper for each building, under the homeless resource
            // type and the "Send" action.
            for (int i = 0; i < iBuilding; i++)
            {
                string my_db_building = dtBuildings.Rows[i]["DbBuildingNumber"].ToString();
                string my_building = dtBuildings.Rows[i]["BuildingNumber"].ToString();

                System.Data.DataRow new_detail_row = dt_detail.NewRow();
                // not a student related issue
                new_detail_row["ERROR"] = "Building " + my_building;
                AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentHomelessProgramAssociations, "Send", ref dt_detail);
            }

            dtBuildings.AcceptChanges();
        }

        if (dtStudent.Rows.Count > 0)
        {
            for (short j = 0; j < dtStudent.Rows.Count; j++)
            {
                // Integer arithmetic: with 200 students, j = 50 gives 100*50/200 = 25. The last
                // iteration gives 199*100/200 = 99, so the loop itself never writes 100.
                progress = 100 * j / dtStudent.Rows.Count;

                string my_StuRefNum = dtStudent.Rows[j]["StuRefNum"].ToString();
                string my_StateId = dtStudent.Rows[j]["StateId"].ToString();
                string my_DbBuildingNumber = dtStudent.Rows[j]["DbBuildingNumber"].ToString();
                string my_BuildingNumber = dtStudent.Rows[j]["BuildingNumber"].ToString();
                // The filter text wraps the student's BuildingNumber in single quotes for
                // DataTable.Select against the buildings lookup. The same text is reused in both
                // error messages below.
                string bldgSearch = "BuildingNumber = '" + my_BuildingNumber + "'";
                System.Data.DataRow[] ourRow = dtBuildings.Select(bldgSearch);
                // Only a student with a StateId and a matching building reaches the API calls.
                // Either missing piece produces a countable report row instead, and the loop moves
                // on.
                if (my_StateId != "")
                {
                    if (ourRow.Length > 0)
                    {
                        // For each student the delete call comes first, then the send. The send is
                        // given DbBuildingNumber from the student row, not from the buildings
                        // lookup.
                        DeleteAllStudentHomelessProgramAssociations_ForAStudent(my_StateId, my_StuRefNum, clientConfigV7, ref dt_detail);
                        SendOneStudentHomelessProgramAssociations(myConnection, my_StateId, my_StuRefNum, my_DbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                    }
                    else
                    {
                        // The building filter text is included in the message so the unmatched
                        // BuildingNumber shows in the report.
                        System.Data.DataRow new_detail_row = dt_detail.NewRow();
                        new_detail_row["ERROR"] = "Student's Building with no match: " + bldgSearch;
                        AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentHomelessProgramAssociations, "Send", ref dt_detail);
                    }
                }
                else
                {
                    // The message still carries the building filter, because an empty StateId
                    // leaves nothing else to identify the student by in this row.
                    System.Data.DataRow new_detail_row = dt_detail.NewRow();
                    new_detail_row["ERROR"] = "Student has no State ID: " + bldgSearch;
                    AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentHomelessProgramAssociations, "Send", ref dt_detail);
                }
            }
        }
    }

    //this will send parent association to Api version 6+
    public static void SendAllStudentParentAssociations(MySqlConnection myConnection, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string student_other_contact_ref = "StuContactRefOther";

        // Uses the same student filter as the other senders, but with no grade restriction, and
        // orders by name only.
        string StudentsSql = "SELECT s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", IFNULL(s.MiddleName, '') AS MiddleName " +
            ", IFNULL(s.SuffixName, '') AS SuffixName " +
            ", s.StudentID AS LocalId " +
            ", scro.StateId " +
            " FROM " + table_students + " s  " +
            " JOIN " + student_other_contact_ref + " scro ON s.StuRefNum = scro.StuRefNum " +
            " WHERE s.IsIncludeInStateReporting = 1 " +
            " AND scro.StateId <> '' " +
            " AND s.Grade!=98 " +
            " ORDER BY s.LastName, s.FirstName, s.MiddleName;";

        System.Data.DataTable dtStudent = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentsSql, myConnection);
        // When there are no students, the loop body never runs, but the timestamp below is still
        // updated.
        for (short j = 0; j < dtStudent.Rows.Count; j++)
        {
            string my_StuRefNum = dtStudent.Rows[j]["StuRefNum"].ToString();
            string my_StateId = dtStudent.Rows[j]["StateId"].ToString();

            // The arguments go StuRefNum then StateId, the reverse of the order used by the
            // homeless and program per-student calls.
            SendOneStudentParentAssociations_v6(myConnection, my_StuRefNum, my_StateId, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
        }

        // The fall year is "20" plus the first two characters of yearXXYY, so "2425" gives 2024.
        // int.Parse throws if those characters are not digits.
        int iFallYear = int.Parse("20" + yearXXYY.Substring(0, 2));
        // The timestamp is written only after every per-student call has returned. An exception
        // inside the loop skips it.
        ralvobex_zenretix.UpdateTimeStamp(iFallYear, "lbl_RalvoBex_send_student_parent_associations_timestamp", myConnection);
    }

    /// <summary>
    /// Follows the same flow as the homeless sender, but uses the program-association resource type
    /// and a different delete call. dt_detail arrives by value and is then forwarded by ref to the
    /// helpers.
    /// </summary>
    public static void SendAllStudentProgramAssociations(MySqlConnection myConnection, string grade_level, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, System.Data.DataTable dt_detail, ref int progress)
    {
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string student_other_contact_ref = "StuContactRefOther";
        string table_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Grade
        string sqlWhereGrade = "";
        // Grade filtering matches the homeless sender: "A" means all grades, numeric values go in
        // unquoted, and other values are escaped and quoted.
        if (grade_level != "A")
        {
            string safeGrade = long.TryParse(grade_level, out long parsedGrade) ? parsedGrade.ToString() : "'" + MySqlHelper.EscapeString(grade_level ?? "") + "'";
            sqlWhereGrade = " AND s.Grade=" + safeGrade + " ";
        }
        string StudentsSql = @"Select s.StuRefNum
, s.IsMember
, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate
, s.BuildingNumber
, s.DbBuildingNumber
, s.Grade
, s.LastName
, s.FirstName
, IFNULL(s.MiddleName, '') AS MiddleName
, IFNULL(s.SuffixName, '') AS SuffixName
, s.StudentID AS LocalId
, scro.StateId
FROM " + table_students + @" s 
JOIN " + student_other_contact_ref + @" scro ON s.StuRefNum = scro.StuRefNum 
WHERE s.IsIncludeInStateReporting = 1 
AND scro.StateId <> ''
AND s.Grade!=98 " + sqlWhereGrade + @"
ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;
";
        System.Data.DataTable dtStudent = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentsSql, myConnection);
        string BuildingsSql = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + table_buildings + " b;";
        System.Data.DataTable dtBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(BuildingsSql, myConnection);
        int iBuilding = dtBuildings.Rows.Count;
        if (iBuilding > 0)
        {
            // Logs one "Building" row per building under studentProgramAssociations before any
            // student is processed.
            for (int i = 0; i < iBuilding; i++)
            {
                string my_db_building = dtBuildings.Rows[i]["DbBuildingNumber"].ToString();
                string my_building = dtBuildings.Rows[i]["BuildingNumber"].ToString();

                System.Data.DataRow new_detail_row = dt_detail.NewRow();
                new_detail_row["ERROR"] = "Building " + my_building;
                AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentProgramAssociations, "Send", ref dt_detail);
            }

            dtBuildings.AcceptChanges();
        }

        if (dtStudent.Rows.Count > 0)
        {
            for (short j = 0; j < dtStudent.Rows.Count; j++)
            {
                // Uses the same integer percentage as the homeless sender: index times 100,
                // divided by the student count.
                progress = 100 * j / dtStudent.Rows.Count;

                string my_StuRefNum = dtStudent.Rows[j]["StuRefNum"].ToString();
                string my_StateId = dtStudent.Rows[j]["StateId"].ToString();
                string my_DbBuildingNumber = dtStudent.Rows[j]["DbBuildingNumber"].ToString();
                string my_BuildingNumber = dtStudent.Rows[j]["BuildingNumber"].ToString();
                string bldgSearch = "BuildingNumber = '" + my_BuildingNumber + "'";
                System.Data.DataRow[] ourRow = dtBuildings.Select(bldgSearch);

                if (my_StateId != "")
                {
                    if (ourRow.Length > 0)
                    {
                        // This delete also receives the connection and yearXXYY, unlike the
                        // homeless delete. It runs before SendOneStudentProgramAssociations for
                        // the same student.
                        DeleteOneStudentProgramAssociations_ExceptSpecialEducation(myConnection, my_StateId, my_StuRefNum, yearXXYY, clientConfigV7, ref dt_detail);
                        SendOneStudentProgramAssociations(myConnection, my_StateId, my_StuRefNum, my_DbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                    }
                    else
                    {
                        System.Data.DataRow new_detail_row = dt_detail.NewRow();
                        new_detail_row["ERROR"] = "Student's Building with no match: " + bldgSearch;
                        AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentProgramAssociations, "Send", ref dt_detail);
                    }
                }
                else
                {
                    System.Data.DataRow new_detail_row = dt_detail.NewRow();
                    new_detail_row["ERROR"] = "Student has no State ID: " + bldgSearch;
                    AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentProgramAssociations, "Send", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Handles one course in one building. building_number filters students and looks up the school
    /// id. dbBldgNum picks the building-specific tables and the calendar. Any check that fails
    /// before the query runs writes one "Post" row with the school id in ERROR_STU.
    /// </summary>
    public static void SendAllStudentSectionAssociations_ForACourse(MySqlConnection myConnection, string course_number, int building_number, int dbBldgNum, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // The school id is used in four places: the sections query, the association list, the
        // school_id column of the SQL, and the error text.
        int iSchoolId = Common_thread_safe.GetSchoolId(building_number.ToString(), myConnection, yearXXYY);

        string strLastTwoYears = yearXXYY.Substring(0, 2);
        string strYearAsOfFall = "20" + strLastTwoYears;

        // Example: "2425" gives 2024 as a short. The value decides which course-ID column is used
        // (before 2021) and which SDK path is taken (2025 on), and it keys the course-code
        // crosswalk join.
        short iFallYear = Convert.ToInt16(strYearAsOfFall);

        System.Data.DataTable days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // A null last school day skips all queries and API calls. Only the final else's report row
        // is produced.
        MySqlDateTime endOfYearDate = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, dbBldgNum, yearXXYY);
        if (endOfYearDate.IsNull == false)
        {
            // Only the presence of sections matters here: a null list and an empty list lead to
            // the same "No sections" report row.
            List<RalvoBexSection> sections = QuerySections(clientConfigV7, ref dt_detail, false, null, null, iSchoolId);
            // Scheduled term details for the whole year are loaded once and passed to the sender
            // along with the other lookups.
            System.Data.DataTable allGrDetailsDataTable = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, yearXXYY);
            if (sections != null)
            {
                if (sections.Count > 0)
                {

                    // Year-level tables come from GetAYearTablename, building-level tables from
                    // GetYearAndBuildingNumTablename with dbBldgNum. The static_ tables and
                    // Static_Terms are used without any suffix.
                    string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                    string table_schedule_grades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
                    string table_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
                    string table_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
                    string table_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                    string table_rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
                    string table_term = "Static_Terms";
                    string table_gradingtermcrosswalk = "static_GradingTermCrosswalk";
                    string table_gradingschemedetail = "static_GradingSchemesDetail";
                    string table_gradingschemes = "static_gradingschemes";
                    string table_term_dates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
                    string crosswalkRalvobexToCwcsCourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";

                    string gradeValuesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, dbBldgNum);
                    // This lookup maps each grade LineNumber to its name and credit flag. It is
                    // passed to the sender together with the grading scheme details.
                    string gradesSql = "SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit FROM " + gradeValuesTable + ";";
                    System.Data.DataTable gradesDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(gradesSql, myConnection);

                    string gradingTermCrossWalkSQL = "SELECT * FROM " + table_gradingtermcrosswalk;
                    System.Data.DataTable dt_termCrosswalk = DataAccess_thread_safe.RunSqlQuerywithDataTable(gradingTermCrossWalkSQL, myConnection);

                    string gradingSchemeDetailsSql = "SELECT * FROM " + table_gradingschemedetail;
                    System.Data.DataTable dt_gradingSchemeDetails = DataAccess_thread_safe.RunSqlQuerywithDataTable(gradingSchemeDetailsSql, myConnection);

                    // Student section programs for the year are loaded once here and handed to the
                    // sender.
                    System.Data.DataTable loadAllStudentSectionPrograms = LoadAllStudentSectionPrograms(yearXXYY, myConnection);

                    // The course number is sanitized the same way as the grade: numeric values go
                    // in unquoted, others are escaped and quoted.
                    string safeCourseNumber = long.TryParse(course_number, out long parsedCourseNumber) ? parsedCourseNumber.ToString() : "'" + MySqlHelper.EscapeString(course_number ?? "") + "'";
                    string ArchipelagoCourseID = " AND c.UserCourseID = " + safeCourseNumber + " ";
                    // Before fall 2021, the course filter matches the internal CourseNum. From
                    // 2021 it matches UserCourseID. For example, fall year 2020 with course "512"
                    // gives " AND c.CourseNum = 512 ".
                    if(iFallYear < 2021)
                    {
                        ArchipelagoCourseID = " AND c.CourseNum = " + safeCourseNumber + " ";
                    }

                    string sqlStateId = String.Empty;
                    // getStateIDColumn returns the column expression used both as the StateId
                    // output and in the non-empty filter. It also fills sqlStateId by ref with
                    // text appended to the crosswalk join. Both depend on statePostalAbreviation.
                    string statePostalCodeFromColumnName = Utilities.getStateIDColumn(statePostalAbreviation, ref sqlStateId);

                    //get list of inverted schemes, also, need to find termcodes that will be reported on an inverted scheme
                    //then, we need to find terms not listed above and they must be checked for scheme ids not listed above.
                    //for those activities, we will set the gradingSchemeID within the inverted scheme loop before
                    System.Data.DataTable invertedSchemeSearch = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM "
                        + table_courses + " c " +
                                         " JOIN " + table_gradingschemedetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
                                         " JOIN " + table_sections + " cs ON cs.CourseNum = c.CourseNum " +
                                         " JOIN " + table_gradingschemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
                                         " WHERE sgsd.IsInvertedScheme = 1 " + ArchipelagoCourseID + ";", myConnection);


                    // The first branch covers non-inverted schemes, excludes 'Final' detail rows,
                    // keeps the section's own TermCode and is limited to term codes 1 through 17.
                    // Start and end dates fall back from the schedule-grade row to that term's
                    // dates. school_id, bldgNum and dbBldgNum are inlined as constants, so every
                    // row carries them.
                    string sql_student_section_associations = @"SELECT c.CourseNum
, c.UserCourseID
, c.CourseName
, c.CourseTermType
, c.RalvoBexCourseCode
, c.RalvoBexCourseCode AS StateCourseCode
, c.GradingSchemeID
, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName
, s.StuRefNum
, cs.SectionID
, cs.TermCode
, tc.TermCodeDescShort
, cs.Period
, cs.Teacher
, cs.Room
, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition
, tch.Teacher AS DisplayName
, rm.room AS Classroom
, s.LastName
, s.FirstName
, s.Grade AS GradeLevel
, s.BuildingNumber
, ecc.Comment AS CourseCodeStatus
, Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate
, Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate
, sg.FromDate2 AS StartDate2
, Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2
, sg.ExamGrade
, sg.YearGrade
, sg.Qtr1Grade
, sg.Qtr2Grade
, sg.Qtr3Grade
, sg.Qtr4Grade
, sg.Sem1Grade
, sg.Sem2Grade
, sg.Tri1Grade
, sg.Tri2Grade
, sg.Tri3Grade
, sg.Hex1Grade
, sg.Hex2Grade
, sg.Hex3Grade
, sg.Hex4Grade
, sg.Hex5Grade
, sg.Hex6Grade
, sg.SummerGrade
, " + iSchoolId + @" AS school_id
, " + building_number + @" AS bldgNum
, " + dbBldgNum + @" AS dbBldgNum
, " + statePostalCodeFromColumnName + @" AS StateId
, cs.IsHomeroom
 FROM " + table_schedule_grades + @" sg 
 JOIN " + table_students + @" s ON sg.StuRefNum = s.StuRefNum 
 JOIN " + table_sections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
 JOIN " + table_courses + @" c ON cs.CourseNum = c.CourseNum 
 JOIN " + table_gradingschemedetail + @" sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID 
 LEFT JOIN " + table_rooms + @" rm ON cs.Room = rm.RoomNumber 
 LEFT JOIN " + table_teachers + @" tch ON cs.Teacher = tch.TeacherNumber 
 LEFT JOIN " + table_term + @" tc ON tc.TermCode = cs.TermCode 
 LEFT JOIN " + table_term_dates + @" td ON td.TermCode = cs.TermCode 
 LEFT JOIN " + crosswalkRalvobexToCwcsCourseCodeCrosswalk + @" ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOFFall = " + iFallYear + sqlStateId + @" 
 WHERE s.BuildingNumber = " + building_number + @" 
AND s.Grade!=98 
 AND s.IsIncludeInStateReporting = 1 " + ArchipelagoCourseID + @" 
AND c.RalvoBexCourseCode != 0 
AND " + statePostalCodeFromColumnName + " <> '' " +
@" AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) ";

                    //now, we take the list of inverted schemes that have terms reported on them and we create a union
                    //std select course where course gs = scheme and termcode!=scheme.termcode
                    string unionSection = "";
                    // When no inverted schemes are found, unionSection stays empty and the query
                    // becomes only the first branch plus the final-term branch.
                    foreach (DataRow schemeRow in invertedSchemeSearch.Rows)
                    {
                        int intTermsPerYear = 0;
                        int intTermLast = 0;

                        int gradingSchemeId = System.Convert.ToInt32(schemeRow["GradingSchemeID"]);
                        int schemeTermCode = System.Convert.ToInt32(schemeRow["TermCode"]);
                        int schemeFirstTermCode = 0;
                        // Only the six listed scheme ids set values. Any other id leaves
                        // intTermsPerYear and intTermLast at 0, so the loop below runs from 1 to 0
                        // and adds nothing.
                        switch (gradingSchemeId)
                        {
                            case 4: //2 marking periods 9-12
                                intTermsPerYear = 2;
                                // Worked example, scheme 4 with TermCode 3: (3 - 2) * 2 + 2 = 4,
                                // so i runs 3 to 4. newTerm is then 4 + 2 = 6 and 4 + 3 = 7, which
                                // gives two branches.
                                intTermLast = ((schemeTermCode - 2) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 4;
                                break;
                            case 8: //3 marking periods 9-12
                                intTermsPerYear = 3;
                                intTermLast = ((schemeTermCode - 2) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 11;
                                break;
                            case 13: // 2 marking periods 5-8
                                intTermsPerYear = 2;
                                intTermLast = ((schemeTermCode - 2) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 4;
                                break;
                            case 15: //3 marking periods 5-8
                                intTermsPerYear = 3;
                                intTermLast = ((schemeTermCode - 2) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 11;
                                break;
                            case 19: // 2 marking periods 9-12
                                intTermsPerYear = 2;
                                // Worked example, scheme 19 with TermCode 9: (9 - 8) * 2 + 2 = 4,
                                // so i runs 3 to 4. newTerm is then 11 + 2 = 13 and 11 + 3 = 14.
                                intTermLast = ((schemeTermCode - 8) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 11;
                                break;
                            case 25: // 2 marking periods 5-8
                                intTermsPerYear = 2;
                                intTermLast = ((schemeTermCode - 8) * intTermsPerYear) + intTermsPerYear;
                                schemeFirstTermCode = 11;
                                break;

                            default:
                                break;
                        }

                        for (int i = 1 + (intTermLast - intTermsPerYear); i <= intTermLast; i++) //  x4 and x5 termcodes 1 + (4 - 2), 4 = 3 and 4 .... 1 + (5-2), 5 = 4 and 5
                        {
                            //convert i to the terms
                            int newTerm = schemeFirstTermCode + (i - 1);
                            // This branch must list the same columns in the same order as the
                            // first SELECT, or the UNION fails. It replaces TermCode with newTerm
                            // and joins the term description and dates on newTerm. As a result,
                            // sections stored under the scheme's original TermCode appear once per
                            // derived term, each with that term's dates as the fallback.
                            string unionSectionTemplate = " UNION ";
                            unionSectionTemplate += @"SELECT c.CourseNum " +
", c.UserCourseID " +
", c.CourseName " +
", c.CourseTermType " +
", c.RalvoBexCourseCode " +
", c.RalvoBexCourseCode AS StateCourseCode " +
", c.GradingSchemeID " +
", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
", s.StuRefNum " +
", cs.SectionID " +
", " + newTerm + " as TermCode " +
", tc.TermCodeDescShort " +
", cs.Period " +
", cs.Teacher " +
", cs.Room " +
", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
", tch.Teacher AS DisplayName " +
", rm.room AS Classroom " +
", s.LastName " +
", s.FirstName " +
", s.Grade AS GradeLevel " +
", s.BuildingNumber " +
", ecc.Comment AS CourseCodeStatus " +
", Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate " +
", Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate " +
", sg.FromDate2 AS StartDate2 " +
", Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 " +
", sg.ExamGrade " +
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
", " + iSchoolId + @" as school_id 
 , " + building_number + @" as bldgNum 
 , " + dbBldgNum + @" as dbBldgNum
 , " + statePostalCodeFromColumnName + " AS StateId " +
@", cs.IsHomeroom " +
@" FROM " + table_schedule_grades + @" sg 
 JOIN " + table_students + @" s ON sg.StuRefNum = s.StuRefNum 
 JOIN " + table_sections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
 JOIN " + table_courses + @" c ON cs.CourseNum = c.CourseNum 
 JOIN " + table_gradingschemedetail + @" sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID 
 LEFT JOIN " + table_rooms + @" rm ON cs.Room = rm.RoomNumber 
 LEFT JOIN " + table_teachers + @" tch ON cs.Teacher = tch.TeacherNumber 
 LEFT JOIN " + table_term + @" tc ON tc.TermCode = " + newTerm + @" 
 LEFT JOIN " + table_term_dates + @" td ON td.TermCode = " + newTerm + @" 
 LEFT JOIN " + crosswalkRalvobexToCwcsCourseCodeCrosswalk + @" ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOFFall = " + iFallYear + sqlStateId + @" 
 WHERE s.BuildingNumber = " + building_number + @" 
AND s.Grade!=98 
 AND s.IsIncludeInStateReporting = 1 " + ArchipelagoCourseID + @" 
AND c.RalvoBexCourseCode != 0 
AND " + statePostalCodeFromColumnName + " <> '' " +
@" AND c.GradingSchemeID = " + gradingSchemeId + @" AND cs.TermCode = " + schemeTermCode + @" AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') ";

                            // Each template starts with " UNION ", so appending the branches in
                            // loop order directly after the first SELECT yields valid SQL.
                            unionSection = unionSection + unionSectionTemplate;

                        }
                    }

                    //after that, all the other terms, then use the crosswalk to determine what termcode needed assigned to the end of year
                    if (unionSection.Length > 0)
                        sql_student_section_associations = sql_student_section_associations + unionSection;

                    // The last branch takes year-final detail rows (sgsd.Year = 'Final') of
                    // non-inverted schemes on sections with TermCode 3 or 10. It reports them
                    // under TermCode 1, with term 1's description and dates. Plain UNION removes
                    // duplicate rows across all branches, so identical rows produced by several
                    // scheme-detail matches collapse to one.
                    sql_student_section_associations += " UNION " +
                        @"SELECT DISTINCT 
 c.CourseNum 
 , c.UserCourseID 
 , c.CourseName
 , c.CourseTermType
 , c.RalvoBexCourseCode 
 , c.RalvoBexCourseCode AS StateCourseCode 
 , c.GradingSchemeID
 , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName 
 , s.StuRefNum
 , cs.SectionID
 , 1 as TermCode
 , tc.TermCodeDescShort
 , cs.Period
 , cs.Teacher
 , cs.Room
 , cs.PrimaryTeacherClassroomPosition AS ClassroomPosition
 , tch.Teacher AS DisplayName 
 , rm.room AS Classroom 
 , s.LastName
 , s.FirstName
 , s.Grade AS GradeLevel
 , s.BuildingNumber 
 , ecc.Comment AS CourseCodeStatus
 , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate
 , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate
 , sg.FromDate2 AS StartDate2 
 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 
 , sg.ExamGrade 
 , sg.YearGrade
 , sg.Qtr1Grade
 , sg.Qtr2Grade
 , sg.Qtr3Grade
 , sg.Qtr4Grade
 , sg.Sem1Grade
 , sg.Sem2Grade
 , sg.Tri1Grade
 , sg.Tri2Grade
 , sg.Tri3Grade
 , sg.Hex1Grade
 , sg.Hex2Grade
 , sg.Hex3Grade
 , sg.Hex4Grade
 , sg.Hex5Grade
 , sg.Hex6Grade
 , sg.SummerGrade
 , " + iSchoolId + @" as school_id 
 , " + building_number + @" as bldgNum 
 , " + dbBldgNum + @" as dbBldgNum 
 , " + statePostalCodeFromColumnName + " AS StateId " +
", cs.IsHomeroom " +
@" FROM " + table_schedule_grades + @" sg 
 JOIN " + table_students + @" s ON sg.StuRefNum = s.StuRefNum 
 JOIN " + table_sections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
 JOIN " + table_courses + @" c ON cs.CourseNum = c.CourseNum 
 JOIN " + table_gradingschemedetail + @" sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID 
 LEFT JOIN " + table_rooms + @" rm ON cs.Room = rm.RoomNumber 
 LEFT JOIN " + table_teachers + @" tch ON cs.Teacher = tch.TeacherNumber 
 LEFT JOIN " + table_term + @" tc ON tc.TermCode = 1 
 LEFT JOIN " + table_term_dates + @" td ON td.TermCode = 1
 LEFT JOIN " + crosswalkRalvobexToCwcsCourseCodeCrosswalk + @" ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOFFall = " + iFallYear + sqlStateId + @" 
 WHERE s.BuildingNumber = " + building_number + @"  AND cs.TermCode IN (3,10) 
AND s.Grade!=98 
 AND s.IsIncludeInStateReporting = 1 " + ArchipelagoCourseID + @" 
AND c.RalvoBexCourseCode != 0 
AND " + statePostalCodeFromColumnName + " <> '' " +
"AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 AND sgsd.Year = 'Final' ";

                    // The combined query runs here. If it returns no rows, nothing is sent and no
                    // report row is written.
                    System.Data.DataTable datatable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_student_section_associations, myConnection);
                    if (datatable.Rows.Count > 0)
                    {
                        // The last school day is fetched again, this time as a DateTime through
                        // .Value, because the senders take a DateTime.
                        DateTime iEndOfYear = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, dbBldgNum, yearXXYY).Value;
                        // From fall 2025, the current SDK association models and
                        // SendStudentSectionAssociation_base are used. Earlier years use the v6
                        // model namespace and the _v6 sender. Both paths receive the same query
                        // result and lookup tables.
                        if (iFallYear >= 2025)
                        {
                            List<RalvoBexStudentSchoolAssociation> StuSchAssoc = GetAllStudentSchoolAssociationsAsList(clientConfigV7, ref dt_detail, iSchoolId, null);
                            SendStudentSectionAssociation_base(datatable, StuSchAssoc, gradesDataTable, dt_gradingSchemeDetails, ref dt_AllDescriptors, loadAllStudentSectionPrograms, ref days, allGrDetailsDataTable, yearXXYY, iEndOfYear, clientConfigV7, ref dt_detail, false);

                        }
                        else
                        {
                            // The v6 association list for the school is fetched only for years
                            // before 2025, and is passed to the v6 sender together with the same
                            // rows.
                            List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation> StuSchAssoc = GetAllStudentSchoolAssociationsAsList_v6(clientConfigV7, ref dt_detail, iSchoolId, null);
                            SendStudentSectionAssociations_base_v6(datatable, StuSchAssoc, gradesDataTable, dt_gradingSchemeDetails, ref dt_AllDescriptors, loadAllStudentSectionPrograms, ref days, allGrDetailsDataTable, yearXXYY, iEndOfYear, clientConfigV7, ref dt_detail, false);
                        }
                    }
                }
                else
                {
                    // The sections list came back empty. ERROR_STU names the school so the report
                    // shows which building was skipped.
                    System.Data.DataRow new_detail_row = dt_detail.NewRow();
                    new_detail_row["ERROR_STU"] = "School: " + iSchoolId.ToString();
                    new_detail_row["ERROR"] = "No sections have been submitted for this school, therefore no studentSectionAssociations may be submitted at this time.";
                    AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentSectionAssociations, "Post", ref dt_detail);
                }

            }
            else
            {
                // Same message as the empty case: a null sections result is logged exactly like an
                // empty one.
                System.Data.DataRow new_detail_row = dt_detail.NewRow();
                new_detail_row["ERROR_STU"] = "School: " + iSchoolId.ToString();
                new_detail_row["ERROR"] = "No sections have been submitted for this school, therefore no studentSectionAssociations may be submitted at this time.";
                AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentSectionAssociations, "Post", ref dt_detail);
            }

        }
        else
        {
            // Reached when the building has no last school day, before any section or schedule
            // data is read.
            System.Data.DataRow new_detail_row = dt_detail.NewRow();
            new_detail_row["ERROR_STU"] = "School: " + iSchoolId.ToString();
            new_detail_row["ERROR"] = "No end-of-year day number specified for this building, therefore no studentSectionAssociations may be submitted at this time.";
            AddCountableRowToRalvoBexReportWithDefaults(new_detail_row, RalvoBexResourceTypes.studentSectionAssociations, "Post", ref dt_detail);
        }
    }
}
