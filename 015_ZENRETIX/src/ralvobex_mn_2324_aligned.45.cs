/*
 * Fetches student association records from the MN SDK endpoints one page at a time and logs each
 * page request as a row in a report table the caller supplies. Each Query method builds its
 * endpoint client from the given configuration. It then loops, calling the WithHttpInfo variant
 * with a running offset and the class-level apiLimit and requestTotalCount values, appends each
 * page to a result list, and reads timing and retry figures from the response headers. After the
 * loop it adds one summary line with the totals and returns the list. The early-education and
 * education-organization queries rely on the Total-Count header to stop paging, while the cohort
 * and discipline-incident queries also stop on a short page. Errors raised while fetching a page
 * are caught, written to that page's row, and end the loop, so callers receive whatever was
 * gathered before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Diagnostics;
using Telerik.Web.UI;
using Telerik.Charting;
using System.Xml.Serialization;
using Newtonsoft.Json;
using HtmlAgilityPack;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

   /// <summary>
   /// Returns the early-education program associations that match the supplied filters, passing
   /// null filters to the endpoint as null. studentName is never sent to the API and only labels
   /// the report rows. dt_detail is taken by ref so it can be handed on by ref to the reporting
   /// helpers, which append a row for each page and a final summary line.
   /// </summary>
   private static List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation> QueryStudentEarlyEducationProgramAssociations(
      RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
      , ref System.Data.DataTable dt_detail
      , DateTime? beginDate = null
      , int? educationOrganizationId = null
      , int? programEducationOrganizationId = null
      , string programName = null
      , string programTypeDescriptor = null
      , string studentUniqueId = null
      , string calendarCode = null
      , int? schoolId = null
      , int? schoolYear = null
      , string snapshotIdentifier = null
      , string studentName = null
   )
   {
      // Started once and never restarted in this method, so each row's ZENRETIX_RunDuration and
      // the summary's elapsed time are cumulative from the start of the method.
      Stopwatch sw = Stopwatch.StartNew();

      var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEarlyEducationProgramAssociationsApi(clientConfigV7);
      // Stays -1 until a response arrives, so if the first call throws before returning, its row
      // reports -1. A later failed call reports the previous page's status instead.
      var statusCode = -1;
      // Counts the records gathered so far. Each request asks for the page that starts here, and
      // the loop runs while this is below totalFound.
      int offset = 0;

      string Total_Count = "";
      int totalFound = 0;
      Dictionary<string, string> headers = new Dictionary<string, string>();
      // Accumulates every page. The returned list and the summary count both come from here.
      var retVal = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation>();

      // Hold the most recent header values as text. They are copied into each row, but only
      // duration and retries are parsed and summed.
      string API_Duration = "";
      string Retries_Invoked = "";
      string HTTP_Statuses = "";

      // Totals that are reported only on the summary line. Individual rows get the raw per-page
      // strings.
      int SumAPI_Duration = 0;
      int SumRetries_Invoked = 0;

      // A do loop guarantees at least one request even though totalFound starts at 0.
      do
      {
         // One detail row per page request, filled in whether the page succeeded or failed.
         System.Data.DataRow dr_detail_data = dt_detail.NewRow();

         try
         {
            // Offset, page size, two nulls and the total-count flag come first, then the filters.
            // Several of the filters are nullable ints or strings, so swapping two of the same
            // type would still compile. Keep them in step with the SDK signature.
            var response = apiInstance.GetStudentEarlyEducationProgramAssociationsWithHttpInfo(
               offset
               , apiLimit
                  , null
                  , null
               , requestTotalCount
                  , beginDate
                  , educationOrganizationId
                  , programEducationOrganizationId
                  , programName
                  , programTypeDescriptor
                  , studentUniqueId
                  , calendarCode
                  , schoolId
                  , schoolYear
                  , null
                  , snapshotIdentifier
               );
            statusCode = response.StatusCode;

            // The header collection is cast to a concrete Dictionary so that TryGetValue can be
            // used. The same dictionary supplies the Total-Count lookup and the timing values
            // below.
            headers = (Dictionary<string, string>)response.Headers;

            // Uses the server's Total-Count when the header is present. Without it, the target is
            // set one past what has been gathered, so paging continues until an empty page
            // arrives. For example, with 40 records held and a 25-record page, totalFound becomes
            // 66 and offset becomes 65, so another request follows.
            totalFound = headers.TryGetValue("Total-Count", out Total_Count)
               ? int.Parse(Total_Count) : retVal.Count + response.Data.Count + 1;

            // TryGetValue assigns its out argument on every call, so these strings reflect the
            // current response's headers.
            headers?.TryGetValue("ElapsedMilliseconds", out API_Duration);
            headers?.TryGetValue("RetriesInvoked", out Retries_Invoked);
            headers?.TryGetValue("HttpStatusCodes", out HTTP_Statuses);
            // Adds to the running totals for the summary line. A value that is not an integer
            // throws here and goes to the catch, which ends the loop before this page's records
            // are added.
            SumAPI_Duration += int.Parse(API_Duration);
            SumRetries_Invoked += int.Parse(Retries_Invoked);

            retVal.AddRange(response.Data);
            // The next request starts after everything gathered so far, so offset follows retVal
            // rather than page arithmetic.
            offset = retVal.Count();

            // Offset Count for Total_Count lies, which it does.
            if (offset < totalFound && response.Data.Count == 0)
            {
               // An empty page while the target says more records remain means the target cannot
               // be reached. Throwing routes to the catch, which records the message and ends
               // paging. This is also how the loop ends when the Total-Count header is absent,
               // because the estimate always sits one above offset.
               throw new Exception("Total Count Header cannot be trusted.");
            }
         }
         catch (Exception e)
         {
            // The exception text becomes the row's ERROR, so a failed page appears in the report
            // instead of propagating to the caller.
            dr_detail_data["ERROR"] = e.Message;
            // If the first request fails, totalFound is still 0, so offset becomes 0 and the loop
            // condition is false as well.
            offset = totalFound; //force exiting the do loop
         }
         finally
         {
            // Runs on success and failure alike, so every row carries a status code.
            dr_detail_data["ERROR_CODE"] = statusCode.ToString();
         }

         // Lists only the filters that were supplied. For example, schoolId 12 alone gives
         // "QueryStudentEarlyEducationProgramAssociations: for schoolId: 12".
         dr_detail_data["ERROR_STU"] = "QueryStudentEarlyEducationProgramAssociations:"
            + (!string.IsNullOrEmpty(studentName) ? " for student: " + studentName : "")
            + (!string.IsNullOrEmpty(studentUniqueId) ? " for stateId: " + studentUniqueId : "")
            + (!beginDate.HasValue ? "" : " for beginDate: " + beginDate)
            + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
            + (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId)
            + (!string.IsNullOrEmpty(programName) ? " for programName: " + programName : "")
            + (!string.IsNullOrEmpty(programTypeDescriptor) ? " for programTypeDescriptor: " + programTypeDescriptor : "")
            + (!string.IsNullOrEmpty(calendarCode) ? " for calendarCode: " + calendarCode : "")
            + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId)
            + (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear)
            + (!string.IsNullOrEmpty(snapshotIdentifier) ? " for snapshotIdentifier: " + snapshotIdentifier : "")
         ;
         // Copied as text from the most recent headers read. If a call failed before its headers
         // were read, these keep the previous page's values, or empty strings on the first page.
         dr_detail_data["API_RunDuration"] = API_Duration;
         dr_detail_data["RetriesInvoked"] = Retries_Invoked;
         dr_detail_data["HttpStatusCodes"] = HTTP_Statuses;
         // Elapsed time since the method began, not time for this page alone, because sw is not
         // restarted here.
         dr_detail_data["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); //ZENRETIX Duration
         // Appends the filled row to dt_detail under the early-education resource type and the Get
         // action, tagged with this method's name. No per-page row count is passed.
         IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_data, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociations, IxteZa.Reporting.Actions.Get, ref dt_detail, "QueryStudentEarlyEducationProgramAssociations");

      } while (offset < totalFound);

      // One line after paging that holds the final record count, the summed API duration and
      // retries, and the total elapsed time as the last argument.
      IxteZa.Reporting.addSummaryLineToDetail("Query of StudentEarlyEducationProgramAssociations results count:" + retVal.Count.ToString()
            , ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociations, "004", false,
            SumAPI_Duration.ToString(), SumRetries_Invoked.ToString(), "", sw.ElapsedMilliseconds.ToString());


      // Holds everything gathered up to the end of paging, including partial results when a later
      // page failed.
      return retVal;
   }

   /// <summary>
   /// Returns cohort associations for the given filters, with student_name used only to label
   /// report rows. Unlike the early-education query, this one counts the records in each page and
   /// can stop on a short page without needing Total-Count.
   /// </summary>
   private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentCohortAssociation> QueryStudentCohortAssociations(
      RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
      , ref DataTable dt_detail
      , string cohortIdentifier = null
      , int? educationOrganizationId = null
      , string stateId = null
      , string student_name = null
      , string id = null
   )
   {
      // Restarted after each row below, so each row's ZENRETIX_RunDuration covers that page alone.
      // The summary's last value covers only the time after the final row.
      Stopwatch sw = Stopwatch.StartNew();

      var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentCohortAssociationsApi(clientConfigV7);
      var statusCode = -1;
      int offset = 0;

      string Total_Count = "";
      int totalFound = 0;
      Dictionary<string, string> headers = new Dictionary<string, string>();
      var retVal = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentCohortAssociation>();

      string API_Duration = "";
      string Retries_Invoked = "";
      string HTTP_Statuses = "";

      int SumAPI_Duration = 0;
      int SumRetries_Invoked = 0;

      do
      {
         System.Data.DataRow dr_detail_data = dt_detail.NewRow();
         // Reset for each page, so a page whose call threw reports 0 rows to the reporting helper.
         int returned_rows = 0;
         try
         {
            // Only cohortIdentifier, educationOrganizationId, stateId and id are sent after the
            // paging arguments, and the nulls leave the other parameters unset. Several of these
            // arguments are strings, so their positions must match the SDK signature.
            var response = apiInstance.GetStudentCohortAssociationsWithHttpInfo(
               offset
               , apiLimit
                  , null
                  , null
               , requestTotalCount
                  , null
               , cohortIdentifier
               , educationOrganizationId
               , stateId
                  , null
               , id
                  , null
               );
            statusCode = response.StatusCode;
            returned_rows = response.Data.Count;

            headers = (Dictionary<string, string>)response.Headers;

            // Without Total-Count, the target equals what has been gathered, so offset equals
            // totalFound after AddRange. The branches below then decide whether to keep going.
            totalFound = headers.TryGetValue("Total-Count", out Total_Count)
               ? int.Parse(Total_Count) : retVal.Count + returned_rows;

            headers?.TryGetValue("ElapsedMilliseconds", out API_Duration);
            headers?.TryGetValue("RetriesInvoked", out Retries_Invoked);
            headers?.TryGetValue("HttpStatusCodes", out HTTP_Statuses);
            SumAPI_Duration += int.Parse(API_Duration);
            SumRetries_Invoked += int.Parse(Retries_Invoked);

            retVal.AddRange(response.Data);
            offset = retVal.Count();

            // Offset Count for Total_Count lies, which it does.
            if (returned_rows > 0 && returned_rows < apiLimit)//returned less than requested, we are done
            {               
                  // A page shorter than apiLimit is taken as the last one whatever Total-Count
                  // says. For example, with apiLimit 100 and 250 records, pages of 100, 100 and 50
                  // arrive, and the 50 ends the loop with offset and totalFound both at 250.
                  offset = totalFound = retVal.Count();
            }
            else if ( !requestTotalCount && returned_rows > 0 && returned_rows == apiLimit) // requested but no total count and returned max requested (no total count available)	
            {
                  // When no count was requested and a full page came back, the target is pushed
                  // one past offset to force another request. With exactly 200 records and
                  // apiLimit 100, the third request returns nothing and the empty-page branch ends
                  // the loop.
                  totalFound = offset + 1;// continue do loop in case more records available
            }
            else if(returned_rows == 0)// no data returned, skip things.
            {
                  if (requestTotalCount)// was asking for a total count header, but didn't get the header, so throw exception.
                  {
                     // An empty page while a count was requested is treated as an unreliable count
                     // and passed to the catch, which logs the message and stops paging.
                     throw new Exception("Total Count Header cannot be trusted.");
                  }
                  else //force exiting the do loop, hopefully we won't get here anyway since we would have had to check for no data returned if API didn't supply the total Count header
                  {
                     // Setting both values to the gathered count ends the loop without recording
                     // an error on the row.
                     offset = totalFound = retVal.Count(); 
                  }
            }
         }
         catch (Exception e)
         {
            dr_detail_data["ERROR"] = e.Message;
            // Whatever target was last set, making offset equal to it ends the loop after this row
            // is logged.
            offset = totalFound; //force exiting the do loop
         }
         finally
         {
            // Records -1 if no response has arrived yet, otherwise the latest status.
            dr_detail_data["ERROR_CODE"] = statusCode.ToString();
         }

         dr_detail_data["ERROR_STU"] = "QueryStudentCohortAssociations:"
            + (!string.IsNullOrEmpty(student_name) ? " for student: " + student_name : "")
            + (!string.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "")
            + (!string.IsNullOrEmpty(cohortIdentifier) ? " for cohortIdentifier: " + cohortIdentifier : "")
            + (!string.IsNullOrEmpty(id) ? " for id: " + id : "")
            + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
         ;
         dr_detail_data["API_RunDuration"] = API_Duration;
         dr_detail_data["RetriesInvoked"] = Retries_Invoked;
         dr_detail_data["HttpStatusCodes"] = HTTP_Statuses;
         dr_detail_data["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); //ZENRETIX Duration
         // Restarting after the duration is captured means the next page is timed on its own.
         sw.Restart();
         // Unlike the early-education call, this one passes returned_rows after an empty string
         // and 0, so the reporting helper receives the number of records this page produced.
         IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_data, IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation, IxteZa.Reporting.Actions.Get, ref dt_detail, "QueryStudentCohortAssociations", "", 0, returned_rows);
      } while (offset < totalFound);

      // The summary's count is the full list size, while its elapsed-time argument reflects only
      // the time since the last restart.
      IxteZa.Reporting.addSummaryLineToDetail("Query of Student Cohort Associations results count:" + retVal.Count.ToString()
            , ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation, "004", false,
            SumAPI_Duration.ToString(), SumRetries_Invoked.ToString(), "", sw.ElapsedMilliseconds.ToString());


      // Contains every record gathered, even when paging stopped early on an error.
      return retVal;
   }

   /// <summary>
   /// Uses the same short-page paging as the cohort query, here for discipline-incident behavior
   /// associations filtered by incident, school and student state id. student_name only labels the
   /// report rows.
   /// </summary>
   private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> QueryStudentDisciplineIncidentBehaviorAssociations(
      RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
      , ref DataTable dt_detail
      , string incident_id = null
      , string stateId = null
      , string student_name = null
      , int? schoolId = null
   )
   {
      // Restarted after each row, so per-row durations are per page, as in the cohort query.
      Stopwatch sw = Stopwatch.StartNew();

      var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
      var statusCode = -1;
      int offset = 0;

      string Total_Count = "";
      int totalFound = 0;
      Dictionary<string, string> headers = new Dictionary<string, string>();
      var retVal = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation>();

      string API_Duration = "";
      string Retries_Invoked = "";
      string HTTP_Statuses = "";

      int SumAPI_Duration = 0;
      int SumRetries_Invoked = 0;

      do
      {
         System.Data.DataRow dr_detail_data = dt_detail.NewRow();
         int returned_rows = 0;
         try
         {
            // incident_id, schoolId and stateId are the only filters sent. A null sits between the
            // total-count flag and incident_id, so keep these positions in step with the SDK
            // signature.
            var response = apiInstance.GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(
               offset
               , apiLimit
                  , null
                  , null
               , requestTotalCount
                  , null
                  , incident_id
                  , schoolId
                  , stateId
                  , null
            , null
                  , null
               );
            statusCode = response.StatusCode;
            returned_rows = response.Data.Count;

            headers = (Dictionary<string, string>)response.Headers;

            // Falls back to the gathered count when Total-Count is missing, which leaves the
            // decision to continue to the branches below.
            totalFound = headers.TryGetValue("Total-Count", out Total_Count)
               ? int.Parse(Total_Count) : retVal.Count + returned_rows;

            headers?.TryGetValue("ElapsedMilliseconds", out API_Duration);
            headers?.TryGetValue("RetriesInvoked", out Retries_Invoked);
            headers?.TryGetValue("HttpStatusCodes", out HTTP_Statuses);
            SumAPI_Duration += int.Parse(API_Duration);
            SumRetries_Invoked += int.Parse(Retries_Invoked);

            retVal.AddRange(response.Data);
            offset = retVal.Count();

            // Offset Count for Total_Count lies, which it does.
            if (returned_rows > 0 && returned_rows < apiLimit)//returned less than requested, we are done
            {               
                  // A short page ends paging, with offset and totalFound both set to the number of
                  // records gathered.
                  offset = totalFound = retVal.Count();
            }
            else if ( !requestTotalCount && returned_rows > 0 && returned_rows == apiLimit) // requested but no total count and returned max requested (no total count available)	
            {
                  // Requests one more page after a full page when no total count was requested.
                  totalFound = offset + 1;// continue do loop in case more records available
            }
            else if(returned_rows == 0)// no data returned, skip things.
            {
                  if (requestTotalCount)// was asking for a total count header, but didn't get the header, so throw exception.
                  {
                     // Sends an empty page that arrived while a count was requested to the catch,
                     // which stops paging with an error message on the row.
                     throw new Exception("Total Count Header cannot be trusted.");
                  }
                  else //force exiting the do loop, hopefully we won't get here anyway since we would have had to check for no data returned if API didn't supply the total Count header
                  {
                     offset = totalFound = retVal.Count(); 
                  }
            }
         }
         catch (Exception e)
         {
            // Stores the failure on this page's row. The records from earlier pages stay in
            // retVal.
            dr_detail_data["ERROR"] = e.Message;
            offset = totalFound; //force exiting the do loop
         }
         finally
         {
            dr_detail_data["ERROR_CODE"] = statusCode.ToString();
         }

         // The labels here use " Incident#: " and " schoolId#: " without the "for" prefix used
         // elsewhere. For example, incident "7" and school 12 give
         // "QueryStudentDisciplineIncidentBehaviorAssociations: Incident#: 7 schoolId#: 12".
         dr_detail_data["ERROR_STU"] = "QueryStudentDisciplineIncidentBehaviorAssociations:"
            + (!string.IsNullOrEmpty(student_name) ? " for student: " + student_name : "")
            + (!string.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "")
            + (!string.IsNullOrEmpty(incident_id) ? " Incident#: " + incident_id : "")
            + (!schoolId.HasValue ? "" : " schoolId#: " + schoolId.ToString())
         ;
         dr_detail_data["API_RunDuration"] = API_Duration;
         dr_detail_data["RetriesInvoked"] = Retries_Invoked;
         dr_detail_data["HttpStatusCodes"] = HTTP_Statuses;
         dr_detail_data["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); //ZENRETIX Duration
         sw.Restart();
         // Passes this page's returned_rows, so a failed page is logged with 0.
         IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_data, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, IxteZa.Reporting.Actions.Get, ref dt_detail, "QueryStudentDisciplineIncidentBehaviorAssociations", "", 0, returned_rows);
      } while (offset < totalFound);

      // Reported with the summed duration and retries from every successful page.
      IxteZa.Reporting.addSummaryLineToDetail("Total StudentDisciplineIncidentBehaviorAssociation Found :" + retVal.Count.ToString()
            , ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "004", false,
            SumAPI_Duration.ToString(), SumRetries_Invoked.ToString(), "", sw.ElapsedMilliseconds.ToString());


      return retVal;
   }

   /// <summary>
   /// Uses the same paging as the behavior-association query, against the non-offender associations
   /// endpoint. In this signature schoolId comes before student_name, the reverse of the behavior
   /// query, so positional callers must follow this order.
   /// </summary>
   private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> QueryStudentDisciplineIncidentNonOffenderAssociations(
      RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
      , ref DataTable dt_detail
      , string incident_id = null
      , string stateId = null
      , int? schoolId = null
      , string student_name = null
   )
   {
      Stopwatch sw = Stopwatch.StartNew();

      // A separate client type from the behavior query, built from the same configuration.
      var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);
      var statusCode = -1;
      int offset = 0;

      string Total_Count = "";
      int totalFound = 0;
      Dictionary<string, string> headers = new Dictionary<string, string>();
      var retVal = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation>();

      string API_Duration = "";
      string Retries_Invoked = "";
      string HTTP_Statuses = "";

      int SumAPI_Duration = 0;
      int SumRetries_Invoked = 0;

      do
      {
         System.Data.DataRow dr_detail_data = dt_detail.NewRow();
         int returned_rows = 0;
         try
         {
            // Here incident_id follows the total-count flag directly, with no leading null as in
            // the behavior endpoint, and is followed by schoolId and stateId.
            var response = apiInstance.GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(
               offset
               , apiLimit
                  , null
                  , null
               , requestTotalCount
                  , incident_id
                  , schoolId
                  , stateId
                  , null
                  , null
               );
            statusCode = response.StatusCode;
            returned_rows = response.Data.Count;

            headers = (Dictionary<string, string>)response.Headers;

            totalFound = headers.TryGetValue("Total-Count", out Total_Count)
               ? int.Parse(Total_Count) : retVal.Count + returned_rows;

            headers?.TryGetValue("ElapsedMilliseconds", out API_Duration);
            headers?.TryGetValue("RetriesInvoked", out Retries_Invoked);
            headers?.TryGetValue("HttpStatusCodes", out HTTP_Statuses);
            SumAPI_Duration += int.Parse(API_Duration);
            SumRetries_Invoked += int.Parse(Retries_Invoked);

            retVal.AddRange(response.Data);
            offset = retVal.Count();

            // Offset Count for Total_Count lies, which it does.
            if (returned_rows > 0 && returned_rows < apiLimit)//returned less than requested, we are done
            {               
                  // A short page is final, so gathering stops at the current list size.
                  offset = totalFound = retVal.Count();
            }
            else if ( !requestTotalCount && returned_rows > 0 && returned_rows == apiLimit) // requested but no total count and returned max requested (no total count available)	
            {
                  // A full page with no total count requested may not be the last, so the target
                  // is set just past the current offset.
                  totalFound = offset + 1;// continue do loop in case more records available
            }
            else if(returned_rows == 0)// no data returned, skip things.
            {
                  if (requestTotalCount)// was asking for a total count header, but didn't get the header, so throw exception.
                  {
                     throw new Exception("Total Count Header cannot be trusted.");
                  }
                  else //force exiting the do loop, hopefully we won't get here anyway since we would have had to check for no data returned if API didn't supply the total Count header
                  {
                     // An empty page with no count requested ends paging quietly.
                     offset = totalFound = retVal.Count(); 
                  }
            }
         }
         catch (Exception e)
         {
            dr_detail_data["ERROR"] = e.Message;
            offset = totalFound; //force exiting the do loop
         }
         finally
         {
            dr_detail_data["ERROR_CODE"] = statusCode.ToString();
         }

         // Lists only the supplied filters, with a "for" prefix on each, unlike the behavior
         // query's labels.
         dr_detail_data["ERROR_STU"] = "QueryStudentDisciplineIncidentNonOffenderAssociations:"
            + (!string.IsNullOrEmpty(student_name) ? " for student: " + student_name : "")
            + (!string.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "")
            + (!string.IsNullOrEmpty(incident_id) ? " for Incident#: " + incident_id : "")
            + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
         ;
         dr_detail_data["API_RunDuration"] = API_Duration;
         dr_detail_data["RetriesInvoked"] = Retries_Invoked;
         dr_detail_data["HttpStatusCodes"] = HTTP_Statuses;
         dr_detail_data["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); //ZENRETIX Duration
         sw.Restart();
         // Tags the row with the non-offender resource type and this page's record count.
         IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_data, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociations, IxteZa.Reporting.Actions.Get, ref dt_detail, "QueryStudentDisciplineIncidentNonOffenderAssociations", "", 0, returned_rows);
      } while (offset < totalFound);

      // Summed duration and retries cover only pages whose headers were parsed without error.
      IxteZa.Reporting.addSummaryLineToDetail("Query of Student Discipline Incident NonOffender Associations results count:" + retVal.Count.ToString()
            , ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociations, "004", false,
            SumAPI_Duration.ToString(), SumRetries_Invoked.ToString(), "", sw.ElapsedMilliseconds.ToString());


      return retVal;
   }

   /// <summary>
   /// Returns a student's education-organization associations. stateId has no default, so every
   /// call must supply it positionally after dt_detail, though it may still be null. Paging follows
   /// the Total-Count rule of the early-education query, including the estimate one past the
   /// gathered count when the header is missing.
   /// </summary>
   private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation> QueryStudentEducationOrganizationAssociations(
      RalvoBex.MN.Sdk.Client.Configuration clientConfigV7 
      , ref DataTable dt_detail
      , string stateId 
      , int? educationOrganizationId = null
      , string id = null
      , string student_name = null
      , string sexDescriptor = null
      , bool? hispanicLatinoEthnicity = null
   )
   {
      // Not restarted, so row and summary durations are cumulative, as in the early-education
      // query.
      Stopwatch sw = Stopwatch.StartNew();

      var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEducationOrganizationAssociationsApi(clientConfigV7);
      var statusCode = -1;
      int offset = 0;

      string Total_Count = "";
      int totalFound = 0;
      Dictionary<string, string> headers = new Dictionary<string, string>();
      var retVal = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation>();

      string API_Duration = "";
      string Retries_Invoked = "";
      string HTTP_Statuses = "";

      int SumAPI_Duration = 0;
      int SumRetries_Invoked = 0;

      do
      {
         System.Data.DataRow dr_detail_data = dt_detail.NewRow();

         try
         {
            // educationOrganizationId, stateId, sexDescriptor, hispanicLatinoEthnicity and id are
            // sent as filters in this order, and the trailing null leaves one more parameter
            // unset.
            var response = apiInstance.GetStudentEducationOrganizationAssociationsWithHttpInfo(
               offset
               , apiLimit
                  , null
                  , null
               , requestTotalCount
                  , educationOrganizationId
                  , stateId
                  , sexDescriptor
                  , hispanicLatinoEthnicity
                  , id
                  , null
               );
            statusCode = response.StatusCode;

            headers = (Dictionary<string, string>)response.Headers;

            // Same estimate as the early-education query: without the header the target sits one
            // above offset, so paging continues until an empty page meets the check below.
            totalFound = headers.TryGetValue("Total-Count", out Total_Count)
               ? int.Parse(Total_Count) : retVal.Count + response.Data.Count + 1;

            headers?.TryGetValue("ElapsedMilliseconds", out API_Duration);
            headers?.TryGetValue("RetriesInvoked", out Retries_Invoked);
            headers?.TryGetValue("HttpStatusCodes", out HTTP_Statuses);
            SumAPI_Duration += int.Parse(API_Duration);
            SumRetries_Invoked += int.Parse(Retries_Invoked);

            retVal.AddRange(response.Data);
            offset = retVal.Count();

            // Offset Count for Total_Count lies, which it does.
            if (offset < totalFound && response.Data.Count == 0)
            {
               // An empty page that leaves offset below the target ends paging through the catch,
               // with this message on the row.
               throw new Exception("Total Count Header cannot be trusted.");
            }
         }
         catch (Exception e)
         {
            dr_detail_data["ERROR"] = e.Message;
            // Stops after this row is logged. Records from earlier pages are kept.
            offset = totalFound; //force exiting the do loop
         }
         finally
         {
            dr_detail_data["ERROR_CODE"] = statusCode.ToString();
         }

         // A true hispanicLatinoEthnicity appears as " for hispanicLatinoEthnicity: True", because
         // the nullable bool is converted to text by concatenation.
         dr_detail_data["ERROR_STU"] = "QueryStudentEducationOrganizationAssociations:"
            + (!string.IsNullOrEmpty(student_name) ? " for student: " + student_name : "")
            + (!string.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "")
            + (!string.IsNullOrEmpty(sexDescriptor) ? " for sexDescriptor: " + sexDescriptor : "")
            + (!string.IsNullOrEmpty(id) ? " for id: " + id : "")
            + (!hispanicLatinoEthnicity.HasValue ? "" : " for hispanicLatinoEthnicity: " + hispanicLatinoEthnicity)
            + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
         ;
         dr_detail_data["API_RunDuration"] = API_Duration;
         dr_detail_data["RetriesInvoked"] = Retries_Invoked;
         dr_detail_data["HttpStatusCodes"] = HTTP_Statuses;
         dr_detail_data["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString(); //ZENRETIX Duration
         // Logged under the education-organization resource type, without a per-page row count.
         IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_data, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, IxteZa.Reporting.Actions.Get, ref dt_detail, "QueryStudentEducationOrganizationAssociations");

      } while (offset < totalFound);

      // Written once after the loop, whether it ended normally or on an error.
      IxteZa.Reporting.addSummaryLineToDetail("Query of Student Education Organization Association results count:" + retVal.Count.ToString()
            , ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "004", false,
            SumAPI_Duration.ToString(), SumRetries_Invoked.ToString(), "", sw.ElapsedMilliseconds.ToString());


      // Callers get the accumulated list, which is empty if the first request failed.
      return retVal;
   }

}
