/*
 * Sends one building's grading periods and course sections from the MySQL school database to the
 * state REST API through the RalvoBex SDK, and records every attempt or data problem as a row in
 * dt_detail. Both methods resolve year- and building-specific table names, derive the school year
 * from yearXXYY and look up the school id. They then turn query rows into SDK models and POST them
 * one at a time. An ApiException from a POST is caught and written to the report, so one rejected
 * record does not stop the rest. The caller's dt_detail is passed by ref and only grows, through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults.
 */
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using GalmeNia;
using SolviVex;
using IxteZa;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    // --------------------------- GradingPeriods --------------------------- //

    public static void SendOneBuildingGradingPeriods(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Term dates and school data tables depend on both the year and the database building
        // number. The term and crosswalk tables are fixed names shared by all buildings.
        string termDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string termsTable = "Static_Terms";
        string termCrosswalkTable = "static_GradingTermCrosswalk";
        string schoolDataTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, DbBuildingNumber);

        // Inner joins drop any term code that has no Static_Terms row or no crosswalk row, and
        // terms missing either date are excluded. The dates come back as month/day/year without
        // leading zeros, e.g. 9/5/2023. The same strings are later passed to both GetDayNumber and
        // DateTime.Parse.
        DataTable dt_gp = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate, tcc.RalvoBexTermDescriptor_MN, tcc.RalvoBexTermDescriptor_V3 FROM " + termDatesTable + " td JOIN " + termsTable + " tc ON tc.TermCode = td.TermCode JOIN " + termCrosswalkTable + " tcc ON tcc.ZENRETIXTermCode = td.TermCode WHERE StartDate IS NOT NULL AND EndDate IS NOT NULL  ORDER BY td.TermCode", myConnection);



        // School Year
        Int16 sy_Int16 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // School Id
        Int32 schoolId = Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);

        // Json SchoolReference - always going to sub. ZENRETIX_CAMPUS_NUM
        RalvoBexSchoolReference schoolRef = new RalvoBexSchoolReference(schoolId, null);

        // Json SchoolYearTypeReference - School Year
        RalvoBexSchoolYearTypeReference zenretix_schoolYearTypeRef = new RalvoBexSchoolYearTypeReference(sy_Int16, null);

        // When no term qualifies, a single report row points the user to the term dates screen and
        // nothing is posted.
        if (dt_gp.Rows.Count > 0)
        {
            // Each term row leads to at most one POST or one error row. Rows whose MN descriptor
            // is empty are skipped silently, with no report row.
            for (int i = 0; i < dt_gp.Rows.Count; i++)
            {
                string termDesc = dt_gp.Rows[i]["TermCodeDesc"].ToString();
                string termCode = dt_gp.Rows[i]["TermCode"].ToString();
                string zenretix_descriptor = dt_gp.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
                if (zenretix_descriptor != "")
                {
                    string startDate = dt_gp.Rows[i]["StartDate"].ToString();
                    string endDate = dt_gp.Rows[i]["EndDate"].ToString();
                    // GetDayNumber turns each formatted date into a day number for the year. A
                    // result of 0 is treated below as a date that did not resolve.
                    int startDayN = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, startDate);
                    int endDayN = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, endDate);
                    string crosswalkDescriptor = dt_gp.Rows[i]["RalvoBexTermDescriptor_V3"].ToString();
                    // The period sequence comes from the V3 crosswalk descriptor. "A" and "SU"
                    // give 1; any other value must have a digit as its second character, e.g. "S2"
                    // gives 2 and "Q3" gives 3. A descriptor shorter than two characters, or with
                    // a non-digit there, makes Substring or Convert throw.
                    int sequence = 1;
                    if (crosswalkDescriptor == "A" || crosswalkDescriptor == "SU")
                    {
                        sequence = 1;
                    }
                    else
                    {
                        sequence = Convert.ToInt16(crosswalkDescriptor.Substring(1, 1));
                    }

                    // Both dates must resolve to non-zero day numbers before anything is posted.
                    // Otherwise an error row naming the term is written instead.
                    if ((startDayN != 0) && (endDayN != 0))
                    {
                        // A new API client is built for each term from the shared configuration.
                        GradingPeriodsApi apiInstance = new GradingPeriodsApi(clientConfigV7);
                        // The MN descriptor is appended to the grading period descriptor URI. The
                        // start and end dates are parsed from the formatted strings with
                        // DateTime.Parse, which uses the current culture.
                        RalvoBexGradingPeriod body = new RalvoBexGradingPeriod(new Guid().ToString(), "uri://education.mn.gov/GradingPeriodDescriptor#" + zenretix_descriptor, sequence, schoolRef, zenretix_schoolYearTypeRef, DateTime.Parse(startDate), DateTime.Parse(endDate), 0);
                        int dataError = 0;
                        string ErrorMessage = "";
                        // On success, dataError holds the HTTP status code and ErrorMessage stays
                        // empty. An ApiException replaces both with its error code and message, so
                        // the row records the failure and the loop moves on to the next term.
                        try
                        {
                            // POST /grading-periods
                            dataError = apiInstance.PostgradingPeriodWithHttpInfo(body).StatusCode;
                        }
                        catch (ApiException ex)
                        {
                            dataError = ex.ErrorCode;
                            ErrorMessage = ex.Message;
                        }
                        // The row identifies the term, school, descriptor and sequence. It also
                        // stores the status or error code and the exact JSON body that was sent,
                        // and is counted under GradingPeriods as a post.
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR_STU"] = "Term: " + termDesc + "   SchoolID: " + schoolId.ToString() + "   GradingPeriodDescriptor:" + zenretix_descriptor + "   PeriodSequence:" + sequence;
                        dr_report["ERROR"] = dataError + " " + ErrorMessage;
                        dr_report["ERROR_CODE"] = dataError.ToString();
                        dr_report["JSON_SENT"] = body.ToJson();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);
                    }
                    else
                    {
                        // Only ERROR is filled here. The other columns stay as NewRow created them
                        // before the row is handed to Reporting.
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR"] = "SchoolID: " + schoolId.ToString() + " Term: " + termDesc + " - start and/or end date does not resolve to a day number.";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);

                    }

                }
            }
        }
        else
        {
            // The same message is used whether the building has no term dates at all or none that
            // pass the date and crosswalk joins.
            DataRow dr_report = dt_detail.NewRow();
            dr_report["ERROR"] = "No term dates defined for School: " + schoolId.ToString() + ". Please select Attendance - Calendar - Term Dates to edit your term dates.";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);
        }
    }

    // --------------------------- Sections --------------------------- //

    public static void SendOneBuildingSections(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // School Year
        Int16 sy_Int16 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // For yearXXYY "2324", the first two digits give 2023 here and the last two give 2024
        // above. The earlier year is compared with 2021 further down to choose which course
        // identifier is sent.
        Int16 sy_Int16_previous_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // School Id
        Int32 schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

        // Json SchoolReference - always going to sub. ZENRETIX_CAMPUS_NUM
        RalvoBexSchoolReference schoolRef = new RalvoBexSchoolReference(schoolId, null);

        // Students and ScheduleGrades vary only by year. Courses and CourseSections also vary by
        // dbBldgNum, and the remaining names are fixed tables.
        string zenretix_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string zenretix_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string zenretix_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string zenretix_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string zenretix_Terms = "Static_Terms";
        string zenretix_termCrosswalk = "static_GradingTermCrosswalk";
        string zenretix_collegeCrosswalk = "static_RalvoBex_PostSecondaryInstitutions";
        string zenretix_BellSchedules = "BellSchedules";
        string zenretix_ClassPeriods = "ClassPeriods";
        string zenretix_GradingSchemesDetail = "static_GradingSchemesDetail";
        string zenretix_GradingSchemesMain = "static_gradingschemes";


        // This pre-check applies the section filters of the main query: term codes 1–17, period
        // not 255, a non-blank ScedCode and a non-zero teacher. It does not join students, so it
        // covers sections with no enrolled students too. Grouping yields one row per bell schedule
        // and period, and IFNULL turns a missing class period match into ''. The course columns
        // come from one of the grouped rows.
        DataTable dt_MnSectionMissingPeriod = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT cs.BellScheduleID " +
            ", bs.ScheduleName " +
            ", c.UserCourseID " +
            ", c.CourseName " +
            ", cs.Period " +
            ", IFNULL(cp.PeriodName, '') AS PeriodName " +
            ", cp.PeriodNumber " +
            " FROM " + zenretix_CourseSections + " cs " +
            " JOIN " + zenretix_Courses + " c " +
            " ON cs.CourseNum = c.CourseNum " +
            " LEFT JOIN " + zenretix_BellSchedules + " bs " +
            " ON bs.ScheduleID = cs.BellScheduleID " +
            " LEFT JOIN " + zenretix_ClassPeriods + " cp " +
            " ON cp.ScheduleID = cs.BellScheduleID " +
            " AND cs.Period = cp.PeriodNumber " +
            " WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
            " AND c.ScedCode <> '' AND c.ScedCode <> ' '" +
            " AND cs.Teacher!=0" +
            " GROUP BY cs.BellScheduleID,cs.Period" +
            " ORDER BY cs.BellScheduleID,cs.Period;"
            , myConnection);


        // Each schedule/period pair without a class period name adds one report row with code
        // "000" under Sections. These rows do not block posting; such sections later fail the
        // class period check in the main loop.
        string filter = "PeriodName = ''";
        DataRow[] draarr = dt_MnSectionMissingPeriod.Select(filter);
        if (draarr.Length != 0)
        {
            foreach (DataRow childRow in draarr)
            {
                string BellScheduleName = childRow["ScheduleName"].ToString();
                string Period = childRow["Period"].ToString();
                string CourseName = childRow["CourseName"].ToString();
                string CourseNumber = childRow["UserCourseID"].ToString();
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR_STU"] = "School: " + schoolId.ToString() + "  Course Name: " + CourseName + "  Course#: " + CourseNumber + "  Bell Schedule Name: " + BellScheduleName + "  Period: " + Period;
                dr_report["ERROR"] = "You have course sections with Class Periods that are undefined for its bell schedule.  If appropriate, please edit class periods at Attendance > Bell Schedule and Class Periods > Edit Class Periods.";
                dr_report["ERROR_CODE"] = "000";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.Sections, "post", ref dt_detail);
            }
        }


        // There seems to be no teacher number assigned to a section for distance learning for Connect on post-secondary (to be considered a section in session).
        DataTable dt_sem = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + zenretix_Courses + " c  JOIN " + zenretix_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + zenretix_CourseSections + " cs ON cs.CourseNum = c.CourseNum JOIN " + zenretix_GradingSchemesMain + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  WHERE sgsd.IsInvertedScheme = 1;", myConnection);

        // Section for whole class
        string mn_SQL = " SELECT DISTINCT c.CourseNum " +
            ", c.UserCourseID " +
            ", c.CourseName " +
            ", c.CourseTermType " +
            ", c.RecordType " +
            ", c.ScedCode AS StateCourseCode " +
            ", c.CollegeCourseCode " +
            ", psi.InstitutionID AS CollegeEdOrgID " +
            ", c.GradingSchemeID AS GradingScheme " +
            ", c.SequenceNumber " +
            ", cs.SectionID " +
            ", cs.TermCode " +
            ", tcc.RalvoBexTermDescriptor_MN" +
            ", tc.TermCodeDescShort " +
            ", cs.Period " +
            ", cs.Teacher" +
            ", cs.Room" +
            ", cs.BellScheduleID " +
            ", cs.IsMarkingIndicator " +
            ", cs.IsFixedPeriod " +
            ", cs.IsVirtual " +
            ", cs.InstructionMinutesPerTerm " +
            ", cs.InstructionMethod " +
            ", cs.InstructionLanguage " +
            ", cs.InstructionalDeliveryMode " +
            ", cp.PeriodName " +
            ", bs.ScheduleName AS BellScheduleName " +
            ", sgsd.IsInvertedScheme " +
            " FROM " + zenretix_ScheduleGrades + " sg " +
            " JOIN " + zenretix_Students + " s " +
            " ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + zenretix_CourseSections + " cs " +
            " ON sg.Courses = cs.CourseNum " +
            " AND sg.Sections = cs.SectionID " +
            " JOIN " + zenretix_Courses + " c " +
            " ON cs.CourseNum = c.CourseNum " + // basic fields

            " LEFT JOIN " + zenretix_Terms + " tc " +
            " ON tc.TermCode = cs.TermCode " +
            " JOIN " + zenretix_termCrosswalk + " tcc " +
            " ON tcc.ZENRETIXTermCode = cs.TermCode " + // term code, desc

            " LEFT JOIN " + zenretix_collegeCrosswalk + " psi " + 
            " ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID " +
            " AND psi.YearAsOfSpring = " + sy_Int16.ToString() + // post-secondary institution info
            
            " LEFT JOIN " + zenretix_ClassPeriods + " cp " +
            " ON cp.ScheduleID = cs.BellScheduleID " +
            " AND cp.PeriodNumber = cs.Period " +

            " LEFT JOIN " + zenretix_BellSchedules + " bs " +
            " ON bs.ScheduleID = cs.BellScheduleID " +

            " LEFT JOIN " + zenretix_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +

            " WHERE s.BuildingNumber = " + bldgNum +
            " AND s.IsIncludeInStateReporting = 1 " +
            " AND s.IsIncludeInMccc = 1 " +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
            " AND c.ScedCode <> '' AND c.ScedCode <> ' '" +
            " AND cs.Teacher!=0" +
            " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";

        // dt_sem lists distinct grading scheme and term code pairs whose scheme detail has
        // IsInvertedScheme = 1. The main query keeps only sections whose scheme detail for the
        // course term type has IsInvertedScheme = 0; a course with no matching detail row fails
        // that test too. inverted_SQL collects extra SELECTs for the inverted pairs.
        string inverted_SQL = "";
        foreach (DataRow dr in dt_sem.Rows)
        {
            int endTerm = 0;
            int startTerm = 0;

            // Pairs whose scheme id is not one of the six handled below reach the else branch and
            // add no SELECT.
            int gs_ID = Convert.ToInt32(dr["GradingSchemeID"]);
            int start_tc_ID = Convert.ToInt32(dr["TermCode"]);
            int new_tc_teqm_gp_code = 0;


            // Each handled scheme sets three values: startTerm, which is also how many derived
            // terms are produced; a base term code; and endTerm, computed from the source term
            // code. For scheme 4 with source term 3: endTerm = (3-2)*2+2 = 4, and the base is 4.
            if (gs_ID == 4)
            {
                startTerm = 2;
                endTerm = (start_tc_ID - 2) * startTerm + startTerm;
                new_tc_teqm_gp_code = 4;
            }
            else if (gs_ID == 8)
            {
                startTerm = 3;
                endTerm = (start_tc_ID - 2) * startTerm + startTerm;
                new_tc_teqm_gp_code = 11;
            }
            else if (gs_ID == 13)
            {
                startTerm = 2;
                endTerm = (start_tc_ID - 2) * startTerm + startTerm;
                new_tc_teqm_gp_code = 4;
            }
            else if (gs_ID == 15)
            {
                startTerm = 3;
                endTerm = (start_tc_ID - 2) * startTerm + startTerm;
                new_tc_teqm_gp_code = 11;
            }
            else if (gs_ID == 19)
            {
                // Schemes 19 and 25 subtract 8 rather than 2 from the source term code. For
                // example, source term 9 gives endTerm = (9-8)*2+2 = 4, with base 11.
                startTerm = 2;
                endTerm = (start_tc_ID - 8) * startTerm + startTerm;
                new_tc_teqm_gp_code = 11;
            }
            else if (gs_ID == 25)
            {
                startTerm = 2;
                endTerm = (start_tc_ID - 8) * startTerm + startTerm;
                new_tc_teqm_gp_code = 11;
            }
            else
            {
                continue;
            }




            // The loop runs exactly startTerm times, for term = endTerm-startTerm+1 through
            // endTerm, and each derived code is base + term - 1. Scheme 8 with source term 2 gives
            // terms 1..3 and codes 11, 12, 13. Scheme 4 with source term 3 gives terms 3..4 and
            // codes 6, 7.
            for(int term = 1 + (endTerm - startTerm); term <= endTerm; term++)
            {
                int new_tc_id = new_tc_teqm_gp_code + (term - 1);

                // Every SELECT starts with UNION so it can be appended directly after mn_SQL.
                // Because UNION is not UNION ALL, rows identical to ones already selected are
                // dropped. UNION matches columns by position and takes their names from the first
                // SELECT, so the column list must stay in the same order as the main query.
                inverted_SQL += " UNION ";
                // This mirrors the main query but writes new_tc_id in as TermCode and uses it for
                // the term and crosswalk joins. The section is therefore sent with the derived
                // term's descriptor and short description. The WHERE clause still filters on the
                // original term code and the scheme id, and has no IsInvertedScheme condition.
                inverted_SQL += " SELECT DISTINCT c.CourseNum " +
                    ", c.UserCourseID " +
                    ", c.CourseName " +
                    ", c.CourseTermType " +
                    ", c.RecordType " +
                    ", c.ScedCode AS StateCourseCode " +
                    ", c.CollegeCourseCode " +
                    ", psi.InstitutionID AS CollegeEdOrgID " +
                    ", c.GradingSchemeID AS GradingScheme " +
                    ", c.SequenceNumber " +
                    ", cs.SectionID " +
                    ", " + new_tc_id.ToString() + " as TermCode " +
                    ", tcc.RalvoBexTermDescriptor_MN" +
                    ", tc.TermCodeDescShort " +
                    ", cs.Period " +
                    ", cs.Teacher" +
                    ", cs.Room" +
                    ", cs.BellScheduleID " +
                    ", cs.IsMarkingIndicator " +
                    ", cs.IsFixedPeriod " +
                    ", cs.IsVirtual " +
                    ", cs.InstructionMinutesPerTerm " +
                    ", cs.InstructionMethod " +
                    ", cs.InstructionLanguage " +
                    ", cs.InstructionalDeliveryMode " +
                    ", cp.PeriodName " +
                    ", bs.ScheduleName AS BellScheduleName " +
                    ", sgsd.IsInvertedScheme " +
                    " FROM " + zenretix_ScheduleGrades + " sg " +
                    " JOIN " + zenretix_Students + " s " +
                    " ON sg.StuRefNum = s.StuRefNum " +
                    " JOIN " + zenretix_CourseSections + " cs " +
                    " ON sg.Courses = cs.CourseNum " +
                    " AND sg.Sections = cs.SectionID " +
                    " JOIN " + zenretix_Courses + " c " +
                    " ON cs.CourseNum = c.CourseNum " + // basic fields

                    " LEFT JOIN " + zenretix_Terms + " tc " +
                    " ON tc.TermCode = " + new_tc_id.ToString() + " " +
                    " JOIN " + zenretix_termCrosswalk + " tcc " +
                    " ON tcc.ZENRETIXTermCode = " + new_tc_id.ToString() + " " + // term code, desc

                    " LEFT JOIN " + zenretix_collegeCrosswalk + " psi " +
                    " ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID " +
                    " AND psi.YearAsOfSpring = " + sy_Int16.ToString() + // post-secondary institution info

                    " LEFT JOIN " + zenretix_ClassPeriods + " cp " +
                    " ON cp.ScheduleID = cs.BellScheduleID " +
                    " AND cp.PeriodNumber = cs.Period " +

                    " LEFT JOIN " + zenretix_BellSchedules + " bs " +
                    " ON bs.ScheduleID = cs.BellScheduleID " +

                    " LEFT JOIN " + zenretix_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +

                    " WHERE s.BuildingNumber = " + bldgNum +
                    " AND s.IsIncludeInStateReporting = 1 " +
                    " AND s.IsIncludeInMccc = 1 " +
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                    " AND c.ScedCode <> '' AND c.ScedCode <> ' '" +
                    " AND cs.Teacher!=0" +
                    " AND c.GradingSchemeID = " + gs_ID.ToString() + " AND cs.TermCode = " + start_tc_ID.ToString() + " ";
            }
        }

        // When no inverted pair matched a handled scheme, only the main query runs.
        if(inverted_SQL.Length > 0)
        {
            mn_SQL += inverted_SQL;
        }

        // Because the ORDER BY comes after all the unions, it sorts the combined result by course
        // and section.
        mn_SQL += " ORDER BY UserCourseID, SectionID";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(mn_SQL, myConnection);

        // A single SectionsApi instance serves every row.
        SectionsApi apiInstance = new SectionsApi(clientConfigV7);
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Codes are left-padded to six digits, e.g. "1234" becomes "001234". An empty or zero
            // code pads to "000000", and that row is skipped with no report row.
            string stateCourseCode = dt.Rows[i]["StateCourseCode"].ToString().PadLeft(6, '0');
            string UserCourseId = dt.Rows[i]["UserCourseId"].ToString();
            // When the earlier year is before 2021 (e.g. yearXXYY "2021" gives 2020), the internal
            // CourseNum replaces UserCourseID in both the course offering code and the section
            // code.
            if (sy_Int16_previous_year < 2021)
            {
                UserCourseId = dt.Rows[i]["CourseNum"].ToString();
            }
            // Until we get an answer, we'll ignore courses that don't have a state CourseCode.
            if (stateCourseCode != "" && stateCourseCode != "0" && stateCourseCode != "000000")
            {
                string SectionId = dt.Rows[i]["SectionID"].ToString();
                string termCodeDescShort = dt.Rows[i]["TermCodeDescShort"].ToString();
                string zenretix_crosswalk_descriptor = dt.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
                string instructionLanguage = dt.Rows[i]["InstructionLanguage"].ToString();
                string instructionMethod = dt.Rows[i]["InstructionMethod"].ToString();
                string instructionalDeliveryMode = dt.Rows[i]["InstructionalDeliveryMode"].ToString();
                string recordType = dt.Rows[i]["RecordType"].ToString();

                // These flags decide, further down, which section characteristics are attached.
                bool IsFixedPeriod = Convert.ToBoolean(dt.Rows[i]["IsFixedPeriod"]);
                bool IsVirtual = Convert.ToBoolean(dt.Rows[i]["IsVirtual"]);
                bool IsMarkingIndicator = Convert.ToBoolean(dt.Rows[i]["IsMarkingIndicator"]);

                // The crosswalk descriptor is used as is, unless the record type below replaces it
                // with "Unscheduled".
                string ralsavio_termDescriptor = zenretix_crosswalk_descriptor;

                string ClassPeriod = dt.Rows[i]["PeriodName"].ToString();
                // The code joins course, section and short term description. For example, course
                // 101, section 2 and term "S1" give "C101_S2_S1".
                string mn_UniqueSectionCode = "C" + UserCourseId + "_S" + SectionId + "_" + termCodeDescShort;
                // Schedule name and period name are joined with a space. If both are empty, the
                // trimmed result is empty and the class period check below fails.
                string bellSchedAndClassPeriod = dt.Rows[i]["BellScheduleName"].ToString() + " " + ClassPeriod;

                // RalvoBexSection
                RalvoBexSection zenretix_RalvoBex_Section = null;

                // Record types "3" and "4" skip the instruction method and class period checks.
                // They post a minimal section whose course offering uses the term descriptor
                // "Unscheduled" and the code schoolId-course, e.g. "5-101" for school 5 and course
                // 101.
                if (recordType == "3" || recordType == "4")
                {
                    //Unscheduled
                    ralsavio_termDescriptor = "Unscheduled";
                    var zenretix_courseOfferingRef = new RalvoBexCourseOfferingReference(schoolId + "-" + UserCourseId, schoolId, sy_Int16, ralsavio_termDescriptor, null);
                    zenretix_RalvoBex_Section = new RalvoBexSection(new Guid().ToString(), mn_UniqueSectionCode, zenretix_courseOfferingRef);
                    // POST - /sections
                    int dataError = 0;
                    // Errors are handled the same way as for grading periods: the status code on
                    // success, or the ApiException code and message on failure.
                    string ErrorMessage = "";
                    try
                    {
                        dataError = apiInstance.PostsectionWithHttpInfo(zenretix_RalvoBex_Section).StatusCode;
                    }
                    catch (ApiException ex)
                    {
                        dataError = ex.ErrorCode;
                        ErrorMessage = ex.Message;
                    }
                    // Section rows, including unscheduled ones, are counted under MnSections,
                    // while the period pre-check above uses Sections.
                    DataRow dr_report = dt_detail.NewRow();
                    dr_report["ERROR_STU"] = "Course: " + UserCourseId + "  Term: " + termCodeDescShort + "  SectionID: " + SectionId + "  schoolId: " + schoolId.ToString();
                    dr_report["ERROR"] = dataError + " " + ErrorMessage;
                    dr_report["ERROR_CODE"] = dataError.ToString();
                    dr_report["JSON_SENT"] = zenretix_RalvoBex_Section.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.MnSections, "post", ref dt_detail);
                }
                else if (instructionMethod != "")
                { 
                    // Base (required) RalvoBexSection
                    var zenretix_courseOfferingRef = new RalvoBexCourseOfferingReference(schoolId + "-" + UserCourseId, schoolId, sy_Int16, ralsavio_termDescriptor);
                    // The list holds at most one class period, built from the combined schedule
                    // and period name.
                    List<RalvoBexSectionClassPeriod> zenretix_RalvoBexSectionClassPeriods = new List<RalvoBexSectionClassPeriod>();
                    // A full section is posted only when a class period name can be formed.
                    // Otherwise the else branch writes a "Class Period Name not set" row with code
                    // "000".
                    if (bellSchedAndClassPeriod.Trim() != "")
                    {
                        // The class period is referenced by the combined schedule/period name
                        // together with the school id.
                        var zenretix_term = new RalvoBexSectionClassPeriod(new RalvoBexClassPeriodReference(bellSchedAndClassPeriod, schoolId));
                        zenretix_RalvoBexSectionClassPeriods.Add(zenretix_term);

                        // Required by State Code reporting.
                        List<RalvoBexSectionCharacteristic> characteristics = null;
                        // characteristics stays null when none of the three flags is set.
                        // Otherwise it holds the set flags' descriptors in the order FP, VI, MA.
                        if (IsFixedPeriod || IsVirtual || IsMarkingIndicator)
                        {
                            characteristics = new List<RalvoBexSectionCharacteristic>();
                            if (IsFixedPeriod)
                            {
                                var ch = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#FP");
                                characteristics.Add(ch);
                            }
                            if (IsVirtual)
                            {
                                var ch2 = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#VI");
                                characteristics.Add(ch2);
                            }
                            if (IsMarkingIndicator)
                            {
                                var ch3 = new RalvoBexSectionCharacteristic("uri://education.mn.gov/SectionCharacteristicDescriptor#MA");
                                characteristics.Add(ch3);
                            }
                        }

                        // Optional - Required for College (113)
                        string mn_instructionLanguage = null;
                        // A language code of "11" leaves the language null. Any other value,
                        // including an empty one, is appended to the LanguageDescriptor URI.
                        if (instructionLanguage != "11")
                        {
                            mn_instructionLanguage = "uri://education.mn.gov/LanguageDescriptor#" + instructionLanguage;
                        }
                        // The else-if that reaches this branch has already ensured the instruction
                        // method is not empty.
                        string mn_instructionMethod = "uri://education.mn.gov/MediumOfInstructionDescriptor#" + instructionMethod;
                        int instructionSequence = 0;
                        // A SequenceNumber that cannot be converted, such as NULL, falls back to
                        // 1.
                        try
                        {
                            instructionSequence = Convert.ToInt32(dt.Rows[i]["SequenceNumber"]);
                        }
                        catch
                        {
                            instructionSequence = 1;
                        }

                        // Extension
                        SectionExtensions e = new SectionExtensions(null);
                        // The MN extension carries the delivery mode descriptor and the minutes
                        // per term. The minutes must convert to Int16 (at most 32767), and this
                        // conversion is not inside a try.
                        MnSectionExtension extension_mn = new MnSectionExtension();
                        extension_mn.InstructionalDeliveryModeDescriptor = "uri://education.mn.gov/InstructionalDeliveryModeDescriptor#" + instructionalDeliveryMode;
                        Int16 min_period = Convert.ToInt16(dt.Rows[i]["InstructionMinutesPerTerm"]);
                        extension_mn.InstructionMinutesPerTerm = min_period;
                        e.MN = extension_mn;

                        // The constructor is positional. Besides the id, code and offering, it
                        // receives characteristics, the class period list, language, method,
                        // sequence and the extension; every other argument is null.
                        zenretix_RalvoBex_Section = new RalvoBexSection(new Guid().ToString(), mn_UniqueSectionCode, zenretix_courseOfferingRef, null, null, null, null,
                            null, characteristics, zenretix_RalvoBexSectionClassPeriods, null,
                            null, mn_instructionLanguage, mn_instructionMethod,
                            null, null, null, null, null, instructionSequence, null, e);
                        // A rejected post is recorded with the ApiException code and message, and
                        // the loop continues with the next row.
                        int dataError = 0;
                        string ErrorMessage = "";
                        try
                        {
                            dataError = apiInstance.PostsectionWithHttpInfo(zenretix_RalvoBex_Section).StatusCode;
                        }
                        catch (ApiException ex)
                        {
                            dataError = ex.ErrorCode;
                            ErrorMessage = ex.Message;
                        }
                        // The report row keeps the course, term, section and school, along with
                        // the JSON that was sent, so a rejected section can be traced.
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR_STU"] = "Course: " + UserCourseId + "  Term: " + termCodeDescShort + "  SectionID: " + SectionId + "  schoolId: " + schoolId.ToString();
                        dr_report["ERROR"] = dataError + " " + ErrorMessage;
                        dr_report["ERROR_CODE"] = dataError.ToString();
                        dr_report["JSON_SENT"] = zenretix_RalvoBex_Section.ToJson();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.MnSections, "post", ref dt_detail);
                    }
                    else
                    {
                        // No POST is made for this section; only the report row with code "000" is
                        // added.
                        DataRow dr_report = dt_detail.NewRow();
                        dr_report["ERROR_STU"] = "Course: " + UserCourseId + "  Term: " + termCodeDescShort + "  SectionID: " + SectionId + "  schoolId: " + schoolId.ToString();
                        dr_report["ERROR"] = "SendOneBuildingSections: Class Period Name not set. Please edit at Attendance > Bell Schedules and Class Periods > Edit Class Periods or select a bell schedule for this course section at Schedules > Course > Edit Course Data in the Sections tab.";
                        dr_report["ERROR_CODE"] = "000";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.MnSections, "post", ref dt_detail);
                    }
                }
                else
                {
                    // Scheduled sections without an instruction method are not posted. They get a
                    // "000" row pointing to the state-specific section tab.
                    DataRow dr_report = dt_detail.NewRow();
                    dr_report["ERROR_STU"] = "Course: " + UserCourseId + "  Term: " + termCodeDescShort + "  SectionID: " + SectionId + "  schoolId: " + schoolId.ToString();
                    dr_report["ERROR"] = "SendOneBuildingSections: Instruction Method not set. Please edit at Schedules > Course > Edit Course Data in State Specific Section tab.";
                    dr_report["ERROR_CODE"] = "000";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, Reporting.RalvoBexResourceTypes.MnSections, "post", ref dt_detail);
                }
            }

        }
    }
}
