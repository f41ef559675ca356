/*
 * Pushes a district's data for WI to a RalvoBex API through the DormeRel SDK, and reads one kind
 * of record back from it. Most methods query the year's static_buildings table over the shared
 * MySqlConnection and hand each building to a per-building sender. After the loop they usually
 * write a completion timestamp. SendAllContacts instead builds contact resources from student and
 * contact tables and posts them one by one, while the paged reader gathers special education
 * eligibility associations chunk by chunk. Every method appends its outcomes as rows to the
 * caller's dt_detail table through Reporting, and several report progress through ref string and
 * int parameters.
 */
using DormeRel.Sdk.v3.Api;
using DormeRel.Sdk.v3.Client;
using JMCDBGlobals.SqlDB;
using IxteZa.Babel;
using IxteZa.Collections;
using IxteZa;
using MySql.Data.MySqlClient;
using System;

using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Transactions;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.Security;
using static ZENRETIX.QuaneNia;

using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;
using System.Security.Policy;
using IxteZa.Validation;
using System.Data;
using HtmlAgilityPack;

using JMCDBGlobals;
using IxteZa.Calendar;
using IxteZa.Attendance;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.v3.Models.Resources;
using DormeRel.Sdk.v3.Models.Resources.EnrollmentAssociations;
using DormeRel.Sdk.v3.Models.Resources.ReferenceAssociations;
using JMCAPIDataTablesToJSON.v3;
using DormeRel.Sdk.Models.Collections;
using JMCAPIDataTablesToJSON;
using DormeRel.Sdk.Models.Resources.GradingPeriods;
using DormeRel.Sdk.Models.Resources.OrganizationAssociations;
using DormeRel.Sdk.Models.Resources.StaffAssociations;
using IxteZa.Academics;
using JMCAPIDataTablesToJSON.v6;
using ZENRETIXDashboard;
using IxteZa.Localization;
using IxteZa.Logging;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
using ForeignKey = JMCDBGlobals.SqlDB.ForeignKey;
using BririVio.PowerBISupport;


