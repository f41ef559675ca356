using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using GalmeNia;
using SolviVex;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;

public partial class ralvobex_wi : ralvobex_zenretix
{
    public static void SendOneBuildingClassPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            Common_thread_safe.LoadDays(yearXXYY, myConnection);

            // For a yearXXYY of "2526" this gives 2026: the last two digits, prefixed with "20".
            short yy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            Guid uuid;
            uuid = new Guid();
            RalvoBexSchoolReference school = new RalvoBexSchoolReference(GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY));
            string sYearAndBuildingNumTerms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
            DataTable dt_school = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + sYearAndBuildingNumTerms + ";", myConnection);
            // The count comes from the first row only. If the table has no rows, this throws
            // before any period is posted.
            int numberOfPeriods = System.Convert.ToInt16(dt_school.Rows[0]["SchoolPeriods"]);
            ClassPeriodsApi api = new ClassPeriodsApi(clientConfigV7);
            // The bound is inclusive, so periods run from "0" to SchoolPeriods. For example,
            // SchoolPeriods = 7 posts eight class periods, "0" through "7".
            for (int a = 0; a <= numberOfPeriods; a += 1)
            {
               string period = a.ToString();
               // The period name is just the loop number as text. Only the name and the school
               // reference are sent.
               RalvoBexClassPeriod resource = new RalvoBexClassPeriod(uuid.ToString(), period, school);
               int statusCode = 0;
               string exceptionMsg = "";
               // Only ApiException is caught. Any other exception leaves the method, and the
               // remaining periods are not posted.
               try
               {
                  statusCode = (int)api.PostClassPeriodWithHttpInfo(resource).StatusCode;
               }
               catch (DormeRel.Sdk.Client.ApiException ex)
               {
                  statusCode = ex.ErrorCode;
                  exceptionMsg = ex.Message;
               }
               // A report row is added for every period, success or failure. ERROR_CODE holds the
               // HTTP status, or the ApiException's error code.
               DataRow dr = dt_detail.NewRow();
               dr["ERROR_STU"] = "Period: " + period + "  Building: " + bldgNum.ToString();
               dr["ERROR"] = statusCode.ToString() + " " + exceptionMsg;
               dr["ERROR_CODE"] = statusCode.ToString();
               dr["JSON_SENT"] = resource.ToJson();
               IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.ClassPeriod, "Post", ref dt_detail);
            }
        }


    /// <summary>
    /// Posts one grading period per term date row that has both dates set and a crosswalk entry.
    /// Rows whose dates do not resolve to day numbers get an error row instead. If there are no
    /// term rows at all, a single error row is added.
    /// </summary>
    public static void SendOneBuildingGradingPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        //returns a list of term dates defined in the district, and sequences them based on terms in the district.
        //error checking to protect against strange entered dates in terms.

        string sYearAndBldgSchoolTerms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string sTerms = "Static_Terms";
        string sXwalk = "static_GradingTermCrosswalk";

        // The inner joins drop any term that has no Static_Terms or crosswalk match. The WHERE
        // clause drops terms with a NULL or empty start or end date. Dates come back as
        // month/day/year without leading zeros, which DateTime.Parse reads later.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate, tcc.RalvoBexGradingPeriodDescriptorCode, tcc.RalvoBexGradingPeriodDescriptorCode_WI_alt, tcc.RalvoBexTermDescriptor_MN, tcc.RalvoBexTermDescriptor_V3 FROM " + sYearAndBldgSchoolTerms + " td JOIN " + sTerms + " tc ON tc.TermCode = td.TermCode JOIN " + sXwalk + " tcc ON tcc.ZENRETIXTermCode = td.TermCode WHERE ifnull(StartDate, '') != '' AND ifnull(EndDate,'') != ''  ORDER BY td.TermCode", myConnection);

        // yy is the first half of yearXXYY and schoolYear is the second. For "2526", yy = 2025 and
        // schoolYear = 2026. Only yy decides whether the WI_alt descriptor is used.
        short yy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);
        RalvoBexSchoolReference school = new RalvoBexSchoolReference(schoolId);
        RalvoBexSchoolYearTypeReference schYear = new RalvoBexSchoolYearTypeReference(schoolYear);

        // create Api to call RalvoBex
        // GradingPeriodApi requires SchoolYear in the Json, and ensures the referenced data (SchoolId and GradingPeriodDescriptor) exist.
        //***** do not include nullable values that SIS does not provide the value for *****

        if (dt.Rows.Count > 0)
        {
            for (int a = 0; a < dt.Rows.Count; a++)
            {
                string term = dt.Rows[a]["TermCodeDesc"].ToString();
                string termCode = dt.Rows[a]["TermCode"].ToString();
                // For example, "3" becomes "03". An empty base code becomes "00", so the empty
                // check below only skips rows on the WI_alt path.
                string yr = dt.Rows[a]["RalvoBexGradingPeriodDescriptorCode"].ToString().PadLeft(2, '0');  // keep the leading 0 on value 1 - 9
                if (yy >= 2026)
                {
                    // The WI_alt code is taken as stored, with no padding.
                    yr = dt.Rows[a]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString();
                }

                if (yr != "" )  // skip sending empty gradingperioddescs to RalvoBex
                {
                    string startDate = dt.Rows[a]["StartDate"].ToString();  // ZENRETIX date format
                    string endDate = dt.Rows[a]["EndDate"].ToString();  // ZENRETIX date format
                    // A return of 0 means the date did not resolve to a day number. Such a row is
                    // reported as an error below instead of being posted.
                    int startDay = GetDayNumber(myConnection, yearXXYY, startDate);
                    int endDay = GetDayNumber(myConnection, yearXXYY, endDate);
                    // The instructional day count is computed before the zero-day check, so it
                    // also runs for rows that end up reported as errors.
                    int totalInstructionalDays = Convert.ToInt16(ralvobex_zenretix.GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, startDay, endDay, myConnection));

                    string ralvoBexTrm = dt.Rows[a]["RalvoBexTermDescriptor_V3"].ToString();  // term descriptors are cross walked elsewhere into the static data and differs for state
                    int sequence = 1;
                    if (ralvoBexTrm == "A" || ralvoBexTrm == "SU")
                    {
                        // Alternative and Summer School Applies
                        sequence = 1;
                    } else
                    {
                        // The sequence is the second character of the term descriptor, for example
                        // "S2" gives 2 and "Q3" gives 3. A one-character descriptor other than "A"
                        // throws here, and so does a non-digit second character.
                        sequence = Convert.ToInt16(ralvoBexTrm.Substring(1, 1));
                    }

                    if (startDay != 0 && endDay != 0)
                    {
                        GradingPeriodsApi api = new GradingPeriodsApi(clientConfigV7);
                        Guid uuid = new Guid();
                        // Arguments are passed in SDK constructor order: id, descriptor, name,
                        // school, school year, start, end, sequence, day count.
                        RalvoBexGradingPeriod resource = new RalvoBexGradingPeriod(uuid.ToString(), GetDescriptorURLandValue("GradingPeriodDescriptor", yr, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), term, school, schYear, DateTime.Parse(startDate), DateTime.Parse(endDate), sequence, totalInstructionalDays);
                        int statusCode = 0;
                        string exceptionMsg = "";

                        try
                        {
                            statusCode = (int)api.PostGradingPeriodWithHttpInfo(resource).StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            statusCode = ex.ErrorCode;
                            exceptionMsg = ex.Message;
                        }
                        // ERROR_STU carries the term, school, descriptor and sequence, so a failed
                        // post can be matched to its crosswalk row.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Term: " + term + "   SchoolID: " + schoolId.ToString() + "   GradingPeriodDescriptor:" + yr + "   PeriodSequence:" + sequence.ToString();
                        dr["ERROR"] = statusCode.ToString() + " " + exceptionMsg;
                        dr["ERROR_CODE"] = statusCode.ToString();
                        dr["JSON_SENT"] = resource.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
                    }
                    else

                    {
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "SchoolID: " + schoolId.ToString() + " Term: " + term + " - start and/or end date does not resolve to a day number.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
                    }
                }
            }
        }  // if there are gradingperiods defined
        else
        {
            // no gradingperiods defined in the school
            DataRow dr = dt_detail.NewRow();
            // This row has only ERROR set. It tells the user where in the application to enter
            // term dates.
            dr["ERROR"] = "No term dates defined for School: " + schoolId.ToString() + ". Please select Attendance - Calendar - Term Dates to edit your term dates.";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
        }
    }

    // Same as above but uses the v6 GradingPeriod model
    public static void SendOneBuildingGradingPeriods_V6(MySql.Data.MySqlClient.MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        //returns a list of term dates defined in the district, and sequences them based on terms in the district.
        //error checking to protect against strange entered dates in terms.

        string sYearAndBldgSchoolTerms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string sTerms = "Static_Terms";
        string sXwalk = "static_GradingTermCrosswalk";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate, tcc.RalvoBexGradingPeriodDescriptorCode, tcc.RalvoBexGradingPeriodDescriptorCode_WI_alt, tcc.RalvoBexTermDescriptor_MN, tcc.RalvoBexTermDescriptor_V3 FROM " + sYearAndBldgSchoolTerms + " td JOIN " + sTerms + " tc ON tc.TermCode = td.TermCode JOIN " + sXwalk + " tcc ON tcc.ZENRETIXTermCode = td.TermCode WHERE ifnull(StartDate, '') != '' AND ifnull(EndDate,'') != ''  ORDER BY td.TermCode", myConnection);

        // As above, yy is the first half of yearXXYY and selects the WI_alt descriptor. schoolYear
        // is the second half.
        short yy = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);
        DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference school = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference(schoolId);
        DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference schYear = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference(schoolYear);

        // create Api to call RalvoBex
        // GradingPeriodApi requires SchoolYear in the Json, and ensures the referenced data (SchoolId and GradingPeriodDescriptor) exist.
        //***** do not include nullable values that SIS does not provide the value for *****

        if (dt.Rows.Count > 0)
        {
            for (int a = 0; a < dt.Rows.Count; a++)
            {
                string term = dt.Rows[a]["TermCodeDesc"].ToString();
                string termCode = dt.Rows[a]["TermCode"].ToString();
                // For example, "3" becomes "03". An empty base code becomes "00" and is not
                // skipped by the check below.
                string yr = dt.Rows[a]["RalvoBexGradingPeriodDescriptorCode"].ToString().PadLeft(2, '0');  // keep the leading 0 on value 1 - 9
                if (yy >= 2026)
                {
                    yr = dt.Rows[a]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString();
                }

                if (yr != "" )  // skip sending empty gradingperioddescs to RalvoBex
                {
                    string startDate = dt.Rows[a]["StartDate"].ToString();  // ZENRETIX date format
                    string endDate = dt.Rows[a]["EndDate"].ToString();  // ZENRETIX date format
                    int startDay = GetDayNumber(myConnection, yearXXYY, startDate);
                    int endDay = GetDayNumber(myConnection, yearXXYY, endDate);
                    int totalInstructionalDays = Convert.ToInt16(ralvobex_zenretix.GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, startDay, endDay, myConnection));

                    string ralvoBexTrm = dt.Rows[a]["RalvoBexTermDescriptor_V3"].ToString();  // term descriptors are cross walked elsewhere into the static data and differs for state
                    int sequence = 1;
                    if (ralvoBexTrm == "A" || ralvoBexTrm == "SU")
                    {
                        // Alternative and Summer School Applies
                        sequence = 1;
                    } else
                    {
                        // The second character of the descriptor must be a digit. A short or
                        // non-numeric descriptor other than "A" or "SU" throws.
                        sequence = Convert.ToInt16(ralvoBexTrm.Substring(1, 1));
                    }

                    if (startDay != 0 && endDay != 0)
                    {
                        DormeRel.Sdk.v6.Api.Resources.GradingPeriodsApi api = new DormeRel.Sdk.v6.Api.Resources.GradingPeriodsApi(clientConfigV7);

                        Guid uuid = new Guid();
                        // The v6 constructor order is: id, descriptor, sequence, school, school
                        // year, start, end, day count.
                        DormeRel.Sdk.v6.Models.Resources.RalvoBexGradingPeriod resource = new DormeRel.Sdk.v6.Models.Resources.RalvoBexGradingPeriod(uuid.ToString(), GetDescriptorURLandValue("GradingPeriodDescriptor", yr, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), sequence, school, schYear, DateTime.Parse(startDate), DateTime.Parse(endDate), totalInstructionalDays);
                        int statusCode = 0;
                        string exceptionMsg = "";

                        try
                        {
                            statusCode = (int)api.PostGradingPeriodWithHttpInfo(resource).StatusCode;
                        }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            statusCode = ex.ErrorCode;
                            exceptionMsg = ex.Message;
                        }
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR_STU"] = "Term: " + term + "   SchoolID: " + schoolId.ToString() + "   GradingPeriodDescriptor:" + yr + "   PeriodSequence:" + sequence.ToString();
                        dr["ERROR"] = statusCode.ToString() + " " + exceptionMsg;
                        dr["ERROR_CODE"] = statusCode.ToString();
                        dr["JSON_SENT"] = resource.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
                    }
                    else

                    {
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "SchoolID: " + schoolId.ToString() + " Term: " + term + " - start and/or end date does not resolve to a day number.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
                    }
                }
            }
        }  // if there are gradingperiods defined
        else
        {
            // no gradingperiods defined in the school
            DataRow dr = dt_detail.NewRow();
            dr["ERROR"] = "No term dates defined for School: " + schoolId.ToString() + ". Please select Attendance - Calendar - Term Dates to edit your term dates.";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.GradingPeriod, "Post", ref dt_detail);
        }
    }

    /// <summary>
    /// Posts each distinct non-empty room name of the building as a Location.
    /// </summary>
    public static void SendOneBuildingLocations(MySql.Data.MySqlClient.MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            Common_thread_safe.LoadDays(yearXXYY, myConnection);
            short yy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
            RalvoBexSchoolReference school = new RalvoBexSchoolReference(schoolId);
            string sqlRooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);

            // distinct rooms

            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT rm.RoomNumber, rm.room AS Classroom " +
                                                                       " FROM " + sqlRooms + " rm " +
                                                                       " WHERE rm.room != '' " +
                                                                       " GROUP BY rm.room;", myConnection);
            LocationsApi api = new LocationsApi(clientConfigV7);
            for (int a = 0; a < dt.Rows.Count; a++)
            {
                string room = dt.Rows[a]["Classroom"].ToString();
                // The name is trimmed after grouping. Names that differ only by surrounding spaces
                // can therefore post the same classroom twice.
                room = room.Trim();
                Guid uuid;
                uuid = new Guid();
                RalvoBexLocation resource = new RalvoBexLocation(uuid.ToString(), room, school);
                int statusCode = 0;
                string exceptionMsg = "";
                try
                {
                    statusCode = (int)api.PostLocationWithHttpInfo(resource).StatusCode;
                }
                catch (DormeRel.Sdk.Client.ApiException ex)
                {
                    statusCode = ex.ErrorCode;
                    exceptionMsg = ex.Message;
                }
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "Classroom: " + room + "  School: " + schoolId.ToString();
                dr["ERROR"] = statusCode.ToString() + " " + exceptionMsg;
                dr["ERROR_CODE"] = statusCode.ToString();
                dr["JSON_SENT"] = resource.ToJson();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Location, "Post", ref dt_detail);
            }
        }

    /// <summary>
    /// Posts one session per term, skipping summer terms and terms with no descriptor. For the
    /// "Public" profile, the term's grading periods are nested inside the session. Each report row
    /// also records API timing headers and the local time spent since the previous row.
    /// </summary>
    public static void SendOneBuildingSessions(MySql.Data.MySqlClient.MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, string profile, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            // The watch is restarted after each report row. ZENRETIX_RunDuration is therefore the
            // time since the previous row, and the first row also includes the queries below.
            Stopwatch watch = Stopwatch.StartNew();

            string sYearAndBldgSchoolTerms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
            string sTerms = "Static_Terms";
            string sXwalk = "static_GradingTermCrosswalk";
            // yy is the school year, the second half of yearXXYY. xx is the first half and only
            // picks the descriptor column. For "2526", yy = 2026 and xx = 2025.
            short yy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            short xx = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));  // this is the current year - when xx is 26, make sure the WI_alt descriptor is set

            // Prior to SY2026, only RalvoBexTermDescriptor_V3 is needed - send this to the webservice.
            // For SY2026 and later, send RalvoBexTermDescriptor_WI_alt instead, aliased as RalvoBexTermDescriptor_V3 so the result set is read the same way.

            string yr = "RalvoBexTermDescriptor_V3";
            if (xx >= 2026)
            {
                yr = "RalvoBexTermDescriptor_WI_alt";
            }
            // The chosen column is aliased as RalvoBexTermDescriptor_V3, so the loop reads the same
            // column name in both cases. DATE_FORMAT of a NULL date is NULL, and NULL != '' is not
            // true, so rows with a missing date are dropped.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode " +
                                                        ", tc.TermCodeDesc " +
                                                        ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate" +
                                                        ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate" +
                                                        ", tcc.RalvoBexGradingPeriodDescriptorCode" +
                                                        ", tcc.RalvoBexGradingPeriodDescriptorCode_WI_alt" +
                                                        ", tcc." + yr + " AS RalvoBexTermDescriptor_V3 " +
                                                        ", tcc.RalvoBexTermDescriptorName_Alt " +
                                                        " FROM " + sYearAndBldgSchoolTerms + " td JOIN " + sTerms + " tc ON tc.TermCode = td.TermCode" +
                                                        " JOIN " + sXwalk + " tcc ON tcc.ZENRETIXTermCode = td.TermCode" +
                                                        " WHERE DATE_FORMAT(td.StartDate, '%c/%e/%Y') != '' " +
                                                        " AND DATE_FORMAT(td.EndDate, '%c/%e/%Y') != '' " +
                                                        " ORDER BY td.TermCode",
                                                        myConnection);

            string sBldg = BuildingNumber.ToString();
            int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(sBldg, myConnection, yearXXYY);
            string schoolName = GetSchoolName(myConnection, sBldg, yearXXYY);


            RalvoBexSchoolReference school = new RalvoBexSchoolReference(schoolId);
            RalvoBexSchoolYearTypeReference schYear = new RalvoBexSchoolYearTypeReference(yy);

            // create Api to call RalvoBex
            // SessionApi requires SchoolYear in the Json, and ensures the referenced data (SchoolId and TermDescriptor) exist.
            //***** do not include nullable values that SIS does not provide the value for *****

            if (dt.Rows.Count > 0)
            {
                SessionsApi api = new SessionsApi(clientConfigV7);

                Dictionary<string, string> respHeaders = new Dictionary<string, string>();
                string dur = "";
                string retries = "";
                string httpStatusCodes = "";
                for (int a = 0; a < dt.Rows.Count; a++)
                {
                    string term = dt.Rows[a]["TermCodeDesc"].ToString();
                    string termCode = dt.Rows[a]["TermCode"].ToString();
                    string ralvoBexTerm = dt.Rows[a]["RalvoBexTermDescriptor_V3"].ToString();
                    // "SU" terms are never sent as sessions, although they are still sent as
                    // grading periods by the methods above.
                    if (ralvoBexTerm != "" && ralvoBexTerm != "SU")  // empty term shouldn't be here.  SU = summer skip - do not add as session
                    {
                    string ralvoBexTermAlt = dt.Rows[a]["RalvoBexTermDescriptorName_Alt"].ToString();
                    string startDate = dt.Rows[a]["StartDate"].ToString();  // ZENRETIX date format
                    string endDate = dt.Rows[a]["EndDate"].ToString();  // ZENRETIX date format
                    int startDay = GetDayNumber(myConnection, yearXXYY, startDate);
                    int endDay = GetDayNumber(myConnection, yearXXYY, endDate);
                    int totalInstructionalDays = Convert.ToInt16(ralvobex_zenretix.GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, startDay, endDay, myConnection));

                    if (startDay != 0 && endDay != 0)
                    {
                        Guid uuid = new Guid();
                        // The first null means no academic weeks. The second leaves grading
                        // periods empty unless the Public branch below fills them in.
                        RalvoBexSession resource = new RalvoBexSession(uuid.ToString(), ralvoBexTermAlt, school, schYear, null, DateTime.Parse(startDate), DateTime.Parse(endDate), null, GetDescriptorURLandValue("TermDescriptor", ralvoBexTerm, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), totalInstructionalDays);

                            //uuid, Alt description, school, school year, no academic weeks, startdate, enddate, no grading periods, TermDescriptor, schoolDayCount

                            //Public profile requires includes Term, and grading periods.  The Term rows in the static data will determine how many grading periods nest under the session, and essentially determine the session length (whole year vs fall semester, for instance)

                            if (profile == "Public") //public requires GradingPeriods nested under Sessions, which makes up most of the call - GradingPeriods elements is the Term Crosswalk
                        {
                                // Terms vs grading periods is cross-walked by state first - in the zenretix database there are Term codes (2 char), mapped to term descriptors (s1, q1, etc)

                                // exploding the term to the respective grading periods

                                List<RalvoBexSessionGradingPeriod> gradingPeriods = new List<RalvoBexSessionGradingPeriod>();
                                // Returns the grading period rows nested under this term code. Its
                                // columns are read by name below.
                                DataTable dt_gradingPeriods = GetAllGradingPeriodsInUseForTermType(myConnection, termCode, sYearAndBldgSchoolTerms);  // get list of gradingPeriodDescriptors in use for GPs

                                string gradingPeriodDescriptorValue = "";
                                string gradingPeriodDescriptor = "";
                                for (int c = 0; c < dt_gradingPeriods.Rows.Count; c++)

                                {
                                    string startDateGp = dt_gradingPeriods.Rows[c]["StartDate"].ToString();  // ZENRETIX date format
                                    string endDateGp = dt_gradingPeriods.Rows[c]["EndDate"].ToString();  // ZENRETIX date format

                                    // Each grading period needs both dates. Rows missing either
                                    // one are left out of the nested list without a report row.
                                    if (startDateGp != "" && endDateGp != "")  // filter out empty dates in term dates table - setup may not be complete or post may be early
                                        {

                                        dt_gradingPeriods.Rows[c]["TermCode"].ToString();   // termcode rather than gradingperiodcode from the term_dates table
                                        gradingPeriodDescriptor = dt_gradingPeriods.Rows[c]["TermCodeDesc"].ToString();   // term.termcodedesc (and all static term codes) are fixed constant names from ralvobex
                                        gradingPeriodDescriptorValue = dt_gradingPeriods.Rows[c]["RalvoBexGradingPeriodDescriptorCode"].ToString().PadLeft(2, '0');   // if state year is 2026+, use the WI_alt code instead
                                        // This uses the same xx switch as the session descriptor,
                                        // so the session and its nested grading periods change
                                        // descriptor sets together.
                                        if (xx >= 2026)
                                            {
                                                gradingPeriodDescriptorValue = dt_gradingPeriods.Rows[c]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString();
                                            }
                                            // This reuses ralvoBexTerm for the grading period row. The
                                            // session's own descriptor was already passed to the
                                            // resource above.
                                            ralvoBexTerm = dt_gradingPeriods.Rows[c]["RalvoBexTermDescriptor_V3"].ToString();
                                            int sequence = 1;
                                        if (ralvoBexTerm == "A" || ralvoBexTerm == "SU")
                                        {
                                            // Alternative and Summer School Applies
                                            sequence = 1;
                                        }
                                        else
                                        {
                                            // The second character must be a digit, as in the
                                            // grading period methods. The sequence computed here
                                            // is not passed into the reference.
                                            sequence = Convert.ToInt16(ralvoBexTerm.Substring(1, 1));
                                        }

                                        // The reference key is the descriptor, the TermCodeDesc as
                                        // period name, the school and the school year yy. These
                                        // must match a grading period already posted with the same
                                        // values, or the session post may be rejected.
                                        RalvoBexSessionGradingPeriod gradingPeriod = new RalvoBexSessionGradingPeriod(new RalvoBexGradingPeriodReference(GetDescriptorURLandValue("GradingPeriodDescriptor", gradingPeriodDescriptorValue, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), gradingPeriodDescriptor, schoolId, yy));
                                        gradingPeriods.Add(gradingPeriod);
                                    }
                                }

                                    resource.GradingPeriods = gradingPeriods;   // json will contain gradingperiods within the session
                            }
                            int statusCode = 0;
                        string exceptionMsg = "";

                        // The timing values are reset before each post, so a failed post does not
                        // report the headers of the previous success.
                        respHeaders.Clear();
                        dur = "";
                        retries = "";
                        httpStatusCodes = "";

                        try
                        {
                            var statusAndHeaders = api.PostSessionWithHttpInfo(resource);
                            statusCode = (int)statusAndHeaders.StatusCode;
                                // The cast assumes the SDK returns its headers as a
                                // Dictionary<string, string>. The null-conditional calls cover a
                                // null header set.
                                respHeaders = (Dictionary<string, string>)statusAndHeaders.Headers;
                                // These headers are only present if the client sets them. If a key
                                // is missing, TryGetValue writes null and the report cell is left
                                // empty.
                                respHeaders?.TryGetValue("ElapsedMilliseconds", out dur);
                                respHeaders?.TryGetValue("RetriesInvoked", out retries);
                                respHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                            }
                        catch (DormeRel.Sdk.Client.ApiException ex)
                        {
                            statusCode = ex.ErrorCode;
                            exceptionMsg = ex.Message;
                        }

                        DataRow dr = dt_detail.NewRow();

                        dr["ERROR_STU"] = "School: " + schoolName + " " + schoolId.ToString() + "  Term: " + term;
                        dr["ERROR"] = statusCode.ToString() + " " + exceptionMsg;
                        dr["ERROR_CODE"] = statusCode.ToString();
                        dr["JSON_SENT"] = resource.ToJson();
                        dr["API_RunDuration"] = dur;
                        dr["RetriesInvoked"] = retries;
                        dr["HttpStatusCodes"] = httpStatusCodes;
                        dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                        // The restart happens after the row's duration is captured, so each term's
                        // time is measured separately.
                        watch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
                    }
                    else

                    {
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "School: " + schoolName + " " + schoolId.ToString() + "  Term: " + term + " - start and/or end date does not resolve to a day number.";
                        dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                        watch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
                    }
                }
                }
            }  // if there are terms defined
            else
            {
                // no terms defined in the school
                DataRow dr = dt_detail.NewRow();
                // Reached only when no term row survives the joins and date filter. The watch is
                // not restarted because no more rows follow.
                dr["ERROR"] = "School: " + schoolId.ToString() + " - no term dates defined. Please select Attendance - Calendar - Term Dates to edit your term dates.";
                dr["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
            }
        }
}
