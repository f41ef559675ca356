/*
 * Posts the course sections of one building and school year to the RalvoBex sections API, and
 * appends a report row for every post attempt or data problem to a shared DataTable. SendSections
 * first works out the school ID and the year- and building-specific table names. It then runs a
 * check query that flags periods with no class period defined in their bell schedule. Next it
 * builds one large query: regular sections with non-inverted grading schemes, plus a UNION branch
 * for each sub-term of each inverted scheme found. Each resulting row is checked, then posted as a
 * minimal unscheduled section, posted with full class period, characteristic, language and
 * extension data, or reported as missing data. StateCourseCodeIsValid is marked obsolete as an
 * error, so it cannot be called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MySql.Data.MySqlClient;

using GalmeNia;
using SolviVex;

using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;

using IxteZa;




public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{


    /// <summary>
    /// The caller supplies an open connection, two building numbers and a four-digit year string
    /// such as "2324". bldgNum filters students, and dbBldgNum picks the per-building tables.
    /// Either optional argument narrows the run to one course; when both are empty, every
    /// qualifying section of the building is processed. Nothing is returned: every outcome becomes
    /// a row appended to dt_detail, which is passed by reference.
    /// </summary>
    public static void SendSections(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string p_course_num = "", string schoolId_plus_CourseCode = "")
    {
        // Sends course sections to RalvoBex

        // Get School ID
        Int16 int_yearXXYY_begin = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // For "2324" the begin year becomes 2023 and the end year 2024. The begin year decides
        // which course column identifies a course, and the end year goes into every course
        // offering reference. yearXXYY needs at least four characters or Substring throws.
        Int16 int_yearXXYY_end = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The school ID is resolved once and reused in every offering reference, class period
        // reference and report message below.
        int SchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

        RalvoBexSchoolReference lea = new RalvoBexSchoolReference(SchoolId);


        // Get current year tablenames
        string yearXXYY_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Student and schedule-grade tables are named by year only, while courses and course
        // sections are also split by building number.
        string yearXXYY_scheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string yearXXYY_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string yearXXYY_courseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);

        // Get static tablenames
        string static_Terms = "Static_Terms";
        string static_GradingTermCrosswalk = "static_GradingTermCrosswalk";
        string bellSchedules = "BellSchedules";
        string classPeriods = "ClassPeriods";
        string static_GradingSchemesDetail = "static_GradingSchemesDetail";
        string static_gradingSchemes = "static_gradingschemes";

        // Optionally restrict to a single course

        string p_course_num_sql = string.Empty;
        string id_CourseCode = string.Empty;
        // The combined school-and-course key is used only when no plain course number is given, so
        // p_course_num wins when both are set.
        if (!string.IsNullOrEmpty(schoolId_plus_CourseCode) && string.IsNullOrEmpty(p_course_num))
        {
            // Everything after the first hyphen is kept, so "123-ABC" yields "ABC". With no
            // hyphen, IndexOf returns -1, the start index becomes 0, and the whole string is kept.
            id_CourseCode = schoolId_plus_CourseCode.Substring(schoolId_plus_CourseCode.IndexOf('-') + 1);
        }
        else if(!string.IsNullOrEmpty(p_course_num))
        {
            id_CourseCode = p_course_num;
        }


        if (!string.IsNullOrEmpty(id_CourseCode))
        {
            // The value is escaped and quoted once because the same filter fragment is spliced
            // into all three queries below.
            string id_CourseCode_sql = "'" + MySqlHelper.EscapeString(id_CourseCode) + "'";
            p_course_num_sql = " AND c.UserCourseID = " + id_CourseCode_sql + " ";
            // For years beginning before 2021 the filter matches CourseNum instead of
            // UserCourseID, which matches the course_num choice in the send loop.
            if (int_yearXXYY_begin < 2021)
            {
                p_course_num_sql = " AND c.CourseNum = " + id_CourseCode_sql + " ";
            }
        }



        // Finds each distinct bell schedule and period pair used by an eligible section. The LEFT
        // JOIN plus IFNULL turns a missing class period into an empty PeriodName, which the filter
        // below picks out. GROUP BY gives one warning per schedule and period, not one per
        // section.
        DataTable dt_classPeriod_issues = DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT cs.BellScheduleID"
             + " , bs.ScheduleName"
             + " , c.UserCourseID"
             + " , c.CourseName"
             + " , cs.Period"
             + " , IFNULL(cp.PeriodName, '') AS PeriodName"
             + " , cp.PeriodNumber "
             + " FROM " + yearXXYY_courseSections + " cs "
             + " JOIN " + yearXXYY_courses + " c ON cs.CourseNum = c.CourseNum "
             + " LEFT JOIN " + bellSchedules + " bs ON bs.ScheduleID = cs.BellScheduleID "
             + " LEFT JOIN " + classPeriods + " cp ON cp.ScheduleID = cs.BellScheduleID "
             + " AND cs.Period = cp.PeriodNumber "
             + " WHERE cs.TermCode IS NOT NULL" + p_course_num_sql + " AND cs.TermCode <> 0 "
             + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
             + " AND cs.TermCode IN (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17) "
             + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
             + " and cs.Teacher!=0 "
             + " GROUP BY cs.BellScheduleID,cs.Period "
             + " ORDER BY cs.BellScheduleID,cs.Period; ", myConnection);
        string expression = "PeriodName = ''";

        DataRow[] rows_pds = dt_classPeriod_issues.Select(expression);
        // These warnings do not remove anything from the send below; they only add rows to the
        // report.
        if (rows_pds.Length > 0)
        {
            foreach (DataRow row in rows_pds)
            {

                string scheduleName = row["ScheduleName"].ToString();
                string period = row["Period"].ToString();
                string courseName = row["CourseName"].ToString();
                string userCourseId = row["UserCourseID"].ToString();

                DataRow row_report = dt_detail.NewRow();      // Create error report

                // ERROR_STU identifies the offending schedule and period, and code "000" marks a
                // data problem rather than an HTTP status.
                row_report["ERROR_STU"] = "School: " + SchoolId.ToString()
                                            + "  Course Name: " + courseName
                                            + "  Course#: " + userCourseId
                                            + "  Bell Schedule Name: " + scheduleName
                                            + "  Period: " + period;

                row_report["ERROR"] = "You have course sections with Class Periods that are undefined for its bell schedule."
                                + "  If appropriate, please edit class periods at Attendance > Bell Schedule and Class Periods > Edit Class Periods.";
                row_report["ERROR_CODE"] = "000";
                // These warnings are filed under the Section resource type, while the posts below
                // use RalvoBexSection; both use the "post" action.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_report, Reporting.RalvoBexResourceTypes.Section, "post", ref dt_detail);

            }


        }


        // Split into multiple term codes for grading schemes with subterms
        // Finding the grading schemes that are inverted
        DataTable dt_inverted_grading_schemes = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                   "SELECT DISTINCT c.GradingSchemeID "
                   + " , cs.TermCode "
                   + " , gs.TermType "
                   + " , gs.IsYearSem1Gr, gs.YearSem1GrDesc "
                   + " , gs.IsTermGrade, gs.TermGradeDesc "
                   + " , gs.IsSubTerm1Gr, gs.SubTerm1GrDesc "
                   + " , gs.IsSubTerm2Gr, gs.SubTerm2GrDesc "
                   + " , gs.IsSubTerm3Gr, gs.SubTerm3GrDesc "
                   + " , gs.Divisor "
                   + "FROM " + yearXXYY_courses + " c " +
                    " JOIN " + static_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
                    "JOIN " + yearXXYY_courseSections + " cs ON cs.CourseNum = c.CourseNum " +
                    "JOIN " + static_gradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId " +
                    "AND gs.TermType = c.CourseTermType " +
                    "WHERE sgsd.IsInvertedScheme = 1 " + p_course_num_sql + ";"

       , myConnection);


        // get all courses and their sections, updated to account for new term types added in 2223 and 2324
        string sql_courseSections = @"
            SELECT DISTINCT c.CourseNum
                , c.UserCourseID
                , c.CourseName
                , c.CourseTermType
                , c.RecordType
                , c.ScedCode AS StateCourseCode
                , c.GradingSchemeID AS GradingScheme
                , c.SequenceNumber
                , cs.SectionID
                , cs.TermCode
		        , tcc.RalvoBexTermDescriptor_MN
                , tc.TermCodeDescShort
                , cs.Period
                , cs.Teacher
                , cs.Room
                , cs.BellScheduleID
                , cs.IsMarkingIndicator
                , cs.IsFixedPeriod
                , cs.IsVirtual
                , cs.InstructionMinutesPerTerm
                , cs.InstructionMethod
                , cs.InstructionLanguage
                , cs.InstructionalDeliveryMode
                , cp.PeriodName
                , bs.ScheduleName AS BellScheduleName
                , sgsd.IsInvertedScheme " +
    " FROM " + yearXXYY_scheduleGrades + " sg" +
    " JOIN " + yearXXYY_students + " s ON sg.StuRefNum = s.StuRefNum" +
    " JOIN " + yearXXYY_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
    " JOIN " + yearXXYY_courses + " c ON cs.CourseNum = c.CourseNum" +
    " LEFT JOIN " + static_Terms + " tc on tc.TermCode = cs.TermCode " +
    " JOIN " + static_GradingTermCrosswalk + " tcc on tcc.ZENRETIXTermCode = cs.TermCode " +
    " LEFT JOIN " + classPeriods + " cp ON cp.ScheduleID = cs.BellScheduleID" +
    " AND cp.PeriodNumber = cs.Period" +
    " LEFT JOIN " + bellSchedules + " bs ON bs.ScheduleID = cs.BellScheduleID" +
    " LEFT JOIN " + static_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +
    " WHERE s.BuildingNumber = " + bldgNum +
    " AND s.IsIncludeInStateReporting = 1 AND s.IsIncludeInMccc = 1 " + p_course_num_sql +
    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0" +
    " AND cs.Period IS NOT NULL AND cs.Period <> 255" +
    " AND cs.TermCode IN (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17)" +
    " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
    " and cs.Teacher!=0" +
    " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";
        // The main query keeps only rows whose IsInvertedScheme is 0. Sections with inverted
        // schemes therefore reach the result only through the UNION branches built in this loop,
        // one branch per sub-term.
        string unionqueryadder = "";
        // Each row is a distinct grading scheme and section term code pair from the
        // inverted-scheme query.
        foreach (DataRow row in dt_inverted_grading_schemes.Rows)
        {
            int numtermcodes = 0;
            int numsubterms = 0;
            int schemeid = Convert.ToInt32(row["GradingSchemeID"]);
            int grouptermcode = Convert.ToInt32(row["TermCode"]);
            int starttermcode = 0;
            // Only the six listed scheme IDs are expanded. Any other ID leaves numsubterms and
            // numtermcodes at 0, so the loop runs from 1 to 0 and adds nothing.
            switch (schemeid)
            {
                case 4:
                    numsubterms = 2;
                    // Example: scheme 4 with term code 3 gives numtermcodes = (3 - 2) * 2 + 2 = 4.
                    // The loop then visits i = 3 and 4, producing term codes 4 + 2 = 6 and 4 + 3 =
                    // 7.
                    numtermcodes = ((grouptermcode - 2) * numsubterms) + numsubterms;
                    starttermcode = 4;
                    break;
                case 8:
                    numsubterms = 3;
                    // Example: scheme 8 with term code 2 gives (2 - 2) * 3 + 3 = 3. The loop runs
                    // i from 1 to 3 and yields term codes 11, 12 and 13.
                    numtermcodes = ((grouptermcode - 2) * numsubterms) + numsubterms;
                    starttermcode = 11;
                    break;
                case 13:
                    numsubterms = 2;
                    numtermcodes = ((grouptermcode - 2) * numsubterms) + numsubterms;
                    starttermcode = 4;
                    break;
                case 15:
                    numsubterms = 3;
                    numtermcodes = ((grouptermcode - 2) * numsubterms) + numsubterms;
                    starttermcode = 11;
                    break;
                case 19:
                    numsubterms = 2;
                    // These two schemes subtract 8 instead of 2. Term code 9 gives (9 - 8) * 2 + 2
                    // = 4, so i runs from 3 to 4 and the term codes become 11 + 2 = 13 and 14.
                    numtermcodes = ((grouptermcode - 8) * numsubterms) + numsubterms;
                    starttermcode = 11;
                    break;
                case 25:
                    numsubterms = 2;
                    numtermcodes = ((grouptermcode - 8) * numsubterms) + numsubterms;
                    starttermcode = 11;
                    break;
            }
            // The loop covers the last numsubterms slot numbers ending at numtermcodes, which are
            // the sub-term slots belonging to this group term.
            for (int i = 1 + (numtermcodes - numsubterms); i <= numtermcodes; i++)
            {
                // The sub-term code is the start code offset by i - 1, so i = 1 maps to
                // starttermcode itself.
                int group_termcode = (starttermcode) + (i - 1);
                string add_query = " UNION ";

                // The branch repeats the main column list in the same order, because UNION matches
                // columns by position. The sub-term code is written as a literal TermCode and also
                // joins the term and crosswalk tables, so the descriptor and short description
                // come from the sub-term. The WHERE clause still matches the section's stored
                // group term code and scheme.
                add_query = add_query + "SELECT DISTINCT c.CourseNum" +
                                              ", c.UserCourseID" +
                                              ", c.CourseName" +
                                              ", c.CourseTermType " +
                                              ", c.RecordType" +
                                              ", trim(c.ScedCode) AS StateCourseCode" +
                                              ", c.GradingSchemeID AS GradingScheme" +
                                              ", c.SequenceNumber" +
                                              ", cs.SectionID" +
                                              ", " + group_termcode + " as TermCode" +
                                              ", tcc.RalvoBexTermDescriptor_MN" +
                                              ", tc.TermCodeDescShort" +
                                              ", cs.Period" +
                                              ", cs.Teacher" +
                                              ", cs.Room" +
                                              ", cs.BellScheduleID" +
                                              ", cs.IsMarkingIndicator" +
                                              ", cs.IsFixedPeriod" +
                                              ", cs.IsVirtual" +
                                              ", cs.InstructionMinutesPerTerm" +
                                              ", cs.InstructionMethod" +
                                              ", cs.InstructionLanguage" +
                                              ", cs.InstructionalDeliveryMode" +
                                              ", cp.PeriodName" +
                                              ", bs.ScheduleName AS BellScheduleName" +
                                              ", sgsd.IsInvertedScheme " +
                    " FROM " + yearXXYY_scheduleGrades + " sg" +
                    " JOIN " + yearXXYY_students + " s ON sg.StuRefNum = s.StuRefNum" +
                    " JOIN " + yearXXYY_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID" +
                    " JOIN " + yearXXYY_courses + " c ON cs.CourseNum = c.CourseNum" +
                    " LEFT JOIN " + static_Terms + " tc on tc.TermCode = " + group_termcode +
                    " JOIN " + static_GradingTermCrosswalk + " tcc on tcc.ZENRETIXTermCode = " + group_termcode +
                    " LEFT JOIN " + classPeriods + " cp ON cp.ScheduleID = cs.BellScheduleID" +
                    " AND cp.PeriodNumber = cs.Period" +
                    " LEFT JOIN " + bellSchedules + " bs ON bs.ScheduleID = cs.BellScheduleID" +
                    " LEFT JOIN " + static_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +
                    " WHERE s.BuildingNumber = " + bldgNum +
                    " AND s.IsIncludeInStateReporting = 1 " + p_course_num_sql +
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0" +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255" +
                    " AND cs.TermCode IN (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17)" +
                    " AND cs.Teacher!=0" +
                    " AND c.GradingSchemeID = " + schemeid +
                    " AND cs.TermCode = " + grouptermcode;
                // Branches are chained with plain UNION rather than UNION ALL, so duplicate rows
                // are dropped across the whole statement. That keeps one row per section and term
                // even though the joins pass through every enrolled student.
                unionqueryadder = unionqueryadder + add_query;
            }
        }

        // Distinct needed as we may include multiple students into the result set, but we just need distinct sections
        if (unionqueryadder.Length > 0)
        {
            sql_courseSections = sql_courseSections + unionqueryadder;
        }
        // The ORDER BY is appended after any union branches, so it sorts the combined result by
        // UserCourseID.
        sql_courseSections = sql_courseSections + " ORDER BY UserCourseID";

        // Each row is one section-term pair to send. A section appears only if at least one
        // student who meets the building and reporting filters is scheduled into it.
        DataTable dt_courseSections = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_courseSections, myConnection);

        // Send each course segment (section/term)
        var sectionsApi = new SectionsApi(clientConfigV7);
        if (dt_courseSections.Rows.Count > 0)
        {
            for (int i = 0; i < dt_courseSections.Rows.Count; i++)
            {

                string SectionID = dt_courseSections.Rows[i]["SectionID"].ToString();
                // Padding turns "42" into "000042", and turns an empty or zero code into "000000",
                // which the check below rejects.
                string stateCourseCode = dt_courseSections.Rows[i]["StateCourseCode"].ToString().PadLeft(6, '0');
                string course_num = dt_courseSections.Rows[i]["UserCourseId"].ToString();

                if (int_yearXXYY_begin < 2021)
                {
                    // For years before 2021 the internal CourseNum goes into the offering code and
                    // the section identifier instead of UserCourseID.
                    course_num = dt_courseSections.Rows[i]["CourseNum"].ToString();
                }


                // Rows failing this check are skipped with no report row.
                if (stateCourseCode != "" && stateCourseCode != "0" && stateCourseCode != "000000")
                {
                    string courseTermType = dt_courseSections.Rows[i]["CourseTermType"].ToString();
                    string int_term = dt_courseSections.Rows[i]["TermCode"].ToString();
                    string termDesc = dt_courseSections.Rows[i]["TermCodeDescShort"].ToString();
                    string ralvoBexTerm_MN = dt_courseSections.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
                    bool isInvertedScheme = Convert.ToBoolean(dt_courseSections.Rows[i]["IsInvertedScheme"]);
                    // The section identifier joins course, section and term; for example, course
                    // "101", section "2" and term "S1" give "C101_S2_S1". The term part keeps
                    // sub-term rows of one section distinct.
                    string ralvobex_CourseSectionId_joined = "C" + course_num + "_S" + SectionID + "_" + termDesc;

                    string instructionalLanguage = dt_courseSections.Rows[i]["InstructionLanguage"].ToString();
                    string instructionalMethod = dt_courseSections.Rows[i]["InstructionMethod"].ToString();
                    string instructionalDeliveryMode = dt_courseSections.Rows[i]["InstructionalDeliveryMode"].ToString();
                    string recordType = dt_courseSections.Rows[i]["RecordType"].ToString();

                    bool IsFixedPeriod = Convert.ToBoolean(dt_courseSections.Rows[i]["IsFixedPeriod"]);
                    bool IsVirtual = Convert.ToBoolean(dt_courseSections.Rows[i]["IsVirtual"]);
                    bool IsMarkingIndicator = Convert.ToBoolean(dt_courseSections.Rows[i]["IsMarkingIndicator"]);

                    // The term descriptor comes from the crosswalk and is replaced only for record
                    // types 3 and 4.
                    string HalfOrFourthDesc = ralvoBexTerm_MN;
                    string PeriodName = dt_courseSections.Rows[i]["PeriodName"].ToString();
                    // The class period name is the bell schedule name, a space and the period
                    // name. It is blank after trimming only when both are empty or NULL.
                    string ClassPeriodNameDefault = dt_courseSections.Rows[i]["BellScheduleName"].ToString() + " " + PeriodName;



                    // These sections are posted with only an ID, section identifier and course
                    // offering, skipping the instruction method and class period checks below.
                    if (recordType == "3" | recordType == "4")   // Non-instructional or learning center
                    {
                        HalfOrFourthDesc = "Unscheduled";

                        // The offering's local code is the school ID, a hyphen and the course
                        // number; school 123 with course "101" gives "123-101", tied to the end
                        // year and the term descriptor.
                        RalvoBexCourseOfferingReference course_offering = new RalvoBexCourseOfferingReference(
                            lea.SchoolId + "-" + course_num, lea.SchoolId, int_yearXXYY_end, HalfOrFourthDesc);

                        RalvoBexSection json_section = new RalvoBexSection(
                        new Guid().ToString(),
                        ralvobex_CourseSectionId_joined,
                        course_offering, null, null, null, null);

                        int httpStatusCode = 0;
                        string errMessage = "";
                        try
                        {
                            // On success the response's status code is kept; an ApiException
                            // supplies its error code and message instead. Other exception types
                            // are not caught: they leave the method and stop all remaining rows.
                            httpStatusCode = sectionsApi.PostsectionWithHttpInfo(json_section).StatusCode;
                        }
                        catch (ApiException ex)
                        {
                            httpStatusCode = ex.ErrorCode;
                            errMessage = ex.Message;
                        }
                        // A report row is written after every post, success or failure, with the
                        // serialized body stored in JSON_SENT.
                        DataRow row_report = dt_detail.NewRow();      // Create error report
                        row_report["ERROR_STU"] = "Course: " + course_num
                            + "  Term: " + termDesc
                            + "  SectionID: " + SectionID
                            + "  Building: " + bldgNum;

                        row_report["ERROR"] = httpStatusCode.ToString() + " " + errMessage;
                        row_report["ERROR_CODE"] = httpStatusCode.ToString();
                        row_report["JSON_SENT"] = json_section.ToJson();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_report, Reporting.RalvoBexResourceTypes.RalvoBexSection, "post", ref dt_detail);

                    }
                    else if (instructionalMethod != "")
                    {
                        // Instructional sections need an instruction method; without one, the
                        // final else reports the section instead of posting it.
                        RalvoBexCourseOfferingReference course_offering = new RalvoBexCourseOfferingReference(
                            lea.SchoolId + "-" + course_num, lea.SchoolId, int_yearXXYY_end, HalfOrFourthDesc);

                        List<RalvoBexSectionClassPeriod> list_classPeriods = new List<RalvoBexSectionClassPeriod>();

                        // A section without a class period name is not posted; the else branch
                        // reports it instead.
                        if (ClassPeriodNameDefault.Trim() != "")
                        {
                            RalvoBexSectionClassPeriod classPeriod = new RalvoBexSectionClassPeriod(
                                new RalvoBexClassPeriodReference(ClassPeriodNameDefault, lea.SchoolId));

                            list_classPeriods.Add(classPeriod);

                            // The list stays null when no flag is set, so the section is sent
                            // without characteristics rather than with an empty list.
                            List<RalvoBexSectionCharacteristic> list_characteristics = null;
                            if (IsFixedPeriod || IsVirtual || IsMarkingIndicator)
                            {
                                list_characteristics = new List<RalvoBexSectionCharacteristic>();
                                // Each set flag adds one descriptor, in the order fixed period,
                                // virtual, marking.
                                if (IsFixedPeriod)
                                {
                                    RalvoBexSectionCharacteristic fixedPeriodCharac = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#FP");
                                    list_characteristics.Add(fixedPeriodCharac);
                                }
                                if (IsVirtual)
                                {
                                    RalvoBexSectionCharacteristic virtualCharac = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#VI");
                                    list_characteristics.Add(virtualCharac);
                                }
                                if (IsMarkingIndicator)
                                {
                                    RalvoBexSectionCharacteristic markingIndicatorCharac = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#MA");
                                    list_characteristics.Add(markingIndicatorCharac);
                                }
                            }


                            string langDescriptor = null;
                            // Language code "11" leaves the descriptor null, so no language is
                            // sent; any other code is appended to the descriptor prefix.
                            if (instructionalLanguage != "11")
                            {
                                langDescriptor = @"uri://education.mn.gov/LanguageDescriptor#" + instructionalLanguage;
                            }

                            // The instruction method code is appended to the descriptor prefix;
                            // the enclosing check guarantees it is non-empty here.
                            string MediumForInstructionDescriptor = @"uri://education.mn.gov/MediumOfInstructionDescriptor#" + instructionalMethod;

                            int SequenceNumber = 0;
                            try
                            {
                                // Any conversion failure, such as a NULL or non-numeric value,
                                // falls back to sequence number 1.
                                SequenceNumber = Convert.ToInt32(dt_courseSections.Rows[i]["SequenceNumber"]);
                            }
                            catch
                            {
                                SequenceNumber = 1;
                            }
                            SectionExtensions ralvoBexSectionExtensions = new SectionExtensions();

                            MnSectionExtension mnSectionExtension = new MnSectionExtension();
                            mnSectionExtension.InstructionalDeliveryModeDescriptor =
                                @"uri://education.mn.gov/InstructionalDeliveryModeDescriptor#" + instructionalDeliveryMode;
                            // Convert.ToInt16 throws for NULL or for values outside -32768 to
                            // 32767. The exception is not caught here, so it ends the method.
                            Int16 iMinutesForTerm = Convert.ToInt16(dt_courseSections.Rows[i]["InstructionMinutesPerTerm"]);
                            mnSectionExtension.InstructionMinutesPerTerm = iMinutesForTerm;
                            // The state extension carries the delivery mode descriptor and the
                            // minutes per term under the MN key of the section extensions.
                            ralvoBexSectionExtensions.MN = mnSectionExtension;

                            // All arguments are positional, with null in the unused optional
                            // slots. Changing the constructor's parameter order would shift these
                            // values into the wrong fields.
                            RalvoBexSection json_section = new RalvoBexSection(
                            new Guid().ToString(),
                            ralvobex_CourseSectionId_joined,
                            course_offering,
                            null, null, null, null, null,
                            list_characteristics,
                            list_classPeriods,
                            null, null,
                            langDescriptor,
                            MediumForInstructionDescriptor,
                            null, null, null, null, null,
                            SequenceNumber,
                            null,
                            ralvoBexSectionExtensions);

                            int httpStatusCode = 0;
                            string errMessage = "";
                            try
                            {
                                httpStatusCode = sectionsApi.PostsectionWithHttpInfo(json_section).StatusCode;
                            }
                            catch (ApiException ex)
                            {
                                httpStatusCode = ex.ErrorCode;
                                errMessage = ex.Message;
                            }
                            DataRow row_report = dt_detail.NewRow();      // Create error report
                            row_report["ERROR_STU"] = "Course: " + course_num
                                + "  Term: " + termDesc
                                + "  SectionID: " + SectionID
                                + "  Building: " + bldgNum;

                            row_report["ERROR"] = httpStatusCode.ToString() + " " + errMessage;
                            row_report["ERROR_CODE"] = httpStatusCode.ToString();
                            row_report["JSON_SENT"] = json_section.ToJson();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_report, Reporting.RalvoBexResourceTypes.RalvoBexSection, "post", ref dt_detail);
                        }
                        else
                        {
                            DataRow row_report = dt_detail.NewRow();      // Create error report
                            // This report names the course, section and school; code "000"
                            // separates missing-data rows from HTTP results.
                            row_report["ERROR_STU"] = "Course: " + course_num + " Section: " + SectionID + " school: " + lea.SchoolId;
                            row_report["ERROR"] = "SendOneCourseSections: Class Period Name not set. Please edit at Attendance > Bell Schedules and Class Periods > Edit Class Periods or select a bell schedule for this course section at Schedules > Course > Edit Course Data in the Sections tab.";
                            row_report["ERROR_CODE"] = "000";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_report, Reporting.RalvoBexResourceTypes.RalvoBexSection, "post", ref dt_detail);
                        }
                    }
                    else
                    {
                        DataRow row_report = dt_detail.NewRow();      // Create error report
                        row_report["ERROR_STU"] = "Course: " + course_num + " Section: " + SectionID + " school: " + lea.SchoolId;
                        // Sections reach this branch when they are not record type 3 or 4 and have
                        // an empty InstructionMethod.
                        row_report["ERROR"] = "SendOneCourseSections: Instruction Method not set. Please edit at Schedules > Course > Edit Course Data in State Specific Section tab.";
                        row_report["ERROR_CODE"] = "000";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_report, Reporting.RalvoBexResourceTypes.RalvoBexSection, "post", ref dt_detail);
                    }
                }
            }
        }
    }
 

    /// <summary>
    /// The error flag set to true makes any call a compile error; the body just returns true for
    /// every input.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool StateCourseCodeIsValid(string state_course_code, int school_year_as_of_fall, DataTable dt_course_codes)
    {
        return true;
    }
}