// State Specific functions for WI

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Reads every StudentSpecialEducationProgramEligibilityAssociation page by page and returns
    /// them as one list. It uses apiLimit as the page size and the count gathered so far as the
    /// offset. Each page adds one row to dt_detail, whether it succeeded or failed, holding its
    /// status, error text, retry and timing headers. A summary row with the combined count and the
    /// summed API milliseconds and retries follows the loop. A failed page ends the loop and the
    /// method returns what it had, rather than throwing.
    /// </summary>
    private static System.Collections.Generic.List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> QueryStudentSpecialEducationProgramEligibilityAssociations_v3(DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // Restarted after each page, so each detail row's ZENRETIX_RunDuration holds milliseconds
        // for that page only.
        Stopwatch sw = Stopwatch.StartNew();
        DormeRel.Sdk.v3.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi stuspcEduAPI = new DormeRel.Sdk.v3.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);
        // Starts at -1, so a first page that throws before any response is logged with ERROR_CODE
        // -1.
        int success = -1;
        // Offset of the next page request. It is reset to the number of records gathered, so full
        // pages follow each other without gaps.
        int offset = 0;
        string totalCountHeader = "";
        // The loop runs while offset < totalCount. Each branch below either leaves totalCount past
        // offset to ask for another page, or makes the two equal to stop.
        int totalCount = 0;
        Dictionary<string, string> HDict = new Dictionary<string, string>();
        List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> combinedResult = new List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> ();

        // Raw header strings of the latest page. They are written as text to that page's detail
        // row after the try block.
        string apiElapsedMillisecondsHeader = "";
        string retriesInvokedHeader = "";
        string httpStatusCodesHeader = "";
        // Running sums across all pages, used only by the summary row after the loop.
        int totalApiMS = 0;
        int totalRetriesInvoked = 0;
        do
        {
            // A fresh detail row per page, so every chunk is reported on its own.
            DataRow dr = dt_detail.NewRow();
            int dataCount = 0; // declare to have count available if there was an error
            try
            {
                ///Unlike the normal SDK's, our v3 SDK does not parse the HTTP Headers.
                ///Instead, we put the important headers in a list we call 'HttpHeaders'.
                ///In order to fetch the important headers, we need to fetch the headers
                ///using an Api that fetches the headers.  Normally, we use .....WithHttpInfo()
                ///However, due to that SDK's minor deficiencies, we extended ..WithHttpInfo( ) with
                ///yet another function called ..WithHttpHeaders().
                ///One of the headers we return is TotalCount.
                ///But here we are calling the ..WithHttpInfo( ).  Why?
                ///Because each and every Api will have this function.  But the ..WithHttpHeaders( ) will
                ///not be available on an Api that knows nothing about TotalCount.
                DormeRel.Sdk.Client.ApiResponse<List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>> studentSpecialEducationProgramEligibilityAssociations = stuspcEduAPI.GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount);

                // The response's StatusCode. The finally block copies it to ERROR_CODE whatever
                // happens later in this try.
                success = studentSpecialEducationProgramEligibilityAssociations.StatusCode;
                // Headers is cast to a string dictionary, and TryGetValue then picks out
                // Total-Count and the timing headers described above.
                Dictionary<string, string> httpHeaders = (Dictionary<string, string>)studentSpecialEducationProgramEligibilityAssociations.Headers;

                // Counting this page before AddRange matters for the Total-Count fallback: without
                // the header, totalCount becomes the records already held plus this page. For
                // example, 500 held and 120 new gives 620.
                dataCount = studentSpecialEducationProgramEligibilityAssociations.Data.Count();
                ///See above:
                ///We originally returned TotalCount and also 3 other custom headers.
                ///We manually constructed "HttpHeaders", which is like a clone to .Headers, 
                ///with the TotalCount and the other three headers.
                ///The other headers were:
                ///       'retries' which is the number of retires this Api invoked when fetching
                ///       'elapsedMilliseconds' which is the number of elapsed ms to fetch this chunk
                ///       'httpStatusCodes' which is a comma delimited list of write each retries HTTP code.
                ///           for example "200, 200, 200" indicate there where three attempts and they were
                ///           sucessful.  Another example might be "500, 200" where an Internal Server Error
                ///           occored the first attempt, and was then successful.
                # region Deal with TotalCount
                totalCount = (httpHeaders.TryGetValue("Total-Count", out totalCountHeader) == true) ? int.Parse(totalCountHeader) : combinedResult.Count + dataCount;
                #endregion

                # region Deal with timing information
                ///Get retriesInvoked, apiElapsedMilliseconds and HttpStatusCodes returned from the last attempt.
                httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedMillisecondsHeader);
                // When a key is absent, TryGetValue leaves null in the out variable. The int.Parse
                // calls below then throw, and the page is handled by the catch block.
                httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvokedHeader);
                httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodesHeader);

                ///Keep track of fetch times and retries
                totalApiMS += int.Parse(apiElapsedMillisecondsHeader);
                // Summed per page. For example, pages reporting 300 and 450 ms leave totalApiMS at
                // 750.
                totalRetriesInvoked += int.Parse(retriesInvokedHeader);
                #endregion

                ///Add the data to combinedResult
                combinedResult.AddRange(studentSpecialEducationProgramEligibilityAssociations.Data);

                ///Set up logic to deal with if paging is forced or not.
                offset = combinedResult.Count;
                // A non-empty page shorter than apiLimit is the last one, so offset and totalCount
                // are both set to the gathered count and the while condition fails. With apiLimit
                // 500, pages of 500, 500 and 37 rows give 1037 records and stop.
                if (dataCount > 0 && dataCount < apiLimit)
                {
                    ///There are no more data to get
                    offset = totalCount = combinedResult.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {
                    // Without a requested total, a full page means more may follow. Setting
                    // totalCount one past offset forces one more request; for example, offset 1000
                    // gives totalCount 1001, and an empty next page then ends the loop.
                    totalCount = offset + 1;
                }
                else if (dataCount == 0)
                {
                    // Any empty page while requestTotalCount is set is treated as an error, even
                    // for an empty resource. The throw is caught below, its message lands in the
                    // ERROR column, and the loop ends.
                    if (requestTotalCount)
                    {
                        ///No Data came back.  And time to exit.  And yet, there is no TotalCount.
                        ///This totalCount is not trustworthy, and is only included for old Api's.
                        ///For all new Api development totalCount should be trusted.'
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    /// No data was returned, definately no more to get, exit the loop.
                    offset = totalCount = combinedResult.Count;
                }
            }
            catch (Exception E)
            {
                // Only the message is kept and nothing is rethrown, so callers still receive the
                // records gathered before this page.
                dr["ERROR"] = E.Message;
                // Making offset equal to totalCount ends the do-while once this row is reported,
                // on whichever page the failure happened.
                offset = totalCount;
            }
            finally
            {
                // Runs on success and failure alike, so every page row carries a code.
                dr["ERROR_CODE"] = success.ToString();
            }
            // These columns are filled after the try, so a failed page still reports whatever
            // header strings were last read.
            dr["ERROR_STU"] = "QueryStudentSpecialEducationProgramEligibilityAssosiation_v3:";
            dr["API_RunDuration"] = apiElapsedMillisecondsHeader;
            dr["RetriesInvoked"] = retriesInvokedHeader;
            dr["HttpStatusCodes"] = httpStatusCodesHeader;
            // Time since the previous restart: this page's request, including any retries inside
            // the SDK call, plus the previous page's reporting.
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            // Restarting before the reporting call means that call's time is counted in the next
            // page's duration.
            sw.Restart();
            // dataCount is the number of records this page brought back. It stays 0 only if the
            // page failed before its records were counted.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Contacts, "Get", ref dt_detail, "QueryStudentSpecialEducationProgramEligibilityAssociations_v3", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 15932, dataCount);
        } while (offset < totalCount);

        // Written once after paging. Its duration argument is the stopwatch since the last
        // restart, not the whole run.
        Reporting.addSummaryLineToDetail("Query of Contacts count:" + combinedResult.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Contacts, "004", false, totalApiMS.ToString(), totalRetriesInvoked.ToString(), "",sw.ElapsedMilliseconds.ToString());
        // May hold fewer records than Total-Count announced if a page failed.
        return combinedResult;
    }

    /// <summary>
    /// Iterators  thru each building to send all calendar assigments to RalvoBex.
    /// </summary>
    public static void SendAllCalendarDates(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail
    , ref string progressmsg, ref int progress, ref int progress2
    , CancellationToken cancellationToken
    , string p_grade_level = "", int idempotenceKey = -1, bool doDeletes = false, int? p_dayNumber = null)
    {
        // Kept so each building's message is rebuilt from the caller's text rather than appended
        // to the previous building's message.
        string originalProgress = progressmsg;

        // progress counts finished buildings in percent; progress2 is passed to each per-building
        // call to update.
        progress = 0;
        progress2 = 0;

        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // For yearXXYY "2425" this yields "2025", the spring year that building_settings and
        // Preferences rows are matched on. UpdateTimeStamp below uses the first two digits
        // instead, giving 2024.
        string schoolYear = "20" + yearXXYY.Substring(2, 2);
        string building_settings = "building_settings";

        // Only buildings whose RalvoBex_Building_StudentSchoolAttendance setting is '1' for the
        // spring year qualify. The LEFT JOIN keeps buildings with no setting row, and IFNULL turns
        // their missing value into '0' so the WHERE drops them. DbBuildingNumber falls back to
        // BuildingNumber, and a missing SchoolId becomes 0.
        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                ", IFNULL(b.SchoolId, 0) AS SchoolId " +
                ", b.CalendarCodeSuffix " +
                " FROM " + static_buildings_SQL + " b " +
                "LEFT JOIN " + building_settings + " bs ON b.DbBuildingNumber = bs.DbBuildingNumber AND YearAsOfSpring = " + schoolYear + " AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
                "WHERE IFNULL(bs.Value, '0') = '1'"
                ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;
        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {
                // Checked before each building. Returning here skips the Preferences cleanup and
                // the timestamp, so a cancelled run is never stamped as complete.
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                int iDbBuildingNumber = System.Convert.ToInt32(dt_ebs.Rows[i]["DbBuildingNumber"]);
                int buildingNumber = System.Convert.ToInt32(dt_ebs.Rows[i]["BuildingNumber"]);
                int schoolId = System.Convert.ToInt32(dt_ebs.Rows[i]["SchoolId"]);
                // A null CalendarCodeSuffix arrives as DBNull, whose ToString gives an empty
                // suffix.
                string stuIDsuffix = dt_ebs.Rows[i]["CalendarCodeSuffix"].ToString();

                progressmsg = originalProgress + " - SendAllCalendarDates: Working on Building " + buildingNumber.ToString();
                // The per-building call receives the grade filter, day number, delete flag,
                // cancellation token and idempotenceKey unchanged.
                SendOneBuildingCalendarDates(myConnection, buildingNumber, iDbBuildingNumber, schoolId, stuIDsuffix, doDeletes, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2, p_grade_level, p_dayNumber, cancellationToken, idempotenceKey);
                // Percent of buildings finished, rounded down. With 3 buildings it goes 33, 66,
                // 100.
                progress = (int)Math.Floor(System.Convert.ToDouble((i + 1)) / System.Convert.ToDouble(dt_ebs.Rows.Count) * 100d);
            }
            // With an idempotenceKey of 0 or more, Preferences rows are deleted once all buildings
            // are done. The rows removed are those whose key starts with that number followed by
            // _RalvoBex_SendCalendarDates_, for this spring year and UserRecordNumber -1. The
            // default of -1 skips this step.
            if (idempotenceKey > -1)
            {
                string preferences_SQL = "Preferences";
                string deleteSQL = "DELETE FROM " + preferences_SQL + " WHERE PreferenceKey LIKE '" + idempotenceKey.ToString() + "_RalvoBex_SendCalendarDates_%' AND YearAsOfSpring=" + schoolYear + " AND UserRecordNumber='-1';";
                DataAccess_thread_safe.RunNonQueryTransaction(deleteSQL, myConnection);
            }
            // The calendar dates timestamp is written only for an uncancelled run covering all
            // grades. A run for a single grade level leaves it untouched.
            if (!cancellationToken.IsCancellationRequested && (string.IsNullOrEmpty(p_grade_level) || p_grade_level == "ALL"))
            {
                ///Only update the time stamp if all the events are processed
                UpdateTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_calendar_dates_timestamp", myConnection);
            }
        }
        else
        {
            // With no qualifying building nothing is sent, and a single informational row with
            // code 000 is logged instead.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR"] = " No Buildings have been configured to Send Attendance Events.  There is no Need to send Calendar Dates at this time.";
            dr["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CalendarDates, "post", ref dt_detail, "SendAllCalendarDates", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 16045, 0);
        }

    }
    /// <summary>
    /// Sends calendars for the buildings that have the RalvoBex_Building_StudentSchoolAttendance
    /// setting on for the spring year, the same filter SendAllCalendarDates uses. When no building
    /// qualifies, nothing is sent and no timestamp is written.
    /// </summary>
    public static void SendAllCalendars(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail
        , ref string progressmsg, ref int progress2)
    {
        string originalProgress = progressmsg;

        // Fall year for the timestamp: "2425" gives 2024. schoolYear_all4digits below gives the
        // spring year 2025, which is matched against building_settings.
        short schoolYear = short.Parse("20" + yearXXYY.Substring(0, 2));

        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string schoolYear_all4digits = "20" + yearXXYY.Substring(2, 2);

        string building_settings = "building_settings";

        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            ", b.CalendarCodeSuffix " +
            ", b.IsPrivateSchool " +
            " FROM " + static_buildings_SQL + " b " +
            "LEFT JOIN " + building_settings + " bs ON b.DbBuildingNumber = bs.DbBuildingNumber AND YearAsOfSpring = " + schoolYear_all4digits + " AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
            "WHERE IFNULL(bs.Value, '0') = '1'"
            ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;
        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {
                // Convert.ToInt16 throws OverflowException for building numbers above 32767, and
                // there is no catch here, so such a value stops the whole loop.
                int iDbBuildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["DbBuildingNumber"]);
                int buildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["BuildingNumber"]);
                string stuIDsuffix = dt_ebs.Rows[i]["CalendarCodeSuffix"].ToString();

                progressmsg = originalProgress + " - SendAllCalendars: Working on Building " + buildingNumber.ToString();
                // The same descriptor table and detail table are passed by reference to every
                // building, so all buildings share them.
                SendOneBuildingCalendars(myConnection, ref dt_AllDescriptors, buildingNumber, iDbBuildingNumber, stuIDsuffix, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            ///Only update the time stamp if all the Buildings are processed
            UpdateTimeStamp(schoolYear, "lbl_RalvoBex_send_calendar_timestamp", myConnection);
        }

    }


    /// <summary>
    /// Sends class periods for every building in static_buildings, with no settings filter. The
    /// timestamp is written only when at least one building exists.
    /// </summary>
    public static void SendAllClassPeriods(MySqlConnection myConnection, string yearXXYY , DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + static_buildings_SQL + " b;"
            ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;

        // The building count is logged with code 004 before any sending, so the report shows it
        // even when the table is empty.
        DataRow dr = dt_detail.NewRow();
        dr["ERROR_CODE"] = "004";
        dr["ERROR"] = "SendAllClassPeriods found " + numRows.ToString() + " buildings to send";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.ClassPeriods, "Send", ref dt_detail, "SendAllClassPeriods", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 16121, 0);

        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {
                int iDbBuildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["DbBuildingNumber"]);
                int buildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["BuildingNumber"]);
                SendOneBuildingClassPeriods(myConnection, buildingNumber, iDbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);

            }
            // Reached only after every building's call has returned. The stamp uses the fall year
            // taken from the first two digits of yearXXYY.
            UpdateTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_class_periods_timestamp", myConnection);
        }

    }


    /// <summary>
    /// Posts one contact resource per student and contact row to ContactsApi, with addresses, up to
    /// four phones and up to two emails, and logs each post with its JSON. A contact linked to
    /// several students is posted once per linked row.
    /// </summary>
    public static void SendAllContacts(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail
        , ref string progressmsg, ref int progress2, string selected_stateIds_filter = null)
        {

        string students_snapshot_TABLE = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string stucontactref_TABLE = "StuContactRef";
        string stucontactrefother_TABLE = "StuContactRefOther";
        string contacts_TABLE = "Contacts";
        string contactsphones_TABLE = "ContactsPhones";
        string static_phonetypes = "static_phonetypes";
        // Fall year: "2425" gives 2024. It chooses between the short descriptor codes used before
        // 2026 and the spelled-out codes used from 2026 on.
        short schoolYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The filter is pasted into the WHERE clause right after IsIncludeInStateReporting = 1, so
        // callers must pass either nothing or text starting with AND. Null is treated as no
        // filter.
        if (selected_stateIds_filter == null)
        {
            selected_stateIds_filter = string.Empty;
        }

        string originalProgress = progressmsg;
        progressmsg += " - Fetching Contacts.";
        // LeaID becomes the prefix of every contact's unique id below.
        int LeaID = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Selects contacts of RecordType 1, plus RecordType 2 contacts who live with the student
        // or are a legal guardian. Students must be included in state reporting and not be in
        // grade 98. One row comes back per matching student and contact pair, and the student's
        // name is used only in the log.
        string cSQL = "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum " +
            ", s.StuRefNum " +
                                                           ", scf.FamilyNumber " +
                                                           ", scf.IsIncludeInMailings " +
                                                           ", scro.StateId " +
                                                           ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                           ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
                                                           ", c.FirstName " +
                                                           ", c.LastName " +
                                                           ", c.Address " +
                                                           ", c.City " +
                                                           ", c.State " +
                                                           ", c.Zip " +
                                                           ", c.Email " +
                                                           ", c.Email2 " +
            " FROM " + students_snapshot_TABLE + " s " +
            "JOIN " + stucontactref_TABLE + " scf ON s.StuRefNum = scf.StuRefNum " +
            "JOIN " + stucontactrefother_TABLE + " scro ON s.StuRefNum = scro.StuRefNum " +
            "JOIN " + contacts_TABLE + " c ON c.FamRefNum = scf.FamRefNum " +
            "WHERE " +
            "(" +
            "(scf.RecordType=1) " +
            "OR (scf.RecordType=2 AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1))" +
            ") " +
            "AND s.IsIncludeInStateReporting = 1 " + selected_stateIds_filter + " " +
            "AND s.Grade!=98;";
        DataTable dt_contacts = DataAccess_thread_safe.RunSqlQuerywithDataTable(cSQL, myConnection);
        // Replaces the Fetching text. Later messages also restart from originalProgress.
        progressmsg = originalProgress + " - Found " + dt_contacts.Rows.Count.ToString() + " records.";

        progress2 = 0;
        // Phones are read once, for all member students' RecordType 1 contacts, and matched per
        // contact in memory below. Rows come ordered by Rank, and a missing Rank becomes priority
        // 1.
        string pSQL = "SELECT DISTINCT cp.FamRefNum " +
            ", IFNULL(cp.Rank, 1) AS Priority, cp.Number AS Phone " +
           ", cp.Type " +
           ", CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                "FROM " + students_snapshot_TABLE + " s " +
                "JOIN " + stucontactref_TABLE + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + contacts_TABLE + " c ON scr.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + contactsphones_TABLE + " cp ON cp.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + static_phonetypes + " x ON cp.Type = x.PhoneType " +
                "WHERE s.IsMember = 1 AND s.Grade <> 98 " +
                "ORDER BY cp.Rank;";
        DataTable dt_phone = DataAccess_thread_safe.RunSqlQuerywithDataTable(pSQL, myConnection);

        DormeRel.Sdk.Api.Resources.ContactsApi apiInstance = new DormeRel.Sdk.Api.Resources.ContactsApi(clientConfigV7);

        for (int iRow = 0; iRow < dt_contacts.Rows.Count; iRow++)
        {
            // Percent of contact rows reached, rounded down. With 200 rows the first gives 0 and
            // the last gives 100.
            progress2 = (int)Math.Floor(System.Convert.ToDouble(iRow + 1) / System.Convert.ToDouble(dt_contacts.Rows.Count) * 100d);
            string StudentName = dt_contacts.Rows[iRow]["StudentName"].ToString();
            string LastToSend = dt_contacts.Rows[iRow]["LastName"].ToString();
            string FirstToSend = dt_contacts.Rows[iRow]["FirstName"].ToString();
            string ADDRESS2SEND = dt_contacts.Rows[iRow]["Address"].ToString().Trim();
            string CITY2SEND = dt_contacts.Rows[iRow]["City"].ToString().Trim();
            string STATE2SEND = dt_contacts.Rows[iRow]["State"].ToString().Trim();
            string Zip2Send = dt_contacts.Rows[iRow]["Zip"].ToString().Trim();
            string Email2Send = dt_contacts.Rows[iRow]["Email"].ToString().Trim();
            string Email2_2Send = dt_contacts.Rows[iRow]["Email2"].ToString().Trim();
            string FamRefNum = dt_contacts.Rows[iRow]["FamRefNum"].ToString();
            bool IsIncludeInMailings = System.Convert.ToBoolean(dt_contacts.Rows[iRow]["IsIncludeInMailings"]);

            Guid myContactResourceGuid = new Guid();
            // The contact's unique id is LeaID, a dash and FamRefNum; LeaID 1234 and FamRefNum 56
            // give "1234-56". The first and last names are the only other values passed to the
            // constructor.
            DormeRel.Sdk.Models.Resources.RalvoBexContact myContactResource = new DormeRel.Sdk.Models.Resources.RalvoBexContact(myContactResourceGuid.ToString(), LeaID.ToString() + "-" + FamRefNum, null, null, null, FirstToSend, null, null, null, null, null, LastToSend, null, null, null, null, null, null, null, null, null, null, null, null);

            List<DormeRel.Sdk.Models.Resources.RalvoBexContactAddress> theirAddresses = new List<DormeRel.Sdk.Models.Resources.RalvoBexContactAddress>();
            // An address is attached only when at least one of street, city, state or zip is
            // non-empty. Otherwise Addresses stays unset.
            if (ADDRESS2SEND != "" || CITY2SEND != "" || STATE2SEND != "" || Zip2Send != "")
            {
                // The address type value depends on the year: "H" for a fall year before 2026,
                // "Home" from 2026 on.
                string addressType = GetDescriptorURLandValue("AddressTypeDescriptor", (schoolYear < 2026 ? "H" : "Home"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail); ;
                string stateAbbrev = GetDescriptorURLandValue("StateAbbreviationDescriptor", STATE2SEND, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                string zipToSend = Zip2Send;
                string City2Send = CITY2SEND;
                string address2Send = ADDRESS2SEND;
                DormeRel.Sdk.Models.Resources.RalvoBexContactAddress myAddress = new DormeRel.Sdk.Models.Resources.RalvoBexContactAddress(addressType, stateAbbrev, City2Send, zipToSend, address2Send, null, null, null, null, null, null, null, null, null, null);
                theirAddresses.Add(myAddress);

                // Contacts flagged for mailings get a second address with the same fields but the
                // mailing type ("M" before 2026, "Mailing" after). These two lookups use the
                // overload taking yearXXYY and the connection instead of the cached descriptor
                // table.
                if (IsIncludeInMailings == true)
                {
                    addressType = GetDescriptorURLandValue("AddressTypeDescriptor", (schoolYear < 2026 ? "M" : "Mailing"), DateTime.Now, yearXXYY, myConnection); ;
                    stateAbbrev = GetDescriptorURLandValue("StateAbbreviationDescriptor", STATE2SEND, DateTime.Now, yearXXYY, myConnection);
                    zipToSend = Zip2Send;
                    City2Send = CITY2SEND;
                    address2Send = ADDRESS2SEND;
                    myAddress = new DormeRel.Sdk.Models.Resources.RalvoBexContactAddress(addressType, stateAbbrev, City2Send, zipToSend, address2Send, null, null, null, null, null, null, null, null, null, null);
                    theirAddresses.Add(myAddress);
                }

                myContactResource.Addresses = theirAddresses;
            }

            // Filters the preloaded phone rows by FamRefNum in memory rather than querying once
            // per contact.
            string phoneListFilter = "FamRefNum=" + FamRefNum;
            DataRow[] drContactPhones = dt_phone.Select(phoneListFilter);
            if (drContactPhones.Length > 0)
            {
                List<DormeRel.Sdk.Models.Resources.RalvoBexContactTelephone> theirPhones = new List<DormeRel.Sdk.Models.Resources.RalvoBexContactTelephone>();
                int CurPhCount = 0;
                // Rows keep the Rank order from SQL, so the first four non-empty numbers are kept.
                // Blank numbers are skipped and do not count toward the limit of four.
                for (int phoneCount = 0; phoneCount < drContactPhones.Length; phoneCount++)
                {
                    // phoneType holds the number itself, from the Phone column, and phoneNumber
                    // below holds the type descriptor. They go into the telephone constructor in
                    // that order.
                    string phoneType = drContactPhones[phoneCount]["Phone"].ToString().Trim();
                    string phoneNumberType = drContactPhones[phoneCount]["Type"].ToString();
                    // The local Type code is first mapped by GetRalvoBexPhoneType_WI and then
                    // resolved to a TelephoneNumberTypeDescriptor.
                    phoneNumberType = GetRalvoBexPhoneType_WI(phoneNumberType, yearXXYY);
                    // Convert.ToInt16 requires the priority to fit in a short.
                    int phonePriority = System.Convert.ToInt16(drContactPhones[phoneCount]["Priority"]);
                    if (phoneType != "" && CurPhCount < 4)
                    {
                        string phoneNumber = GetDescriptorURLandValue("TelephoneNumberTypeDescriptor", phoneNumberType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                        DormeRel.Sdk.Models.Resources.RalvoBexContactTelephone myPhone = new DormeRel.Sdk.Models.Resources.RalvoBexContactTelephone(phoneNumber, phoneType, null, phonePriority, null);
                        theirPhones.Add(myPhone);
                        CurPhCount++;
                    }
                }

                myContactResource.Telephones = theirPhones;
            }
            List<DormeRel.Sdk.Models.Resources.RalvoBexContactElectronicMail> theirEmails = new List<DormeRel.Sdk.Models.Resources.RalvoBexContactElectronicMail>();
            // A second email is added only when the first is present. Both use the Home/Personal
            // type ("H" before 2026).
            if (Email2Send != "")
            {
                string emailType = GetDescriptorURLandValue("ElectronicMailTypeDescriptor", (schoolYear < 2026 ? "H" : "Home/Personal"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                DormeRel.Sdk.Models.Resources.RalvoBexContactElectronicMail myEmail = new DormeRel.Sdk.Models.Resources.RalvoBexContactElectronicMail(emailType, Email2Send, null, null);
                theirEmails.Add(myEmail);
                if (Email2_2Send != "")
                {
                    emailType = GetDescriptorURLandValue("ElectronicMailTypeDescriptor", (schoolYear < 2026 ? "H" : "Home/Personal"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    myEmail = new DormeRel.Sdk.Models.Resources.RalvoBexContactElectronicMail(emailType, Email2_2Send, null, null);
                    theirEmails.Add(myEmail);
                }

                myContactResource.ElectronicMails = theirEmails;
            }

            // success ends up as the HTTP status, the ApiException error code, or 0 for any other
            // exception. It goes into both ERROR and ERROR_CODE.
            int success = 0;
            string errMsg = "";
            try
            {
                var result = apiInstance.PostContactWithHttpInfo(myContactResource);
                success = result.StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException E)
            {
                success = E.ErrorCode;
                errMsg = E.Message;
            }
            catch (Exception E)
            {
                success = 0;
                // For non-API exceptions the stack trace is kept in the message shown in the
                // report.
                errMsg = E.Message + " ; " + E.StackTrace;

            }
            // One row per contact whatever the outcome. JSON_SENT records the exact resource that
            // was posted.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Student: " + StudentName + "  Contact: " + LastToSend + ", " + FirstToSend; ;
            dr["ERROR"] = success.ToString() + " " + errMsg;
            dr["ERROR_CODE"] = success.ToString();
            dr["JSON_SENT"] = myContactResource.ToJson();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Contacts, "Send", ref dt_detail, "SendAllContacts", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 16319, 0);
        }
        // A filtered run covers only some students, so the parents timestamp is written only when
        // no filter text was given.
        if (string.IsNullOrEmpty(selected_stateIds_filter.Trim()))
        {
            UpdateTimeStamp(schoolYear, "lbl_RalvoBex_send_parents_timestamp", myConnection);
        }
        progressmsg = originalProgress + " - Done.";
        progress2 = 100;

    }

    public static void SendAllCourseOfferings(MySqlConnection myConnection, ref DataTable dt_AllDescriptorsCache, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail
        , ref string progressmsg, ref int progress2)
    {
        // Covers the whole method and feeds the summary row's duration.
        Stopwatch sw = Stopwatch.StartNew();

        progress2 = 0;
        string originalProgress = progressmsg;

        progressmsg = originalProgress + " - Sending Courses: Gathering Buildings";
        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + static_buildings_SQL + " b;"
            ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;
        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {
                int iDbBuildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["DbBuildingNumber"]);
                // BuildingNumber is passed on as a string. Only DbBuildingNumber is converted, and
                // Convert.ToInt16 throws for values outside the short range.
                string buildingNumber = dt_ebs.Rows[i]["BuildingNumber"].ToString();

                progressmsg = originalProgress + " - SendAllCourseOfferings: Working on Building " + buildingNumber.ToString();
                // progressmsg and progress2 are passed by reference, so the per-building call can
                // update the caller's progress directly.
                SendCourseOfferings(myConnection, ref dt_AllDescriptorsCache, buildingNumber, iDbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            ///Only update the time stamp if all the Buildings are processed
            SetTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_course_offerings_timestamp", myConnection);

        }
        // The summary row with code 001 is written even when no building exists.
        Reporting.addSummaryLineToDetail("SendAllCourseOfferings Finished", ref dt_detail, Reporting.RalvoBexResourceTypes.CourseSectionOfferings, "001", true,"","","",sw.ElapsedMilliseconds.ToString());
        progressmsg = originalProgress + " - Done.";
        progress2 = 100;


    }

    /// <summary>
    /// Sends grading periods for every building in static_buildings, choosing the sender by the
    /// fall year taken from yearXXYY.
    /// </summary>
    public static void SendAllGradingPeriods(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {

        int firstYear = System.Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
        " FROM " + static_buildings_SQL + " b;"
        ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;
        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {
                int iDbBuildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["DbBuildingNumber"]);
                int buildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["BuildingNumber"]);

                // From fall year 2025 on, the default sender is used; earlier years go through the
                // _V6 variant. For example, yearXXYY "2425" gives 2024 and takes the _V6 branch,
                // while "2526" gives 2025 and takes the default one.
                if (firstYear >= 2025)
                {
                    SendOneBuildingGradingPeriods(myConnection, buildingNumber, iDbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
                else
                {
                    SendOneBuildingGradingPeriods_V6(myConnection, buildingNumber, iDbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
                }
            }
            ///Only update the time stamp if all the Buildings are processed
            UpdateTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_grading_periods_timestamp", myConnection);

        }

    }
    /// <summary>
    /// Sends locations for every building in static_buildings, with no settings filter. The
    /// locations timestamp is written only when at least one building exists.
    /// </summary>
    public static void SendAllLocations(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string static_buildings_SQL = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        string ebsSQL = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
        " FROM " + static_buildings_SQL + " b;"
        ;
        DataTable dt_ebs = DataAccess_thread_safe.RunSqlQuerywithDataTable(ebsSQL, myConnection);

        int numRows = dt_ebs.Rows.Count;
        if (numRows > 0)
        {
            for (int i = 0; i < numRows; i++)
            {

                int iDbBuildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["DbBuildingNumber"]);
                int buildingNumber = System.Convert.ToInt16(dt_ebs.Rows[i]["BuildingNumber"]);
                SendOneBuildingLocations(myConnection, buildingNumber, iDbBuildingNumber, yearXXYY, clientConfigV7, ref dt_detail);

            }
            ///Only update the time stamp if all the Buildings are processed
            UpdateTimeStamp(short.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_locations_timestamp", myConnection);

        }

    }
    /// <summary>
    /// Loads the descriptor cache for the year and calls the fuller SendAllParents overload with no
    /// state-id filter.
    /// </summary>
    public static void SendAllParents(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // what and who exist only to fill that overload's ref progress parameters. Their final
        // values are discarded.
        string what = null;
        int who = 0;
        // A fresh descriptor table is loaded on every call of this overload.
        DataTable dt_AllDescriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        SendAllParents(myConnection,  ref dt_AllDescriptors,  yearXXYY,  clientConfigV7,  ref dt_detail, ref what, ref who, null);
    }
}
