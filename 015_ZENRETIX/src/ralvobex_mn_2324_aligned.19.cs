/*
 * Posts one local course's offerings for one building and school year to the RalvoBex MN
 * course-offerings API and logs each call as a report row. The method first reads grading-scheme
 * rows for inverted schemes. It then builds one SQL query: the base part lists course/term pairs
 * taught to reportable students, and UNION branches expand each inverted scheme's term into
 * several generated term codes. Early-education instructional approaches and site-based
 * initiatives are read once and attached to every offering whose record type is not 3 or 4. Each
 * result row that has a state course code is then posted in turn, and its outcome, timing and sent
 * JSON are appended to dt_detail.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using RalvoBex.MN.Sdk.Client;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// All queries run on myConnection. yearXXYY holds two two-digit years. dt_detail is passed by
    /// ref and receives one row per posted offering through the reporting helper.
    /// </summary>
    public static void SendOneCourseCourseOfferings(MySqlConnection myConnection, string local_course_code, string bldgNum, int dbBldgNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // Started before any query, so the first offering's ZENRETIX_RunDuration also includes the
        // lookup and query time; it is restarted after each post.
        System.Diagnostics.Stopwatch myStopWatch = System.Diagnostics.Stopwatch.StartNew();
        int statusCode = 0;
        string errorMessage = "";
        // For "2324", year becomes 2023 and term becomes 2024. year drives the early-education
        // lookups and the pre-2021 switch, and term goes into the session reference. A yearXXYY
        // shorter than four characters makes Substring throw.
        Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 term = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        Int32 ralvoBexSchoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
        Int32 ralvoBexLEAId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        // Built once and shared by every offering posted below.
        RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference schoolReferenceSecondary = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference(ralvoBexSchoolId, null);

        // Student and grade tables are named per year, course and section tables per year and
        // building, and the remaining tables have fixed names.
        string tablename_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tablename_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string tablename_GradingTermCrosswalk = "static_GradingTermCrosswalk";
        string tablename_CourseEarlyEducationInstructionalApproach_MN = "CourseEarlyEducationInstructionalApproach_MN";
        string tablename_CourseEarlyEducationSiteBasedInitiatives_MN = "CourseEarlyEducationSiteBasedInitiatives_MN";
        string tablename_static_earlyeducationimplementationstatus_mn = "static_earlyeducationimplementationstatus_mn";
        string tablename_static_gradingschemes = "static_gradingschemes";
        string tablename_static_gradingschemesdetail = "static_GradingSchemesDetail";

        // Escaped and quoted for direct concatenation into SQL; a null building number becomes an
        // empty quoted string.
        String safeBldgNum = "'" + MySqlHelper.EscapeString(bldgNum ?? "") + "'";
        String sqlLocalCode = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        // When year is before 2021 (e.g. yearXXYY "2021" gives 2020), the local code is matched
        // against CourseNum instead of UserCourseID. Every query below uses this same filter.
        if (year < 2021)
        {
            sqlLocalCode = " AND c.CourseNum = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        }
        // Reads distinct scheme/term pairs for this course where the grading scheme is marked
        // inverted and the scheme's term type equals the course's term type. These rows drive the
        // UNION branches built below.
        System.Data.DataTable dtSections = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT 
                 c.GradingSchemeID,
                 cs.TermCode,
                 gs.TermType,
                 gs.IsYearSem1Gr,
                 gs.YearSem1GrDesc,
                 gs.IsTermGrade,
                 gs.TermGradeDesc,
                 gs.IsSubTerm1Gr,
                 gs.SubTerm1GrDesc,
                 gs.IsSubTerm2Gr,
                 gs.SubTerm2GrDesc,
                 gs.IsSubTerm3Gr,
                 gs.SubTerm3GrDesc,
                 gs.Divisor
                 FROM " + tablename_Courses + @" c 
                 JOIN " + tablename_static_gradingschemesdetail + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID
                 JOIN " + tablename_CourseSections + @" cs ON cs.CourseNum = c.CourseNum
                 JOIN " + tablename_static_gradingschemes + @" gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType 
                 WHERE sgsd.IsInvertedScheme = 1 "
                + sqlLocalCode
                + @";
                 ", myConnection);
        // Base query: course/term pairs with a section whose term code is 1-17, whose period is
        // set and not 255, and whose teacher is nonzero, taught to a student in this building who
        // is flagged for state reporting and MCCC. Only non-inverted schemes are kept; the WHERE
        // on sgsd.IsInvertedScheme drops rows the LEFT JOIN left unmatched. The session descriptor
        // comes from the crosswalk row for the section's own term code.
        String tempSql = @"SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.RecordType , c.ScedCode AS StateCourseCode , cs.TermCode , tcc.RalvoBexTermDescriptor_MN 
  FROM " + tablename_ScheduleGrades + @" sg 
  JOIN " + tablename_Students + @" s ON sg.StuRefNum = s.StuRefNum 
  JOIN " + tablename_CourseSections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
  JOIN " + tablename_Courses + @" c ON cs.CourseNum = c.CourseNum 
  JOIN " + tablename_GradingTermCrosswalk + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode
  LEFT JOIN " + tablename_static_gradingschemesdetail + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID
WHERE 
 s.BuildingNumber = " + safeBldgNum
                   + @" AND s.IsIncludeInStateReporting = 1 
 AND s.IsIncludeInMccc = 1 
 AND cs.TermCode IS NOT NULL 
 AND cs.TermCode <> 0 
 AND cs.Period IS NOT NULL 
 AND cs.Period <> 255 
 AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
 AND cs.Teacher!=0 "
                   + sqlLocalCode
                   + @"
 AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 
GROUP BY c.CourseNum, cs.TermCode ";
        // Collects one UNION branch per generated term code; it stays empty when dtSections has no
        // rows with a supported scheme.
        String unionSql = "";
        foreach (System.Data.DataRow dr in dtSections.Rows)
        {
            int fromSemId = 0;
            int addTerms = 0;
            int gradingSchemeId = Convert.ToInt32(dr["GradingSchemeID"]);
            int termCode = Convert.ToInt32(dr["TermCode"]);
            int toTermCode = 0;
            // Each supported scheme maps one source term code to addTerms consecutive generated
            // codes, starting at toTermCode plus an offset. Rows with any other scheme are
            // skipped.
            switch (gradingSchemeId)
            {
                // Scheme 4: termCode 2 gives fromSemId 2, so the loop yields codes 4 and 5;
                // termCode 3 gives fromSemId 4 and yields 6 and 7.
                case 4:
                    addTerms = 2;
                    fromSemId = ((termCode - 2) * addTerms) + addTerms;
                    toTermCode = 4;
                    break;
                // Scheme 8: termCode 2 gives fromSemId 3 and yields codes 11, 12 and 13; termCode
                // 3 gives fromSemId 6 and yields 14, 15 and 16.
                case 8:
                    addTerms = 3;
                    fromSemId = ((termCode - 2) * addTerms) + addTerms;
                    toTermCode = 11;
                    break;
                case 13:
                    addTerms = 2;
                    fromSemId = ((termCode - 2) * addTerms) + addTerms;
                    toTermCode = 4;
                    break;
                case 15:
                    addTerms = 3;
                    fromSemId = ((termCode - 2) * addTerms) + addTerms;
                    toTermCode = 11;
                    break;
                // Scheme 19 counts from term code 8: termCode 8 gives fromSemId 2 and yields 11
                // and 12; termCode 9 gives fromSemId 4 and yields 13 and 14.
                case 19:
                    addTerms = 2;
                    fromSemId = ((termCode - 8) * addTerms) + addTerms;
                    toTermCode = 11;
                    break;
                case 25:
                    addTerms = 2;
                    fromSemId = ((termCode - 8) * addTerms) + addTerms;
                    toTermCode = 11;
                    break;
                default:
                    continue;
            }
            // i runs over the last addTerms values up to fromSemId, and currentSemId shifts each
            // one by toTermCode - 1.
            for (int i = 1 + (fromSemId - addTerms); i <= fromSemId; i++)
            {
                Int32 currentSemId = toTermCode + (i - 1);
                String thisSql = " UNION ";
                // Each branch repeats the base filters but reports currentSemId as the term code
                // and takes the session descriptor from the crosswalk row for that generated code.
                // It is also restricted to this row's scheme and source term code. Its column
                // order matches the base SELECT so the UNION lines up.
                thisSql = thisSql
                + @" SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.RecordType , c.ScedCode AS StateCourseCode , " + currentSemId + @" as TermCode , tcc.RalvoBexTermDescriptor_MN 
  FROM " + tablename_ScheduleGrades + @" sg 
  JOIN " + tablename_Students + @" s ON sg.StuRefNum = s.StuRefNum 
  JOIN " + tablename_CourseSections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
  JOIN " + tablename_Courses + @" c ON cs.CourseNum = c.CourseNum 
  JOIN " + tablename_GradingTermCrosswalk + @" tcc ON tcc.ZENRETIXTermCode = " + currentSemId + @" 
  LEFT JOIN " + tablename_static_gradingschemesdetail + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID
WHERE 
 s.BuildingNumber = " + safeBldgNum
                       + @" AND s.IsIncludeInStateReporting = 1 
 AND s.IsIncludeInMccc = 1 
 AND cs.TermCode IS NOT NULL
 AND cs.TermCode <> 0 
 AND cs.Period IS NOT NULL
 AND cs.Period <> 255 
 AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
 AND cs.Teacher!=0 "
                       + sqlLocalCode
                       + @"
 AND c.GradingSchemeID = " + gradingSchemeId.ToString()
                       + @"
 AND cs.TermCode = " + termCode.ToString() + @"
 ";
                unionSql += thisSql;
            }
        }
        if (unionSql.Length > 0)
        {
            // Plain UNION also removes rows that duplicate across the base query and the branches.
            tempSql += unionSql;
        }
        // ORDER BY follows the last branch, so it sorts the whole combined result.
        String sql = tempSql + @" ORDER BY UserCourseID";
        System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        // With no rows, nothing is posted and dt_detail is left unchanged.
        if (dt.Rows.Count > 0)
        {
            // Approaches and initiatives are looked up only by the first row's CourseNum, and that
            // one result is attached to every row's offering.
            String inputCourseCode = dt.Rows[0]["CourseNum"].ToString();
            String safeInputCourseCode = "'" + MySqlHelper.EscapeString(inputCourseCode) + "'";

            // Filtered by fall year, course and the database building number. The LEFT JOIN keeps
            // codes that have no status match, and their descriptor then reads as empty.
            System.Data.DataTable dtApproaches = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT ip.InstructionalApproachCode 
                , ip.ImplementationCode 
                , imp.StatusDescriptor AS ImplementationStatusDescriptor 
                FROM " + tablename_CourseEarlyEducationInstructionalApproach_MN + @" ip 
                LEFT JOIN " + tablename_static_earlyeducationimplementationstatus_mn + @" imp ON ip.ImplementationCode = imp.StatusCode 
                WHERE ip.YearAsOfFall = " + year.ToString() + @" AND ip.CourseNum = " + safeInputCourseCode
            + @" AND ip.BuildingNumber = " + dbBldgNum.ToString() + @";", myConnection);
            System.Data.DataTable dtInitiatives = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT sbi.SiteBasedInitiativesCode 
                , sbi.ImplementationCode 
                , imp.StatusDescriptor AS ImplementationStatusDescriptor 
                FROM " + tablename_CourseEarlyEducationSiteBasedInitiatives_MN + @" sbi 
                LEFT JOIN " + tablename_static_earlyeducationimplementationstatus_mn + @" imp ON sbi.ImplementationCode = imp.StatusCode 
                WHERE sbi.YearAsOfFall = " + year.ToString() + @" AND sbi.CourseNum = " + safeInputCourseCode
            + @" AND sbi.BuildingNumber = " + dbBldgNum.ToString() + @";", myConnection);

            // One API client is reused for every post in the loop.
            RalvoBex.MN.Sdk.Apis.Mnprofile.CourseOfferingsApi api = new RalvoBex.MN.Sdk.Apis.Mnprofile.CourseOfferingsApi(clientConfigV7);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                String stateCourseCode = dt.Rows[i]["StateCourseCode"].ToString();
                // Rows whose state course code is empty or "0" are neither posted nor logged.
                if (stateCourseCode != "" && stateCourseCode != "0")
                {
                    String termType = dt.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
                    String recordType = dt.Rows[i]["RecordType"].ToString();

                    String mySessionName = termType;
                    // Record types 3 and 4 are posted under the session name "Unscheduled" and,
                    // further down, without the MN extension.
                    if (recordType == "3" || recordType == "4")
                    {
                        mySessionName = "Unscheduled";
                    }

                    // The course code sent is the RalvoBex school id, a hyphen and the caller's
                    // local_course_code; e.g. school 1234 and "ENG9" give "1234-ENG9". It does not
                    // use the row's own CourseNum.
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference courseReferenceSecondary = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(ralvoBexSchoolId.ToString() + "-" + local_course_code, ralvoBexLEAId, null);
                    // Keyed by school, the second year of yearXXYY and the session name chosen
                    // above.
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexSessionReference sessionReferenceSecondary = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSessionReference(ralvoBexSchoolId, term, mySessionName, null);
                    RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingExtension extension = new RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingExtension(null, null);
                    if (dtApproaches.Rows.Count > 0)
                    {
                        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingInstructionalApproach> approaches = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingInstructionalApproach>();
                        for (int a = 0; a < dtApproaches.Rows.Count; a++)
                        {
                            String ApproachCode = dtApproaches.Rows[a]["InstructionalApproachCode"].ToString();
                            String InstructionalApproachDescriptorLink = "uri://education.mn.gov/InstructionalApproachDescriptor#";
                            String ImplementationStatusDescriptor = dtApproaches.Rows[a]["ImplementationStatusDescriptor"].ToString();
                            // A blank status is sent as descriptor value "X", so the status URI
                            // never ends at its '#'.
                            if (ImplementationStatusDescriptor.Trim() == "") ImplementationStatusDescriptor = "X";
                            String ImplementationStatusDescriptorLink = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                            RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingInstructionalApproach instructionalApproach
                                = new RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingInstructionalApproach(InstructionalApproachDescriptorLink + ApproachCode
                                , ImplementationStatusDescriptorLink + ImplementationStatusDescriptor);
                            approaches.Add(instructionalApproach);
                        }
                        // When dtApproaches is empty, the extension keeps the null it was
                        // constructed with.
                        extension.InstructionalApproaches = approaches;
                    }
                    if (dtInitiatives.Rows.Count > 0)
                    {
                        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingSiteBasedInitiative> initiatives = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingSiteBasedInitiative>();
                        for (int a = 0; a < dtInitiatives.Rows.Count; a++)
                        {
                            String InitiativesCode = dtInitiatives.Rows[a]["SiteBasedInitiativesCode"].ToString();
                            String SiteBasedInitiativeDescriptorLink = "uri://education.mn.gov/SiteBasedInitiativeDescriptor#";
                            String ImplementationStatusDescriptor = dtInitiatives.Rows[a]["ImplementationStatusDescriptor"].ToString();
                            // Same blank-status rule as for approaches.
                            if (ImplementationStatusDescriptor.Trim() == "") ImplementationStatusDescriptor = "X";
                            String ImplementationStatusDescriptorLink = "uri://education.mn.gov/ImplementationStatusDescriptor#";
                            RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingSiteBasedInitiative sbi
                                = new RalvoBex.MN.Sdk.Models.Resources.MnCourseOfferingSiteBasedInitiative(SiteBasedInitiativeDescriptorLink + InitiativesCode
                                , ImplementationStatusDescriptorLink + ImplementationStatusDescriptor);
                            initiatives.Add(sbi);
                        }
                        extension.SiteBasedInitiatives = initiatives;
                    }
                    RalvoBex.MN.Sdk.Models.Resources.CourseOfferingExtensions extensions = new RalvoBex.MN.Sdk.Models.Resources.CourseOfferingExtensions(null);
                    // Offerings with record type 3 or 4 carry an extensions object with no MN
                    // entry.
                    if (recordType != "3" && recordType != "4")
                    {
                        extensions.MN = extension;
                    }

                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering secondaryCourseOffering = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering(
                         id: new Guid().ToString(),
                         localCourseCode: ralvoBexSchoolId.ToString() + "-" + local_course_code,
                         courseReference: courseReferenceSecondary,
                         schoolReference: schoolReferenceSecondary,
                         sessionReference: sessionReferenceSecondary,
                          extensions: extensions
                    );

                    String courseName = dt.Rows[i]["CourseName"].ToString();

                    // Reset for each row so that a status or error from the previous post is not
                    // reported for this one.
                    statusCode = 0;
                    errorMessage = "";
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    String ElapsedMilliseconds = "";
                    String RetriesInvoked = "";
                    String HttpStatusCodes = "";
                    try
                    {
                        RalvoBex.MN.Sdk.Client.ApiResponse <dynamic> result = api.PostcourseOfferingWithHttpInfo(secondaryCourseOffering);
                        statusCode = result.StatusCode;
                        // Each header is read only when present; a missing one leaves its field
                        // empty in the report row.
                        headers = (Dictionary<string, string>)(object)result.Headers;
                        headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                        headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (RalvoBex.MN.Sdk.Client.ApiException e)
                    {
                        // Only ApiException is caught here, and the row is still logged with its
                        // code and message. Any other exception leaves the method, so later rows
                        // are not posted.
                        statusCode = e.ErrorCode;
                        errorMessage = e.Message;
                    }
                    System.Data.DataRow toDetail = dt_detail.NewRow();
                    // Describes the offering by course, state code, session descriptor and
                    // building.
                    toDetail["ERROR_STU"] = "Course: " + local_course_code + "  State Course Code: " + stateCourseCode + "  Term Type: " + termType + "  Building: " + bldgNum.ToString();
                    toDetail["ERROR"] = statusCode + " " + errorMessage;
                    toDetail["ERROR_CODE"] = statusCode.ToString();
                    toDetail["JSON_SENT"] = secondaryCourseOffering.ToJson();
                    toDetail["API_RunDuration"] = ElapsedMilliseconds;
                    toDetail["RetriesInvoked"] = RetriesInvoked;
                    toDetail["HttpStatusCodes"] = HttpStatusCodes;
                    // Time since the previous post or, for the first row, since the method
                    // started; restarting the stopwatch makes the next row measure only its own
                    // share.
                    toDetail["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
                    myStopWatch.Restart();
                    // Adds the row as a counted courseOffering "post" entry, passing dt_detail on
                    // by ref.
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(toDetail, IxteZa.Reporting.RalvoBexResourceTypes.ralvoBex_courseOffering, "post", ref dt_detail);
                }
            }
        }
    }
}
