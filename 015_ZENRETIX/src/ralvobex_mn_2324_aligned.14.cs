/*
 * Reads one building's scheduled courses for a school year from MySQL and turns them into course,
 * course-offering and course-association work for an API client. Each method splits the four-digit
 * yearXXYY string into two four-digit years and looks up the LEA and school IDs. It also builds
 * year- and building-specific table names and selects courses that have an enrolled student from
 * the building with both inclusion flags set, in a section with a valid term, period and teacher.
 * SendOneBuildingCourses and SendOneBuildingCourseCourseAssociations hand each row to per-course
 * methods, while SendOneBuildingCourseOfferings posts offerings itself and expands some
 * inverted-grading-scheme courses into several term rows. The shared dt_detail report table is
 * passed by reference through every sending step, and the offerings method also reports progress
 * through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using MySql.Data.MySqlClient;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Hands every distinct course/term row of the building's schedules to
    /// SendOneCourseCourseAssociation, together with the whole row table. The DISTINCT covers
    /// TermCode, so a course scheduled in several terms is passed once per term.
    /// </summary>
    public static void SendOneBuildingCourseCourseAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum,
   string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // For "2324", yyyy becomes 2023 and YY becomes 2024; yyyy is compared with YearAsOfFall
        // columns and YY with YearAsOfSpring. A yearXXYY shorter than four characters makes
        // Substring throw.
        var yyyy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var YY = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        var schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        var studentsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var scheduleGradesTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        // Courses and CourseSections are split by year and by dbBldgNum, while Students and
        // ScheduleGrades are split by year only. That is why the queries filter students on
        // bldgNum in the WHERE clause.
        var coursesTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        var courseSectionsTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        // The inner JOIN to this crosswalk drops any section whose TermCode has no crosswalk row.
        var zenretixCrosswalkTbl = "static_GradingTermCrosswalk";
        var ralvobexCollegesTbl = "static_RalvoBex_PostSecondaryInstitutions";

        // Starts from schedule rows, so only courses with at least one enrolled student appear.
        // CollegeCode is right-padded with '0' to eight characters for both the output and the
        // institution match, so "1234" becomes "12340000". The LEFT JOIN keeps courses with no
        // institution for spring year YY, leaving CollegeEdOrgID null. A SequenceLimit of 0 is
        // reported as 1.
        var dt_cco = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT DISTINCT "
            + "c.CourseNum, "
            + "c.UserCourseID, "
            + "c.CourseName, "
            + "c.ScedCode AS StateCourseCode, "
            + "c.RecordType, "
            + "RPAD(c.CollegeCode, 8, '0') AS CollegeCode, "
            + "psi.InstitutionID AS CollegeEdOrgID, "
            + "c.CollegeCourseCode, "
            + "c.CourseLevel, "
            + "c.CourseComment, "
            + "c.StandardAddressed, "
            + "c.SequenceNumber, "
            + "(CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit, "
            + "c.IsGradRequirement, "
            + "c.IsEndOfCourse, "
            + "c.IsEarlyEducationAbeIndicator, "
            + "c.IsEarlyEducationFederalProgram, "
            + "c.IsEarlyEducationStateProgram, "
            + "cs.TermCode, "
            + "tcc.RalvoBexTermDescriptor_MN "
            + "FROM "
            + scheduleGradesTbl + " sg "
            + " JOIN " + studentsTbl + " s ON sg.StuRefNum = s.StuRefNum "
            + " JOIN " + courseSectionsTbl + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
            + " JOIN " + coursesTbl + " c ON cs.CourseNum = c.CourseNum "
            + " JOIN " + zenretixCrosswalkTbl + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
            + " LEFT JOIN " + ralvobexCollegesTbl + " psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID AND psi.YearAsOfSpring = " + YY + " "
            + "WHERE s.BuildingNumber = " + bldgNum + " "
            + "AND s.IsIncludeInStateReporting = 1 "
            + "AND s.IsIncludeInMccc = 1 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period IS NOT NULL "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
            + "AND cs.Teacher!=0 "
            + "ORDER BY cs.Teacher,c.CourseNum;",
            myConnection);

        for (int i = 0; i < dt_cco.Rows.Count; i++)
        {
            // DataRow lookup by name falls back to a case-insensitive match, so "UserCourseId"
            // reads the UserCourseID column. For fall years before 2021, CourseNum is used as the
            // identifier instead.
            var course_id = dt_cco.Rows[i]["UserCourseId"].ToString();
            if (yyyy < 2021) //prior to this, User Course ID did not exist yet.
            {
                course_id = dt_cco.Rows[i]["CourseNum"].ToString();
            }


            // dt_cco goes by reference into every call, and the loop bound reads dt_cco.Rows.Count
            // again on each pass.
            SendOneCourseCourseAssociation(myConnection, course_id, schoolId, leaId, yearXXYY,
                ref dt_cco, clientConfigV7, ref dt_detail);
        }

    }
    /// <summary>
    /// Posts one course offering per selected course and term through CourseOfferingsApi, and adds
    /// one report row per post. A non-empty course_num limits every query to that single course.
    /// Courses in an inverted grading scheme with ID 4, 13, 8, 15, 19 or 25 have each scheduled
    /// term expanded into consecutive crosswalk term codes, which are added to the main query with
    /// UNION.
    /// </summary>
    public static void SendOneBuildingCourseOfferings(MySqlConnection myConnection, int bldgNum, int dbBldgNum,
        string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail,
        ref string progressmsg, ref int progress2, string course_num = null)
    {
        var buildingsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // Only BuildingName is read, and only for report text. If no row exists for bldgNum,
        // Rows[0] throws before anything is sent.
        var building_name = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum , BuildingName  FROM "
            + buildingsTbl + " b WHERE BuildingNumber = " + bldgNum + ";", myConnection).Rows[0]["BuildingName"]
            .ToString();
        // YY is the spring year used in each session reference. yyyy is the fall year used for the
        // identifier rule and the early-education lookups.
        var YY = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        var yyyy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        // A single school reference is shared by every offering built below.
        var schoolRef = new RalvoBexSchoolReference(schoolId);
        var studentsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var scheduleGradesTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        var coursesTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        var courseSectionsTbl =
            SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        var teachersTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        var roomsTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);

        var zenretixCrosswalkTbl = "static_GradingTermCrosswalk";
        var courseEearlyEducationInstructionalApproachTbl = "CourseEarlyEducationInstructionalApproach_MN";
        var courseEarlyEducationSiteBasedInitiativesTbl = "CourseEarlyEducationSiteBasedInitiatives_MN";
        var staticEarlyEducationImplementationStatusTbl = "static_earlyeducationimplementationstatus_mn";
        var gradingSchemesTbl = "static_gradingschemes";
        var gradingSchemesDtlTbl = "static_GradingSchemesDetail";

        // The caller's message is kept so each phase replaces its suffix instead of piling up
        // suffixes. progress2 restarts at 0 for this building.
        var original_progressmsg = progressmsg;
        progress2 = 0;
        //adding this to try to get at the inverted grading scheme courses
        progressmsg = progressmsg + " - SendCourseOfferings: Gathering Data";
        var course_constraint = "";
        // A course_num that parses as a long is inserted as a bare number. Anything else is
        // escaped with MySqlHelper.EscapeString and quoted, so A12 becomes 'A12'. The constraint
        // matches UserCourseID from fall year 2021 on and CourseNum before that.
        if (!string.IsNullOrEmpty(course_num))
        {
            long course_num_value;
            var safe_course_num = long.TryParse(course_num, out course_num_value)
                ? course_num_value.ToString()
                : "'" + MySqlHelper.EscapeString(course_num) + "'";
            course_constraint = " AND c.UserCourseID = " + safe_course_num + " ";

            if (yyyy < 2021) //prior to this, User Course ID did not exist yet.
            {
                course_constraint = " AND c.CourseNum = " + safe_course_num + " ";
            }
        }
        // Lists courses with at least one inverted scheme detail row and at least one schedule
        // row, with each section term code. Only CourseNum, GradingSchemeID and TermCode are read
        // below. This query has no building or student filter, but each expanded query built from
        // its rows applies one.
        var dt_inverted_scheme_courses = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT DISTINCT "
            + "c.CourseNum, "
            + "c.GradingSchemeID, "
            + "cs.TermCode, "
            + "gs.TermType, "
            + "gs.IsYearSem1Gr, "
            + "gs.YearSem1GrDesc, "
            + "gs.IsTermGrade, "
            + "gs.TermGradeDesc, "
            + "gs.IsSubTerm1Gr, "
            + "gs.SubTerm1GrDesc, "
            + "gs.IsSubTerm2Gr, "
            + "gs.SubTerm2GrDesc, "
            + "gs.IsSubTerm3Gr, "
            + "gs.SubTerm3GrDesc, "
            + "gs.Divisor "
            + "FROM "
            + coursesTbl + " c "
            + " JOIN " + gradingSchemesDtlTbl + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID "
            + " JOIN " + courseSectionsTbl + " cs ON cs.CourseNum = c.CourseNum "
            + " JOIN " + gradingSchemesTbl + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType "
            + " JOIN " + scheduleGradesTbl + " sg ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
            + "WHERE sgsd.IsInvertedScheme = 1 "
            + course_constraint
            + ";",
            myConnection);
        // Base query for the normal path. The scheme detail is matched on the course's term type,
        // and the later IsInvertedScheme conditions drop courses with no such detail row as well
        // as inverted ones. GROUP BY CourseNum, TermCode leaves one row per course and term. The
        // ORDER BY is added only after any UNION parts.
        var cco_sql =
            "SELECT DISTINCT "
            + "c.CourseNum, "
            + "c.UserCourseID, "
            + "c.CourseName, "
            + "c.RecordType, "
            + "trim(c.ScedCode) AS StateCourseCode, "
            + "cs.TermCode, "
            + "tcc.RalvoBexTermDescriptor_MN, "
            + "sgsd.IsInvertedScheme "
            + "FROM "
            + scheduleGradesTbl + " sg "
            + " JOIN " + studentsTbl + " s ON sg.StuRefNum = s.StuRefNum "
            + " JOIN " + courseSectionsTbl + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
            + " JOIN " + coursesTbl + " c ON cs.CourseNum = c.CourseNum "
            + " JOIN " + zenretixCrosswalkTbl + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
            + " LEFT JOIN " + gradingSchemesDtlTbl + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
            + "WHERE s.BuildingNumber = " + bldgNum + " "
            + "AND s.IsIncludeInStateReporting = 1 "
            + "AND s.IsIncludeInMccc = 1 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period IS NOT NULL "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
            + "AND cs.Teacher!=0 "
            + course_constraint
            + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 "
            + " GROUP BY c.CourseNum, cs.TermCode ";
        // Gathers one UNION SELECT per expanded term code; it stays empty when no inverted course
        // qualifies.
        var more_sql = "";
        //foreach inverted course, send a second offering record
        foreach (DataRow dr in dt_inverted_scheme_courses.Rows)
        {
            var course_course_num = dr["CourseNum"].ToString();
            // A course with a blank GradingSchemeID gets an error row in the report and no
            // expanded offerings.
            if (dr["GradingSchemeID"].ToString() == "")
            {
                var row_grd_err = dt_detail.NewRow();
                row_grd_err["ERROR"] = "Course: " + course_course_num + " - no grading scheme assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Grading Schemes tab.";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_grd_err,
                IxteZa.Reporting.RalvoBexResourceTypes.COURSE_OFFERINGS, "post", ref dt_detail);
                continue;
            }
            //Types : 1 - semester (2 halves)
            //        2 - trimester (3 sections)
            //        3 - quarter (4 quarters)


            //- 2023 - Going to try to rewrite some of the code so new schemes (like year, 3 fourths, quarter year) are handled generically instead of specifically
            int term_type_sections = 0; //for every one term, x terms are assoc 
            //1 - 2 
            //2 - 3 
            //3 - 4 

            int return_code = Convert.ToInt32(dr["GradingSchemeID"]);

            // course_term_code is the section's own term code. The expanded codes are computed
            // from it and from the scheme ID.
            int course_term_code = Convert.ToInt32(dr["TermCode"]);
            int zenretix_term_code = 0;

            int zenretix_term_code_start_point = 0;
            // The scheme ID sets three things: how many consecutive codes one scheduled term
            // expands into (term_type_sections), the source code that counting starts from (2 or
            // 8), and the first crosswalk code of the range (zenretix_term_code_start_point).
            // zenretix_term_code is the last z of this term's block.
            switch (return_code)
            {
                //semester scheme, RalvoBex grading only
                case 4:
                case 13:
                    term_type_sections = 2;
                    // For scheme 4 or 13, each source term code expands to two consecutive codes
                    // starting from 4. For TermCode 2, this gives zenretix_term_code (0*2)+2 = 2,
                    // the loop runs z = 1..2, and the emitted codes are 4 and 5. For TermCode 3,
                    // it gives 4, z = 3..4, and codes 6 and 7.
                    zenretix_term_code = ((course_term_code - 2) * term_type_sections) + term_type_sections;
                    zenretix_term_code_start_point = 4;
                    break;
                //trimester scheme, RalvoBex grading only
                case 8:
                case 15:
                    term_type_sections = 3;
                    // For scheme 8 or 15, TermCode 2 gives 3, so z runs 1..3 and the codes are 11,
                    // 12 and 13. TermCode 3 gives 6, so z runs 4..6 and the codes are 14, 15 and
                    // 16.
                    zenretix_term_code = ((course_term_code - 2) * term_type_sections) + term_type_sections;

                    zenretix_term_code_start_point = 11;
                    break;
                //quarter - term wide sections
                case 19:
                    term_type_sections = 2;
                    // TermCode 8 gives 2, so z runs 1..2 and the codes are 11 and 12. TermCode 9
                    // gives 4, so the codes are 13 and 14.
                    zenretix_term_code = ((course_term_code - 8) * term_type_sections) + term_type_sections;
                    zenretix_term_code_start_point = 11;
                    break;
                //quarter year scheme - term wide sections
                case 25:
                    term_type_sections = 2;
                    // Scheme 25 uses exactly the same arithmetic and start point as scheme 19.
                    zenretix_term_code = ((course_term_code - 8) * term_type_sections) + term_type_sections;
                    zenretix_term_code_start_point = 11;
                    break;
                    // Any other scheme ID skips the course entirely, so it yields no expanded
                    // offering.
                    default:
                        continue;
            }

            // This is the first z of this term's block, which is always term_type_sections values
            // ending at zenretix_term_code. For example, with zenretix_term_code 6 and 3 sections, z
            // runs from 4 to 6.
            int zenretix_term_code_limit = 1 + (zenretix_term_code - term_type_sections);
            for (int z = zenretix_term_code_limit; z <= zenretix_term_code; z++)
            {
                // Each z maps to crosswalk code start point + z - 1, so z 1 with start point 4
                // gives code 4.
                var zenretix_term_code2 = zenretix_term_code_start_point + (z - 1);

                // The leading UNION attaches this part to the base query or to the previous part.
                // UNION, unlike UNION ALL, drops rows identical to rows already returned.
                more_sql = more_sql + " UNION ";
                // Each part returns the computed code as TermCode, with that code's descriptor
                // from the crosswalk. The section filters still test the section's real TermCode,
                // pinned to course_term_code, and the scheme is pinned to return_code. The inner
                // GROUP BY keeps one row per course for the code.
                more_sql = more_sql
                    + "SELECT DISTINCT "
                    + "c.CourseNum, "
                    + "c.UserCourseID, "
                    + "c.CourseName, "
                    + "c.RecordType, "
                    + "trim(c.ScedCode) AS StateCourseCode, "
                    + zenretix_term_code2 + " as TermCode, "
                    + "tcc.RalvoBexTermDescriptor_MN, "
                    + "sgsd.IsInvertedScheme "
                    + "FROM "
                    + scheduleGradesTbl + " sg "
                    + " JOIN " + studentsTbl + " s ON sg.StuRefNum = s.StuRefNum "
                    + " JOIN " + courseSectionsTbl + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                    + " JOIN " + coursesTbl + " c ON cs.CourseNum = c.CourseNum "
                    + " JOIN " + zenretixCrosswalkTbl + " tcc ON tcc.ZENRETIXTermCode = " + zenretix_term_code2 + " "
                    + " LEFT JOIN " + gradingSchemesDtlTbl + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
                    + "WHERE s.BuildingNumber = " + bldgNum + " "
                    + "AND s.IsIncludeInStateReporting = 1 "
                    + "AND s.IsIncludeInMccc = 1 "
                    + "AND cs.TermCode IS NOT NULL "
                    + "AND cs.TermCode <> 0 "
                    + "AND cs.Period IS NOT NULL "
                    + "AND cs.Period <> 255 "
                    + "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
                    + "AND cs.Teacher!=0 "
                    + course_constraint + " "
                    + "AND c.GradingSchemeID = " + return_code + " "
                    + "AND cs.TermCode = " + course_term_code + " "
                    + " GROUP BY c.CourseNum, cs.TermCode "
                    + "";
            }
        }


        //if there's more sql to pull, add that to the query
        if (more_sql.Length > 0)
        {
            cco_sql = cco_sql + more_sql;
        }
        // This ORDER BY comes after the last part, so it sorts the whole union by the output
        // columns UserCourseID and TermCode.
        cco_sql = cco_sql + " ORDER BY UserCourseID, TermCode ";

        DataTable dt_cco_new = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(cco_sql, myConnection);


        //Now go through and do them all!
        progressmsg = original_progressmsg + " - SendCourseOfferings: Sending Data.";
        // One API client is reused for every post in this building.
        CourseOfferingsApi apiInstance = new CourseOfferingsApi(clientConfigV7);
        for (int i = 0; i < dt_cco_new.Rows.Count; i++)
        {
            // progress2 is the share of rows reached, rounded down. Index 2 of 8 rows gives
            // floor(3/8*100) = 37, and the last row gives 100.
            progress2 = (int)Math.Floor((Convert.ToDouble(i + 1) / Convert.ToDouble(dt_cco_new.Rows.Count) * 100));

            // The instructional approach and site-based initiative lookups below run for every
            // row, before the state code check. They are keyed by fall year, CourseNum and
            // dbBldgNum.
            var courseNum = dt_cco_new.Rows[i]["CourseNum"].ToString();

            //Instructional Approach
            var ii_result = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT ip.InstructionalApproachCode , ip.ImplementationCode , imp.StatusDescriptor AS ImplementationStatusDescriptor "
                + " FROM " + courseEearlyEducationInstructionalApproachTbl + " ip "
                + " LEFT JOIN " + staticEarlyEducationImplementationStatusTbl + " imp ON ip.ImplementationCode = imp.StatusCode "
                + " WHERE ip.YearAsOfFall = " + yyyy + " AND ip.CourseNum = " + courseNum + " AND ip.BuildingNumber = " + dbBldgNum + ";"
                , myConnection);

            //Site Based Initiatives
            var sbi_result = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT sbi.SiteBasedInitiativesCode , sbi.ImplementationCode , imp.StatusDescriptor AS ImplementationStatusDescriptor"
                + " FROM " + courseEarlyEducationSiteBasedInitiativesTbl + " sbi "
                + " LEFT JOIN " + staticEarlyEducationImplementationStatusTbl + " imp ON sbi.ImplementationCode = imp.StatusCode "
                + " WHERE sbi.YearAsOfFall = " + yyyy + " AND sbi.CourseNum = " + courseNum + " AND sbi.BuildingNumber = " + dbBldgNum + ";"
                , myConnection);

            // Uses the same identifier rule as the other methods: UserCourseID from fall year
            // 2021, CourseNum before that.
            var course_id = dt_cco_new.Rows[i]["UserCourseId"].ToString();
            if (yyyy < 2021) //prior to this, User Course ID did not exist yet.
            {
                course_id = dt_cco_new.Rows[i]["CourseNum"].ToString();
            }

            var stateCourseCode = dt_cco_new.Rows[i]["StateCourseCode"].ToString();
            // TermCode and term_name both hold the crosswalk descriptor text, not the numeric
            // code. TermCode becomes the session name and term_name goes into the report text.
            var TermCode = dt_cco_new.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
            var courseName = dt_cco_new.Rows[i]["CourseName"].ToString();
            var term_name = dt_cco_new.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();

            // Rows whose state course code is empty, "0" or "000000" are skipped entirely. Nothing
            // is posted for them and no report row is added.
            if (stateCourseCode != "" && stateCourseCode != "0" && stateCourseCode != "000000")
            {
                var TermCode2 = dt_cco_new.Rows[i]["TermCode"].ToString();
                var recordType = dt_cco_new.Rows[i]["RecordType"].ToString();

                // The session name defaults to the term descriptor and changes only for record
                // types 3 and 4.
                var scheduledTM = TermCode;


                //Extensions
                MnCourseOfferingExtension mnExt = new MnCourseOfferingExtension();

                //Instructional Approach
                List<MnCourseOfferingInstructionalApproach> iaList = null;
                // When the course has no approach rows, the list stays null and the extension
                // property is never assigned.
                if (ii_result.Rows.Count > 0)
                {
                    iaList = new List<MnCourseOfferingInstructionalApproach>();
                    for (int j = 0; j < ii_result.Rows.Count; j++)
                    {
                        var ia_code = ii_result.Rows[j]["InstructionalApproachCode"].ToString();
                        var ia_uri = "uri://education.mn.gov/InstructionalApproachDescriptor#";
                        var ia_impcode = ii_result.Rows[j]["ImplementationStatusDescriptor"].ToString();
                        // A blank status descriptor becomes "X", and so does a status missing from
                        // the LEFT JOIN, which reads as an empty string. Every approach is
                        // therefore sent with a status suffix.
                        if (ia_impcode.Trim() == "")
                        {
                            ia_impcode = "X";
                        }
                        var ia_impcode_uri = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                        var ciaObj = new MnCourseOfferingInstructionalApproach(ia_uri + ia_code, ia_impcode_uri + ia_impcode);
                        iaList.Add(ciaObj);
                    }

                    mnExt.InstructionalApproaches = iaList;
                }


                //Site Based Initiatives
                
                List<MnCourseOfferingSiteBasedInitiative> iiList = null;
                // Built the same way as the instructional approaches, with the same "X" default
                // for a blank status.
                if (sbi_result.Rows.Count > 0)
                {
                    iiList = new List<MnCourseOfferingSiteBasedInitiative>();
                    for (int j = 0; j < sbi_result.Rows.Count; j++)
                    {
                        var sbi_code = sbi_result.Rows[j]["SiteBasedInitiativesCode"].ToString();
                        var sbi_uri = "uri://education.mn.gov/SiteBasedInitiativeDescriptor#";
                        var sbi_impcode = sbi_result.Rows[j]["ImplementationStatusDescriptor"].ToString();
                        if (sbi_impcode.Trim() == "")
                        {
                            sbi_impcode = "X";
                        }
                        var sbi_impcode_uri = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                        var siObj = new MnCourseOfferingSiteBasedInitiative(sbi_uri + sbi_code, sbi_impcode_uri + sbi_impcode);
                        iiList.Add(siObj);
                    }

                    mnExt.SiteBasedInitiatives = iiList;
                }


                //Reference Course
                RalvoBexCourseReference ecRef = new RalvoBexCourseReference(schoolId + "-" + course_id, leaId);

                //Reference Session
                //- 2021 - remove extraneous student terms
                if (recordType == "3" || recordType == "4")
                {
                    // Record types 3 and 4 use the "Unscheduled" session instead of the term
                    // descriptor, and they also receive no MN extension below.
                    scheduledTM = "Unscheduled";
                }
                // The session is identified by school, spring year YY (2024 for "2324") and the
                // chosen session name.
                RalvoBexSessionReference sessRef = new RalvoBexSessionReference(schoolId, YY, scheduledTM);

                CourseOfferingExtensions ceExt = new CourseOfferingExtensions();

                //- 2021 - remove extraneous student terms
                if (recordType != "3" && recordType != "4")
                {
                    // Only other record types carry mnExt. For types 3 and 4, ceExt is sent with
                    // no MN member set.
                    ceExt.MN = mnExt;
                }

                //Course Offering
                Guid g = default(Guid);
                var id = g.ToString();


                // The offering code and the course reference both use schoolId + "-" + course_id;
                // school "S1" with course "101" gives "S1-101". The remaining constructor
                // arguments are passed as null.
                RalvoBexCourseOffering ralvobexCourseOffering = new RalvoBexCourseOffering(id, schoolId + "-" + course_id, ecRef, schoolRef, sessRef, null, null, null, null, null, null, ceExt);

                //Course Offering Request

                //POST
                int responseCode = 0;
                string responseMessage = "";
                try
                {
                    // Only ApiException is caught, and its ErrorCode and Message are recorded. Any
                    // other exception leaves the loop and the method, and no report row is written
                    // for that offering.
                    responseCode = apiInstance.PostcourseOfferingWithHttpInfo(ralvobexCourseOffering).StatusCode;
                }
                catch (ApiException e)
                {
                    responseCode = e.ErrorCode;
                    responseMessage = e.Message;
                }

                // Every attempted post adds one report row, whether or not it succeeded. ERROR
                // holds the code, a space and the message, which is empty when no exception
                // occurred. JSON_SENT holds the serialized offering.
                var row_err = dt_detail.NewRow();
                row_err["ERROR_STU"] = "Course: " + course_id + "  State Course Code: " + stateCourseCode + "  Term Type: " + term_name + "  Building: " + bldgNum.ToString() + " " + building_name;
                row_err["ERROR"] = responseCode.ToString() + " "
                    + responseMessage.ToString();
                row_err["ERROR_CODE"] = responseCode.ToString();
                row_err["JSON_SENT"] = ralvobexCourseOffering.ToJson();


                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err,
                    IxteZa.Reporting.RalvoBexResourceTypes.COURSE_OFFERINGS, "post", ref dt_detail);
            }
        }

    }
    /// <summary>
    /// Sends course records in two passes over the same rows, with all SendOneCourse_LEA calls
    /// finishing before any SendOneCourse_College call. The DISTINCT covers TermCode, so a course
    /// scheduled in several terms is sent once per term in each pass. The early-education
    /// curriculum, assessment, program and standards tables are each loaded once for fall year yyyy
    /// and dbBldgNum. Curriculum and assessment names are kept only while valid for yyyy, and
    /// status names only while valid for YY. Programs use an inner JOIN, so a program with no valid
    /// type row is dropped.
    /// </summary>
    public static void SendOneBuildingCourses(MySqlConnection myConnection, int bldgNum, int dbBldgNum,
        string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // For "2324", yyyy is 2023 and YY is 2024.
        var yyyy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        var YY = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        var leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        var schoolRef = new RalvoBexSchoolReference(schoolId);

        var studentsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var scheduleGradesTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        var coursesTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        var courseSectionsTbl =
            SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        var teachersTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        var roomsTbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);

        var zenretixCrosswalkTbl = "static_GradingTermCrosswalk";

        // These lookups are LEFT JOINed in the course query, so a course with no match keeps its
        // row with null description columns. The college match also requires YearAsOfSpring to
        // equal YY.
        var staticCourseLevelCodesTbl = "static_CourseLevelCodes_MN";
        var ralvobexCollegesTbl = "static_RalvoBex_PostSecondaryInstitutions";
        var earlyEduLocationsTbl = "static_earlyeducationlocation_mn";
        var standardAddressedTbl = "static_StandardAddressedCodes_MN";

        //Courses
        var dt_crs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT DISTINCT "
            + "c.CourseNum, "
            + "c.UserCourseID, "
            + "c.CourseName, "
            + "c.Weight, "
            + "c.ScedCode AS StateCourseCode, "
            + "c.RecordType, "
            + "RPAD(c.CollegeCode, 8, '0') AS CollegeCode, "
            + "psi.InstitutionID AS CollegeEdOrgID, "
            + "c.CollegeCourseCode, "
            + "c.LongCourseName AS CollegeCourseTitle, "
            + "c.CourseLevel, "
            + "cl.CourseLevelShortDescription, "
            + "c.CourseComment, "
            + "sa.StandardAddressedDescription, "
            + "c.SequenceNumber, "
            + "(CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit, "
            + "c.IsGradRequirement, "
            + "c.IsEndOfCourse, "
            + "eel.LocationDescriptor, "
            + "c.IsEarlyEducationAbeIndicator, "
            + "c.IsEarlyEducationFederalProgram, "
            + "c.IsEarlyEducationStateProgram, "
            + "cs.TermCode, "
            + "tcc.RalvoBexTermDescriptor_MN "
            + "FROM "
            + scheduleGradesTbl + " sg "
            + " JOIN " + studentsTbl + " s ON sg.StuRefNum = s.StuRefNum "
            + " JOIN " + courseSectionsTbl + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
            + " JOIN " + coursesTbl + " c ON cs.CourseNum = c.CourseNum "
            + " JOIN " + zenretixCrosswalkTbl + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
            + " LEFT JOIN " + ralvobexCollegesTbl + " psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID AND psi.YearAsOfSpring = " + YY + " "
            + " LEFT JOIN " + staticCourseLevelCodesTbl + " cl ON cl.CodeNumber = c.CourseLevel "
            + " LEFT JOIN " + earlyEduLocationsTbl + " eel ON eel.LocationCode = c.EarlyEducationLocation "
            + " LEFT JOIN " + standardAddressedTbl + " sa ON sa.CodeNumber = c.StandardAddressed "
            + "WHERE s.BuildingNumber = " + bldgNum + " "
            + "AND s.IsIncludeInStateReporting = 1 "
            + "AND s.IsIncludeInMccc = 1 "
            + "AND cs.TermCode IS NOT NULL "
            + "AND cs.TermCode <> 0 "
            + "AND cs.Period IS NOT NULL "
            + "AND cs.Period <> 255 "
            + "AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
            + "AND cs.Teacher!=0 "
            + "ORDER BY cs.Teacher,c.CourseNum;",
            myConnection);


        //Course Early Education Curriculum
        DataTable dt_cec = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT eec.YearAsOfFall, "
            + "eec.BuildingNumber, "
            + "eec.CourseNum, "
            + "eec.CurriculumCode, "
            + "eec.ImplementationCode, "
            + "seec.CurriculumName, "
            + "eeis.StatusDescriptor "
            + "FROM "
            + "CourseEarlyEducationCurriculum_MN eec "
            + "LEFT JOIN static_earlyeducationcurriculum_mn seec ON seec.CurriculumCode = eec.CurriculumCode "
            + " AND (seec.StartYearAsOfFall IS NULL OR seec.StartYearAsOfFall <= " + yyyy + ") "
            + " AND (seec.EndYearAsOfFall IS NULL OR seec.EndYearAsOfFall >= " + yyyy + ") "
            + "LEFT JOIN static_earlyeducationimplementationstatus_mn eeis ON eeis.StatusCode = eec.ImplementationCode "
            + " AND (eeis.StartYearAsOfSpring IS NULL OR eeis.StartYearAsOfSpring <= " + YY + ") "
            + " AND (eeis.EndYearAsOfSpring IS NULL OR eeis.EndYearAsOfSpring >= " + YY + ") "
            + "WHERE eec.YearAsOfFall = " + yyyy
            + " AND eec.BuildingNumber = " + dbBldgNum + ";",
            myConnection);

        //Course Early Education Assessment
        DataTable dt_cea = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT eea.YearAsOfFall, "
            + "eea.BuildingNumber, "
            + "eea.CourseNum, "
            + "eea.AssessmentCode, "
            + "eea.ImplementationCode, "
            + "seea.AssessmentName, "
            + "eeis.StatusDescriptor "
            + "FROM "
            + "CourseEarlyEducationAssessment_MN eea "
            + "LEFT JOIN static_earlyeducationassessment_mn seea ON seea.AssessmentCode = eea.AssessmentCode "
            + " AND (seea.StartYearAsOfFall IS NULL OR seea.StartYearAsOfFall <= " + yyyy + ") "
            + " AND (seea.EndYearAsOfFall IS NULL OR seea.EndYearAsOfFall >= " + yyyy + ") "
            + "LEFT JOIN static_earlyeducationimplementationstatus_mn eeis ON eeis.StatusCode = eea.ImplementationCode "
            + " AND (eeis.StartYearAsOfSpring IS NULL OR eeis.StartYearAsOfSpring <= " + YY + ") "
            + " AND (eeis.EndYearAsOfSpring IS NULL OR eeis.EndYearAsOfSpring >= " + YY + ") "
            + "WHERE YearAsOfFall = " + yyyy
            + " AND BuildingNumber = " + dbBldgNum + ";",
            myConnection);

        //Course Early Education Program
        DataTable dt_cep = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT eep.YearAsOfFall, "
            + "eep.BuildingNumber, "
            + "eep.CourseNum, "
            + "eep.ProgramCode, "
            + "eept.ProgramName_RalvoBex, "
            + "eept.ProgramTypeDescriptor "
            + "FROM "
            + "CourseEarlyEducationPrograms_MN eep "
            + "JOIN static_earlyeducationprogramtype_mn eept ON eep.ProgramCode = eept.ProgramCode "
            + " AND (eept.StartYearAsOfFall IS NULL OR eept.StartYearAsOfFall <= " + yyyy + ") "
            + " AND (eept.EndYearAsOfFall IS NULL OR eept.EndYearAsOfFall >= " + yyyy + ") "
            + "WHERE YearAsOfFall = " + yyyy
            + " AND BuildingNumber = " + dbBldgNum + ";",
            myConnection);

        //Early Education Standards
        DataTable dt_crs_es = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT * FROM CourseEarlyEducationStandards_MN "
            + "WHERE YearAsOfFall = " + yyyy
            + " AND BuildingNumber = " + dbBldgNum + ";",
            myConnection);


        //Now go through and do them all!
        for (int i = 0; i < dt_crs.Rows.Count; i++)
        {
            // course_id follows the fall year 2021 rule. course_num is always the CourseNum value
            // and is passed separately.
            var course_id = dt_crs.Rows[i]["UserCourseId"].ToString();
            if (yyyy < 2021) //prior to this, User Course ID did not exist yet.
            {
                course_id = dt_crs.Rows[i]["CourseNum"].ToString();
            }

            var course_num = dt_crs.Rows[i]["CourseNum"].ToString();


            // The four early-education tables go by reference to every call, so each call sees the
            // rows for all courses of this building and year, not just its own course.
            SendOneCourse_LEA(myConnection, course_id, course_num, schoolId, leaId, yearXXYY,
                dt_crs.Rows[i],
                ref dt_cec, ref dt_cea, ref dt_cep, ref dt_crs_es, clientConfigV7, ref dt_detail);




        }

        // This second pass starts only after every SendOneCourse_LEA call above has returned, and
        // it walks the same rows in the same order.
        for (int i = 0; i < dt_crs.Rows.Count; i++)
        {
            var course_id = dt_crs.Rows[i]["UserCourseId"].ToString();
            if (yyyy < 2021) //prior to this, User Course ID did not exist yet.
            {
                course_id = dt_crs.Rows[i]["CourseNum"].ToString();
            }

            var course_num = dt_crs.Rows[i]["CourseNum"].ToString();


            SendOneCourse_College(myConnection, course_id, course_num, schoolId, leaId, yearXXYY,
                dt_crs.Rows[i],
                clientConfigV7, ref dt_detail);

        }

    }
}
