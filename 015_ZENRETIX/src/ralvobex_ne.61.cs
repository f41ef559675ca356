/*
 * Fetches student association records (early learning, education organization, homeless, language
 * instruction and parent) from a paged remote API, one resource type per method, and returns them
 * as typed model lists. Each method runs the same offset/limit loop, driven by the class-level
 * apiLimit and requestTotalCount settings, and reads the Total-Count header when it is present.
 * Each page request, successful or failed, becomes one row in the caller's dt_detail table,
 * carrying timings, retries and status codes taken from response headers. After the loop, one
 * summary line with the total record count is added. The parent query uses the v6 client and
 * models, while the others use v7.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Composites;
using MelbeLix.Sdk.Api.RalvoBex;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Connectors;
using MelbeLix.Sdk.Models.Resources;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;


using MySql.Data.MySqlClient;
using BririVio;
using IxteZa;
using System.Configuration;
using ZENRETIXApiClient.Ne;
using ZENRETIXRalvoBexValidation;

using RalvoBexModelsV7 = MelbeLix.Sdk.Models;
using RalvoBexModelsV6 = MelbeLix.Sdk.v6.Models;
using RalvoBexResourcesV7= MelbeLix.Sdk.Models.Resources;
using RalvoBexResourcesV6 = MelbeLix.Sdk.v6.Models.Resources;
using RalvoBexApiV7ClientApi = MelbeLix.Sdk.Api.Resources;
using RalvoBexApiV6ClientApi = MelbeLix.Sdk.v6.Api.Resources;

using ZENRETIX.Pages;
using MelbeLix.Sdk.v6.Api.Resources;
using MelbeLix.Sdk.v6.Models.Resources;

using static BririVio.Globals;
using static IxteZa.Reporting;
using static ZENRETIX.Pages.main;

//Different versions of the api for each connector

public partial class ralvobex_ne : ralvobex_zenretix
{

    //DataFactory support//ODS /Early Learning/



    private static List<RalvoBexModelsV7.Resources.NeStudentEarlyLearningProgramAssociation>
      QueryStudentEarlyLearningProgramAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
      string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        // sw2 times the work done on this side for each page. It is read into each detail row and
        // restarted right after, so each row's duration covers only its own iteration, and the
        // final summary gets only the time since the last restart.
        Stopwatch sw2 = Stopwatch.StartNew();
        // The client is built from the caller's configuration once per call and reused for every
        // page request in the loop.
        RalvoBexApiV7ClientApi.StudentEarlyLearningProgramAssociationsApi api = new RalvoBexApiV7ClientApi.StudentEarlyLearningProgramAssociationsApi(clientConfigV7);

        // Stays -1 when the request throws before a response is read, so an ERROR_CODE of -1 in a
        // row marks a call that never produced a status.
        int ralvobexApiResult = -1;


        // The loop repeats while offset < recordCount. Both start at 0, so if the first request
        // fails, the catch sets offset = recordCount = 0 and the loop ends after one row.
        int offset = 0;
        int limit = apiLimit;
        // Receives the raw Total-Count header text. int.Parse throws on a non-numeric value, and
        // the catch then treats it as a failed page.
        string totalCount = "";
        Dictionary<String, String> apiHeaders;
        int recordCount = 0;


        List<RalvoBexModelsV7.Resources.NeStudentEarlyLearningProgramAssociation> retRecs = new List<RalvoBexModelsV7.Resources.NeStudentEarlyLearningProgramAssociation>();

        // These hold the latest page's header values and are written into that page's row, while
        // elapsedtotal and retriestotal accumulate across all pages for the summary line.
        String elapsed = "";
        String retries = "";
        String httpStatusCodes = "";
        int elapsedtotal = 0;
        int retriestotal = 0;


        // The do-while guarantees at least one request and one detail row, even when no record
        // matches the filters.
        do
        {
            // A fresh row for each page. It is filled whether the page succeeded or failed and is
            // then appended through AddCountableRowToRalvoBexReportWithDefaults.
            DataRow dr = dt_detail.NewRow();

            int offsetCount = 0;

            try
            {
                // educationOrganizationId is widened from int? to long?, and null stays null.
                // stateId is sent as studentUniqueId.
                var resource = api.GetStudentEarlyLearningProgramAssociationsWithHttpInfo(offset: offset, limit: limit, totalCount: requestTotalCount,
                    programName: programName, programTypeDescriptor: programTypeDescriptor,
                    educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId), studentUniqueId: stateId);


                ralvobexApiResult = resource.StatusCode;
                apiHeaders = (Dictionary<String, String>)resource.Headers;
                // The size of this page alone, read before AddRange so the branches below can
                // compare it with apiLimit.
                offsetCount = resource.Data.Count();
                // Without a Total-Count header, recordCount becomes the number of records held
                // after this page, because retRecs.Count has not grown yet. The loop then stops
                // unless a branch below extends recordCount.
                if (apiHeaders.TryGetValue("Total-Count", out totalCount))
                    recordCount = int.Parse(totalCount);
                else
                    recordCount = retRecs.Count + offsetCount;
                apiHeaders?.TryGetValue("ElapsedMilliseconds", out elapsed);
                apiHeaders?.TryGetValue("RetriesInvoked", out retries);
                apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // Sums the per-page server timings and retry counts for the summary. These are
                // parsed as ints, so a value that is not numeric sends the page to the catch.
                elapsedtotal += int.Parse(elapsed);
                retriestotal += int.Parse(retries);

                retRecs.AddRange(resource.Data);
                // The next request starts after everything received so far. For example, 100
                // records held gives offset 100.
                offset = retRecs.Count;

                // Worked case with apiLimit 100, 250 matching records and no total requested. Page
                // 1 returns 100, so the second branch sets recordCount to 101 and the loop
                // continues at offset 100. Page 2 does the same and sets 201. Page 3 returns 50,
                // so this branch sets offset and recordCount to 250, and the loop ends after three
                // rows.
                if (offsetCount > 0 && offsetCount < apiLimit)
                {
                    //if we receive less records than our limit, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
                else if (requestTotalCount == false && offsetCount > 0 && offsetCount == apiLimit)
                {
                    //We can make good assumptions about what will be a good value....
                    recordCount = offset + 1;
                }
                else if (offsetCount == 0)
                {
                    // With a total requested, an empty page is raised as an error. The catch
                    // records the message in ERROR and stops the loop. Otherwise a Total-Count
                    // above the records actually returned would leave offset below recordCount and
                    // repeat the same request.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    //If we get nothing back, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the request, the header parsing or the branch logic lands here.
                // Records gathered from earlier pages are kept and returned.
                dr["ERROR"] = ex.Message;
                // The failed page adds no records.
                offset = recordCount;  //stop looping after error
            }
            finally
            {
                // Runs on success and on failure, so every row carries the last HTTP status seen,
                // or -1 if none was seen.
                dr["ERROR_CODE"] = ralvobexApiResult.ToString();
            }

            // Labels the row with the method name plus only the filters that were supplied. For
            // example, stateId "123" alone gives "QueryStudentEarlyLearningProgramAssociations:
            // for stateId: 123".
            dr["ERROR_STU"] = "QueryStudentEarlyLearningProgramAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            // These are per-page values from the headers. After a failed page they can still hold
            // the previous page's values.
            dr["API_RunDuration"] = elapsed;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw2.ElapsedMilliseconds.ToString();

            // Restarted after being read, so the next row's ZENRETIX_RunDuration excludes this
            // page.
            sw2.Restart();

            // Appends the row to dt_detail under the early learning resource type, with
            // offsetCount as this page's record count. That count is 0 when the request failed
            // before the count was read.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Ralvobex_Ne__Student_Early_Learning_Program_Association, "Get", ref dt_detail, "QueryStudentEarlyLearningProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 39938, offsetCount);
        } while (offset < recordCount);

        // One summary line after the loop, with the total records gathered and the summed API time
        // and retries. The last argument is only the time since the final restart.
        addSummaryLineToDetail("Query of Student Early Learning Program Associations results count:" + retRecs.Count, ref dt_detail,
            RalvoBexResourceTypes.Ralvobex_Ne__Student_Early_Learning_Program_Association, "004", false, elapsedtotal.ToString(), retriestotal.ToString(), "",
            sw2.ElapsedMilliseconds.ToString());

        // The list is partial when a later page failed, and that failure is visible only in
        // dt_detail.
        return retRecs;
    }

    //DataFactory support//ODS /Education Organizations/
    private static List<RalvoBexModelsV7.Resources.RalvoBexStudentEducationOrganizationAssociation>
          QueryStudentEducationOrganizationAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
            string stateId, int? educationOrganizationId = null, string id = null, string student_name = null)
    {
        // Per-page timing, restarted after each row, as in the early learning query.
        Stopwatch sw2 = Stopwatch.StartNew();
        // Client for the education organization association resource, built from the v7
        // configuration.
        RalvoBexApiV7ClientApi.StudentEducationOrganizationAssociationsApi api = new RalvoBexApiV7ClientApi.StudentEducationOrganizationAssociationsApi(clientConfigV7);

        int ralvobexApiResult = -1;


        // stateId is a required parameter here, but a null or empty value is still forwarded as
        // studentUniqueId and left out of the row label.
        int offset = 0;
        int limit = apiLimit;
        string totalCount = "";
        Dictionary<String, String> apiHeaders;
        int recordCount = 0;


        List<RalvoBexModelsV7.Resources.RalvoBexStudentEducationOrganizationAssociation> retRecs = new List<RalvoBexModelsV7.Resources.RalvoBexStudentEducationOrganizationAssociation>();

        String elapsed = "";
        String retries = "";
        String httpStatusCodes = "";
        int elapsedtotal = 0;
        int retriestotal = 0;


        do
        {
            DataRow dr = dt_detail.NewRow();

            int offsetCount = 0;

            try
            {
                // Filters by student, education organization and record id. This endpoint takes no
                // program filters.
                var resource = api.GetStudentEducationOrganizationAssociationsWithHttpInfo(offset: offset, limit: limit, totalCount: requestTotalCount,
                    educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId), studentUniqueId: stateId,
                    id: id);


                ralvobexApiResult = resource.StatusCode;
                apiHeaders = (Dictionary<String, String>)resource.Headers;
                offsetCount = resource.Data.Count();
                // Total-Count when present, otherwise the running count after this page, so a
                // header-less partial page ends the loop.
                if (apiHeaders.TryGetValue("Total-Count", out totalCount))
                    recordCount = int.Parse(totalCount);
                else
                    recordCount = retRecs.Count + offsetCount;
                apiHeaders?.TryGetValue("ElapsedMilliseconds", out elapsed);
                apiHeaders?.TryGetValue("RetriesInvoked", out retries);
                apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                elapsedtotal += int.Parse(elapsed);
                retriestotal += int.Parse(retries);

                retRecs.AddRange(resource.Data);
                offset = retRecs.Count;

                // Worked case with a total requested and apiLimit 100. Total-Count 150 sets
                // recordCount to 150. Page 1 returns 100, none of these branches fire, and 100 <
                // 150 continues. Page 2 returns 50, so this branch ends the loop at 150.
                if (offsetCount > 0 && offsetCount < apiLimit)
                {
                    //if we receive less records than our limit, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
                else if (requestTotalCount == false && offsetCount > 0 && offsetCount == apiLimit)
                {
                    //We can make good assumptions about what will be a good value....
                    recordCount = offset + 1;
                }
                else if (offsetCount == 0)
                {
                    // A requested total followed by an empty page is reported as an error rather
                    // than as an empty result, whatever the header said.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    //If we get nothing back, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
            }
            catch (Exception ex)
            {
                dr["ERROR"] = ex.Message;
                // On a first-page failure recordCount is still 0, so the loop ends and an empty
                // list is returned.
                offset = recordCount;  //stop looping after error
            }
            finally
            {
                dr["ERROR_CODE"] = ralvobexApiResult.ToString();
            }

            // The label lists id when one is given, in place of the program filters the other
            // queries report.
            dr["ERROR_STU"] = "QueryStudentEducationOrganizationAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            dr["API_RunDuration"] = elapsed;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw2.ElapsedMilliseconds.ToString();

            sw2.Restart();

            // Tags the row with the education organization association resource type and this
            // method's name, together with the page's record count.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Ralvobex_Ne__Student_Education_Organization_Association, "Get", ref dt_detail, "QueryStudentEducationOrganizationAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40040, offsetCount);
        } while (offset < recordCount);

        // The summary covers all pages, with totals summed from each page's headers.
        addSummaryLineToDetail("Query of Student Education Organization Association results count:" + retRecs.Count, ref dt_detail,
            RalvoBexResourceTypes.Ralvobex_Ne__Student_Education_Organization_Association, "004", false, elapsedtotal.ToString(), retriestotal.ToString(), "",
            sw2.ElapsedMilliseconds.ToString());

        // Records from every successful page, in the order they were received.
        return retRecs;
    }



    //DataFactory support//ODS /People/
    private static List<RalvoBexModelsV7.Resources.RalvoBexStudentHomelessProgramAssociation>
        QueryStudentHomelessProgramAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        // Same paging, header handling and per-page reporting as the early learning query, applied
        // to homeless program associations.
        Stopwatch sw2 = Stopwatch.StartNew();
        RalvoBexApiV7ClientApi.StudentHomelessProgramAssociationsApi api = new RalvoBexApiV7ClientApi.StudentHomelessProgramAssociationsApi(clientConfigV7);

        int ralvobexApiResult = -1;


        int offset = 0;
        int limit = apiLimit;
        string totalCount = "";
        Dictionary<String, String> apiHeaders;
        int recordCount = 0;


        List<RalvoBexModelsV7.Resources.RalvoBexStudentHomelessProgramAssociation> retRecs = new List<RalvoBexModelsV7.Resources.RalvoBexStudentHomelessProgramAssociation>();

        String elapsed = "";
        String retries = "";
        String httpStatusCodes = "";
        int elapsedtotal = 0;
        int retriestotal = 0;


        do
        {
            DataRow dr = dt_detail.NewRow();

            int offsetCount = 0;

            try
            {
                // Takes the same filter set as the early learning query: program name, program
                // type descriptor, education organization and student.
                var resource = api.GetStudentHomelessProgramAssociationsWithHttpInfo(offset: offset, limit: limit, totalCount: requestTotalCount,
                    programName: programName, programTypeDescriptor: programTypeDescriptor,
                    educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId), studentUniqueId: stateId);

                ralvobexApiResult = resource.StatusCode;
                apiHeaders = (Dictionary<String, String>)resource.Headers;
                offsetCount = resource.Data.Count();
                // A header total replaces any earlier estimate on each page, so a changing
                // Total-Count changes where the loop stops.
                if (apiHeaders.TryGetValue("Total-Count", out totalCount))
                    recordCount = int.Parse(totalCount);
                else
                    recordCount = retRecs.Count + offsetCount;
                apiHeaders?.TryGetValue("ElapsedMilliseconds", out elapsed);
                apiHeaders?.TryGetValue("RetriesInvoked", out retries);
                apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                elapsedtotal += int.Parse(elapsed);
                retriestotal += int.Parse(retries);

                retRecs.AddRange(resource.Data);
                offset = retRecs.Count;

                // A page shorter than apiLimit ends the loop without another request, even if
                // Total-Count claimed more.
                if (offsetCount > 0 && offsetCount < apiLimit)
                {
                    //if we receive less records than our limit, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
                else if (requestTotalCount == false && offsetCount > 0 && offsetCount == apiLimit)
                {
                    //We can make good assumptions about what will be a good value....
                    recordCount = offset + 1;
                }
                else if (offsetCount == 0)
                {
                    // An empty page with a requested total goes to the catch, which stops the
                    // loop.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    //If we get nothing back, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
            }
            catch (Exception ex)
            {
                dr["ERROR"] = ex.Message;
                // Ends the do-while, and the failed page contributes nothing.
                offset = recordCount;  //stop looping after error
            }
            finally
            {
                dr["ERROR_CODE"] = ralvobexApiResult.ToString();
            }

            // The label prefix here is QueryRalvoBexStudentHomelessProgramAssociations, while the
            // name passed with the row below is QueryStudentHomelessProgramAssociations. Searching
            // the report by name needs both.
            dr["ERROR_STU"] = "QueryRalvoBexStudentHomelessProgramAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            dr["API_RunDuration"] = elapsed;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw2.ElapsedMilliseconds.ToString();

            sw2.Restart();

            // Tags the row with the homeless program association resource type and this page's
            // record count.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Ralvobex_Ne__Student_Homeless_Program_Association, "Get", ref dt_detail, "QueryStudentHomelessProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40145, offsetCount);
        } while (offset < recordCount);

        // The summary takes the summed API time and retries, and the elapsed time since the final
        // restart.
        addSummaryLineToDetail("Query of Student Homeless Program Associations results count:" + retRecs.Count, ref dt_detail,
            RalvoBexResourceTypes.Ralvobex_Ne__Student_Homeless_Program_Association, "004", false, elapsedtotal.ToString(), retriestotal.ToString(), "",
            sw2.ElapsedMilliseconds.ToString());

        // The list can be partial when a later page failed.
        return retRecs;
    }

    /// <summary>
    /// Fetches every language instruction program association that matches the filters, page by
    /// page, using the same loop and reporting as the homeless and early learning queries, and
    /// returns the gathered records.
    /// </summary>
    private static List<RalvoBexModelsV7.Resources.RalvoBexStudentLanguageInstructionProgramAssociation>
            QueryStudentLanguageInstructionProgramAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
            string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        // Per-page timing for the language instruction query, restarted after each detail row.
        Stopwatch sw2 = Stopwatch.StartNew();
        RalvoBexApiV7ClientApi.StudentLanguageInstructionProgramAssociationsApi api = new RalvoBexApiV7ClientApi.StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);

        int ralvobexApiResult = -1;


        int offset = 0;
        int limit = apiLimit;
        string totalCount = "";
        Dictionary<String, String> apiHeaders;
        int recordCount = 0;


        List<RalvoBexModelsV7.Resources.RalvoBexStudentLanguageInstructionProgramAssociation> retRecs = new List<RalvoBexModelsV7.Resources.RalvoBexStudentLanguageInstructionProgramAssociation>();

        String elapsed = "";
        String retries = "";
        String httpStatusCodes = "";
        int elapsedtotal = 0;
        int retriestotal = 0;


        do
        {
            DataRow dr = dt_detail.NewRow();

            int offsetCount = 0;

            try
            {
                // Filters are forwarded as given. educationOrganizationId is widened to long? so
                // null still omits it.
                var resource = api.GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset: offset, limit: limit, totalCount: requestTotalCount,
                    programName: programName, programTypeDescriptor: programTypeDescriptor,
                    educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId),
                    studentUniqueId: stateId);

                ralvobexApiResult = resource.StatusCode;
                apiHeaders = (Dictionary<String, String>)resource.Headers;
                offsetCount = resource.Data.Count();
                if (apiHeaders.TryGetValue("Total-Count", out totalCount))
                    recordCount = int.Parse(totalCount);
                else
                    recordCount = retRecs.Count + offsetCount;
                apiHeaders?.TryGetValue("ElapsedMilliseconds", out elapsed);
                apiHeaders?.TryGetValue("RetriesInvoked", out retries);
                apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                elapsedtotal += int.Parse(elapsed);
                retriestotal += int.Parse(retries);

                retRecs.AddRange(resource.Data);
                offset = retRecs.Count;

                // Three cases: a short non-empty page stops the loop. A full page with no total
                // requested extends recordCount by one to force another request. An empty page
                // stops the loop or, with a total requested, raises an error.
                if (offsetCount > 0 && offsetCount < apiLimit)
                {
                    //if we receive less records than our limit, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
                else if (requestTotalCount == false && offsetCount > 0 && offsetCount == apiLimit)
                {
                    //We can make good assumptions about what will be a good value....
                    recordCount = offset + 1;
                }
                else if (offsetCount == 0)
                {
                    // The exception message becomes the row's ERROR value through the catch below.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    //If we get nothing back, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
            }
            catch (Exception ex)
            {
                dr["ERROR"] = ex.Message;
                // Keeps the records from earlier pages and ends the loop.
                offset = recordCount;  //stop looping after error
            }
            finally
            {
                dr["ERROR_CODE"] = ralvobexApiResult.ToString();
            }

            // The label prefix reads QueryRalvoBexStudentLanguageInstructionProgramAssociations,
            // which differs from the method name passed to the report row.
            dr["ERROR_STU"] = "QueryRalvoBexStudentLanguageInstructionProgramAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            dr["API_RunDuration"] = elapsed;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw2.ElapsedMilliseconds.ToString();

            sw2.Restart();

            // Tags the row with the language instruction resource type, spelled as declared, and
            // this page's record count.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Ralvobex_Ne__Student_Language_Instuction_Program_Association, "Get", ref dt_detail, "QueryStudentLanguageInstructionProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40250, offsetCount);
        } while (offset < recordCount);

        // One line that summarises all pages of the language instruction query.
        addSummaryLineToDetail("Query of Student Language Instruction Program Associations results count:" + retRecs.Count, ref dt_detail,
            RalvoBexResourceTypes.Ralvobex_Ne__Student_Language_Instuction_Program_Association, "004", false, elapsedtotal.ToString(), retriestotal.ToString(), "",
            sw2.ElapsedMilliseconds.ToString());

        // Records from every successful page, in the order they were received.
        return retRecs;
    }

    //DataFactory support//ODS /PeopleDEPRECATED/

    private static List<RalvoBexModelsV6.Resources.RalvoBexStudentParentAssociation>
          QueryStudentParentAssociations_v6(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
          string stateId = null, string student_name = null, string parentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null,
          Boolean? emergencyContactStatus = null, Boolean? legalGuardian = null, Boolean? livesWith = null, Boolean? primaryContactStatus = null, string id = null)
    {
        // Per-page timing for the parent association query, restarted after each row.
        Stopwatch sw2 = Stopwatch.StartNew();
        // Uses the v6 client and v6 models, built from the same Configuration object the v7
        // queries take.
        RalvoBexApiV6ClientApi.StudentParentAssociationsApi api = new RalvoBexApiV6ClientApi.StudentParentAssociationsApi(clientConfigV7);

        // Stays -1 unless a response is read.
        int ralvobexApiResult = -1;


        int offset = 0;
        int limit = apiLimit;
        string totalCount = "";
        Dictionary<String, String> apiHeaders;
        int recordCount = 0;


        List<RalvoBexModelsV6.Resources.RalvoBexStudentParentAssociation> retRecs = new List<RalvoBexModelsV6.Resources.RalvoBexStudentParentAssociation>();

        String elapsed = "";
        String retries = "";
        String httpStatusCodes = "";
        int elapsedtotal = 0;
        int retriestotal = 0;


        do
        {
            DataRow dr = dt_detail.NewRow();

            int offsetCount = 0;

            try
            {
                // Forwards each filter, including the nullable booleans and contactPriority. A
                // null filter is passed as null.
                var resource = api.GetStudentParentAssociationsWithHttpInfo(offset: offset, limit: limit, totalCount: requestTotalCount,
                    parentUniqueId: parentUniqueId, studentUniqueId: stateId, relationDescriptor: relationDescriptor, contactPriority: contactPriority,
                    contactRestrictions: contactRestrictions, emergencyContactStatus: emergencyContactStatus, id: id, legalGuardian: legalGuardian,
                    livesWith: livesWith, primaryContactStatus: primaryContactStatus);


                ralvobexApiResult = resource.StatusCode;
                apiHeaders = (Dictionary<String, String>)resource.Headers;
                offsetCount = resource.Data.Count();
                // Same header rule as the v7 queries: Total-Count when present, otherwise the
                // running count.
                if (apiHeaders.TryGetValue("Total-Count", out totalCount))
                    recordCount = int.Parse(totalCount);
                else
                    recordCount = retRecs.Count + offsetCount;
                apiHeaders?.TryGetValue("ElapsedMilliseconds", out elapsed);
                apiHeaders?.TryGetValue("RetriesInvoked", out retries);
                apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                elapsedtotal += int.Parse(elapsed);
                retriestotal += int.Parse(retries);

                retRecs.AddRange(resource.Data);
                offset = retRecs.Count;

                // The stop and continue rules match the v7 queries, so a short page ends the loop.
                if (offsetCount > 0 && offsetCount < apiLimit)
                {
                    //if we receive less records than our limit, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
                else if (requestTotalCount == false && offsetCount > 0 && offsetCount == apiLimit)
                {
                    //We can make good assumptions about what will be a good value....
                    recordCount = offset + 1;
                }
                else if (offsetCount == 0)
                {
                    // An empty page with a requested total goes to the catch and stops the loop.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    //If we get nothing back, we know that there can't be any more.  saves time.
                    offset = recordCount = retRecs.Count;
                }
            }
            catch (Exception ex)
            {
                dr["ERROR"] = ex.Message;
                // Ends the loop after a failure, and the failed page adds no records.
                offset = recordCount;  //stop looping after error
            }
            finally
            {
                dr["ERROR_CODE"] = ralvobexApiResult.ToString();
            }

            // This label names stateId as studentUniqueId and renders each nullable filter with
            // ToString, so a true legalGuardian reads " for legalGuardian: True".
            dr["ERROR_STU"] = "QueryStudentParentAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for studentUniqueId: " + stateId)
                + (string.IsNullOrEmpty(parentUniqueId) ? "" : " for parentUniqueId: " + parentUniqueId)
                + (string.IsNullOrEmpty(relationDescriptor) ? "" : " for relationDescriptor: " + relationDescriptor)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (contactPriority == null ? "" : " for contactPriority: " + contactPriority.ToString())
                + (contactRestrictions == null ? "" : " for contactRestrictions: " + contactRestrictions.ToString())
                + (emergencyContactStatus == null ? "" : " for emergencyContactStatus: " + emergencyContactStatus.ToString())
                + (primaryContactStatus == null ? "" : " for primaryContactStatus: " + primaryContactStatus.ToString())
                + (legalGuardian == null ? "" : " for legalGuardian: " + legalGuardian.ToString())
                + (livesWith == null ? "" : " for livesWith: " + livesWith.ToString());


            dr["API_RunDuration"] = elapsed;
            dr["RetriesInvoked"] = retries;
            dr["HttpStatusCodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw2.ElapsedMilliseconds.ToString();

            sw2.Restart();

            // Tags the row with the parent association resource type and the _v6 method name.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Ralvobex_Ne__Student_Parent_Association, "Get", ref dt_detail, "QueryStudentParentAssociations_v6", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40374, offsetCount);
        } while (offset < recordCount);

        // The summary counts all parent association records gathered across pages.
        addSummaryLineToDetail("Query of Student Parent Association results count:" + retRecs.Count, ref dt_detail,
            RalvoBexResourceTypes.Ralvobex_Ne__Student_Parent_Association, "004", false, elapsedtotal.ToString(), retriestotal.ToString(), "",
            sw2.ElapsedMilliseconds.ToString());

        // The v6 model list, possibly partial when a later page failed.
        return retRecs;
    }
}
