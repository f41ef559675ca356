/*
 * Fetches every matching record of five resource types from a paged web API by requesting pages at
 * a growing offset until the reported total is reached, then returns the accumulated list. Each
 * method builds its own API wrapper from the supplied configuration. Each page writes one row into
 * the shared detail table through the Reporting helper, carrying the filter text, status code,
 * error message, and timing and retry figures read from response headers. After paging stops, a
 * summary line with the final count and the summed API time and retries is added to the same
 * table. An exception during a page is recorded on that page's row and ends the loop, so callers
 * get whatever was gathered before the failure instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IxteZa;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Reflection;
using System.Diagnostics;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Returns every PSEO program association matching the optional filters. studentName is not
    /// sent to the API; it only labels the detail rows.
    /// </summary>
    private static List<MnStudentPSEOProgramAssociation> QueryStudentPSEOProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, int? pseoHighSchoolHours = null, string studentUniqueId = null, string snapshotIdentifier = null, string studentName = null)
    {
        /// <summary>
        /// Query RalvoBexStudentPSEOProgramAssociation items
        /// </summary>
        /// <param name="clientConfigV7">The configured API client object</param>
        /// <param name="dt_detail">Detail log</param>
        /// <returns>All items found</returns>
        Stopwatch timer = Stopwatch.StartNew();

        // The wrapper is created on each call from the given configuration and is used only within
        // this method.
        StudentPSEOProgramAssociationsApi pSEOProgramAssociationsApi = new StudentPSEOProgramAssociationsApi(clientConfigV7);

        // STATUS starts at -1, so a failure before any response arrives is logged with code -1. It
        // is not reset per page, so a later page that fails during the call reports the previous
        // page's status.
        int STATUS = -1;
        // tc is both the offset sent with the next request and the number of items collected so
        // far. The loop runs while it is below totalcount.
        int tc = 0;
        String tcValue = "";
        // totalcount stays 0 until a response is read, so an exception on the first request ends
        // the loop at once, because 0 < 0 is false.
        int totalcount = 0;
        Dictionary<string, string> headers;

        List<MnStudentPSEOProgramAssociation> AllItems = new List<MnStudentPSEOProgramAssociation>();

        // ET, RIC and HSC keep the latest header values and are not cleared between pages. A
        // failed page's row therefore shows whatever was read last, or empty strings on the first
        // page.
        string ET = "";
        string RIC = "";
        string HSC = "";
        // Running totals of API milliseconds and retries, used only by the summary line.
        int cumET = 0;
        int cumRIC = 0;

        // A do-while makes at least one request even when nothing matches.
        do
        {


            // One detail row per page request. It is filled in below and handed to the Reporting
            // helper at the end of the iteration.
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Requests one page starting at offset tc, with apiLimit as the page size. The
                // filters are the same on every page; only the offset changes.
                var response = pSEOProgramAssociationsApi.GetStudentPSEOProgramAssociationsWithHttpInfo(tc, apiLimit, null, null, requestTotalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, pseoHighSchoolHours, snapshotIdentifier);

                STATUS = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // If Total-Count is present, it sets the target. Otherwise the target is computed
                // before this page is added and comes out one above the count after adding it,
                // which forces another request. Example with no header: the first page returns 500
                // items, so totalcount = 0 + 500 + 1 = 501 and tc becomes 500. If the next page is
                // empty, totalcount stays 501, tc stays 500, and the check below throws. A
                // non-numeric Total-Count makes int.Parse throw.
                totalcount = (headers.TryGetValue("Total-Count", out tcValue)) ? int.Parse(tcValue) : AllItems.Count + response.Data.Count + 1;
                // TryGetValue sets the out variable to null when the key is absent. int.Parse then
                // throws below and sends the page to the catch block.
                headers?.TryGetValue("ElapsedMilliseconds", out ET);
                headers?.TryGetValue("RetriesInvoked", out RIC);
                headers?.TryGetValue("HttpStatusCodes", out HSC);
                cumET += int.Parse(ET);
                cumRIC += int.Parse(RIC);
                // Items are appended only after both header values parse, so a parse failure drops
                // this page's data.
                AllItems.AddRange(response.Data);

                tc = AllItems.Count;
                // An empty page while tc is still below the target would otherwise repeat the same
                // offset forever, so throwing routes it to the catch, which ends paging. With a
                // Total-Count of 1200 and 500-item pages, tc goes 500, 1000, 1200 and the loop
                // exits normally.
                if (tc < totalcount && response.Data.Count == 0) throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception e)
            {
                // Any failure here is recorded as text on this page's row: the HTTP call, a header
                // parse or the empty-page check.
                dr_detail["ERROR"] = e.Message;
                // Setting tc to totalcount makes the loop condition false. Any exception therefore
                // stops paging, and the method returns the items gathered so far instead of
                // rethrowing.
                tc = totalcount;
            }
            finally
            {
                // Runs on success and failure alike, so every row carries a code.
                dr_detail["ERROR_CODE"] = STATUS.ToString();
            }

            // Appends one " for name: value" fragment per supplied filter and skips null or empty
            // values. Example: studentUniqueId 123 and programName X give
            // "QueryStudentPSEOProgramAssociations: for stateId: 123 for programName: X".
            dr_detail["ERROR_STU"] = "QueryStudentPSEOProgramAssociations:"
                + (string.IsNullOrEmpty(studentName)  ? "" : " for student: " + studentName  )
                + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId)
                + (!beginDate.HasValue ? "" : " for beginDate: " + beginDate)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                + (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (!pseoHighSchoolHours.HasValue ? "" : " for pseoHighSchoolHours: " + pseoHighSchoolHours)
                + (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                ;
            // The raw header strings for this page alone, not the running sums.
            dr_detail["API_RunDuration"] = ET;
            dr_detail["RetriesInvoked"] = RIC;
            dr_detail["HttpStatusCodes"] = HSC;
            // Measured from the start of the method, so this column grows across pages rather than
            // timing each page alone.
            dr_detail["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

            // dt_detail is passed by ref together with the resource type, the verb "Get" and this
            // method's name taken by reflection.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentPSEOProgramAssociation, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, manualRowCountOSReportedError: 0);
        } while (tc < totalcount);

        // Written once after paging ends. It carries the final item count, the cumulative API time
        // and retry totals, and the elapsed time for the whole method.
        Reporting.addSummaryLineToDetail("Query of StudentPSEOProgramAssociations results count:" + AllItems.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentPSEOProgramAssociation, "004", false, cumET.ToString(), cumRIC.ToString(), "", timer.ElapsedMilliseconds.ToString());
        // The list may be partial if a page failed; only the ERROR column of the detail rows shows
        // that.
        return AllItems;
    }



    /// <summary>
    /// Uses the same paging and logging as the PSEO query, for student records. All eight filters
    /// are both sent to the API and written into the log text.
    /// </summary>
    private static List<RalvoBexStudent> QueryStudents(Configuration clientConfigV7, ref DataTable dt_detail, string studentUniqueId = null, string firstName = null, string generationCodeSuffix = null, string lastSurname = null, string middleName = null, string id = null, string birthSexDescriptor = null, System.DateTime? birthDate = null)
    {
        /// <summary>
        /// Query RalvoBexStudent items
        /// </summary>
        /// <param name="clientConfigV7">The configured API client object</param>
        /// <param name="dt_detail">Detail log</param>
        /// <returns>All items found</returns>
        Stopwatch timer = Stopwatch.StartNew();

        StudentsApi studentsApi = new StudentsApi(clientConfigV7);

        // Same -1 default as the other methods, so a first-call failure is distinguishable from
        // any HTTP status.
        int STATUS = -1;
        int tc = 0;
        String tcValue = "";
        int totalcount = 0;
        Dictionary<string, string> headers;

        List<RalvoBexStudent> AllItems = new List<RalvoBexStudent>();

        string ET = "";
        string RIC = "";
        string HSC = "";
        int cumET = 0;
        int cumRIC = 0;

        do
        {


            // A fresh row each iteration, so every page request leaves its own entry in the detail
            // table.
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Filters are passed in the order the API method takes them, which differs from
                // this method's parameter order. The offset advances by the number of items
                // actually received, not by apiLimit.
                var response = studentsApi.GetStudentsWithHttpInfo(tc, apiLimit, null, null, requestTotalCount, studentUniqueId, birthSexDescriptor, birthDate, firstName, generationCodeSuffix, id, lastSurname, middleName);

                STATUS = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // Same target rule as above: the header value if present, otherwise one more than
                // the count after this page.
                totalcount = (headers.TryGetValue("Total-Count", out tcValue)) ? int.Parse(tcValue) : AllItems.Count + response.Data.Count + 1;
                headers?.TryGetValue("ElapsedMilliseconds", out ET);
                headers?.TryGetValue("RetriesInvoked", out RIC);
                headers?.TryGetValue("HttpStatusCodes", out HSC);
                // Summed only on pages whose headers parse, since a failed parse jumps straight to
                // the catch.
                cumET += int.Parse(ET);
                cumRIC += int.Parse(RIC);
                AllItems.AddRange(response.Data);

                tc = AllItems.Count;
                // Stops the loop through the catch when the server returns nothing but the target
                // has not been reached.
                if (tc < totalcount && response.Data.Count == 0) throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception e)
            {
                dr_detail["ERROR"] = e.Message;
                // Ends paging; the students read on earlier pages are still returned.
                tc = totalcount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = STATUS.ToString();
            }

            // Each non-empty filter adds one labelled fragment. birthDate uses the default
            // DateTime string form.
            dr_detail["ERROR_STU"] = "QueryStudents:"
                + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                + (string.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName)
                + (string.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix)
                + (string.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname)
                + (string.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (string.IsNullOrEmpty(birthSexDescriptor) ? "" : " for birthSexDescriptor: " + birthSexDescriptor)
                + (!birthDate.HasValue ? "" : " for birthDate: " + birthDate)
                ;
            dr_detail["API_RunDuration"] = ET;
            dr_detail["RetriesInvoked"] = RIC;
            dr_detail["HttpStatusCodes"] = HSC;
            // Cumulative since the method started, as in the PSEO query.
            dr_detail["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudent, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, manualRowCountOSReportedError: 0);
        } while (tc < totalcount);

        // Unlike the other four query methods here, this summary call passes true as the fifth
        // argument.
        Reporting.addSummaryLineToDetail("Query of Students results count:" + AllItems.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudent, "004", true, cumET.ToString(), cumRIC.ToString(), "", timer.ElapsedMilliseconds.ToString());
        return AllItems;

    }


    /// <summary>
    /// Returns every SAAP program association matching the optional filters, including the two
    /// boolean indicators and the credit count. studentName only labels the log rows.
    /// </summary>
    private static List<MnStudentSAAPProgramAssociation> QueryStudentSAAPProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? independentStudyIndicator = null, bool? saapConcurrentIndicator = null, int? saapCredits = null, string snapshotIdentifier = null, string studentName = null)
    {
        /// <summary>
        /// Query RalvoBexStudentSAAPProgramAssociation items
        /// </summary>
        /// <param name="clientConfigV7">The configured API client object</param>
        /// <param name="dt_detail">Detail log</param>
        /// <returns>All items found</returns>
        Stopwatch timer = Stopwatch.StartNew();

        // Built from the same configuration object as the other wrappers and used only within this
        // method.
        StudentSAAPProgramAssociationsApi sAAPProgramAssociationsApi = new StudentSAAPProgramAssociationsApi(clientConfigV7);

        int STATUS = -1;
        int tc = 0;
        String tcValue = "";
        int totalcount = 0;
        Dictionary<string, string> headers;

        List<MnStudentSAAPProgramAssociation> AllItems = new List<MnStudentSAAPProgramAssociation>();

        string ET = "";
        string RIC = "";
        string HSC = "";
        int cumET = 0;
        int cumRIC = 0;

        do
        {


            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Sends all eleven filters with the current offset. Null filters are passed as
                // null.
                var response = sAAPProgramAssociationsApi.GetStudentSAAPProgramAssociationsWithHttpInfo(tc, apiLimit, null, null, requestTotalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, independentStudyIndicator, saapConcurrentIndicator, saapCredits, snapshotIdentifier);

                STATUS = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // Falls back to one past the count after this page when the total header is
                // absent, forcing a final request that the empty-page check then ends.
                totalcount = (headers.TryGetValue("Total-Count", out tcValue)) ? int.Parse(tcValue) : AllItems.Count + response.Data.Count + 1;
                headers?.TryGetValue("ElapsedMilliseconds", out ET);
                headers?.TryGetValue("RetriesInvoked", out RIC);
                headers?.TryGetValue("HttpStatusCodes", out HSC);
                cumET += int.Parse(ET);
                cumRIC += int.Parse(RIC);
                AllItems.AddRange(response.Data);

                tc = AllItems.Count;
                // Guards against a total the server never delivers, which would otherwise repeat
                // the same offset.
                if (tc < totalcount && response.Data.Count == 0) throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception e)
            {
                dr_detail["ERROR"] = e.Message;
                // Any exception ends the loop with the partial list.
                tc = totalcount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = STATUS.ToString();
            }

            // The boolean indicators print as True or False. Their labels carry a space before the
            // colon, unlike the other fragments.
            dr_detail["ERROR_STU"] = "QueryStudentSAAPProgramAssociations:"
                + (string.IsNullOrEmpty(studentName)  ? "" : " for student: " + studentName  )
                + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId)
                + (!beginDate.HasValue ? "" : " for beginDate: " + beginDate)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                + (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (!independentStudyIndicator.HasValue ? "" : " for independentStudyIndicator : " + independentStudyIndicator)
                + (!saapConcurrentIndicator.HasValue ? "" : " for saapConcurrentIndicator : " + saapConcurrentIndicator)
                + (!saapCredits.HasValue ? "" : " for saapCredits : " + saapCredits)
                + (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                ;
            dr_detail["API_RunDuration"] = ET;
            dr_detail["RetriesInvoked"] = RIC;
            dr_detail["HttpStatusCodes"] = HSC;
            // Elapsed time since the method began, not per page.
            dr_detail["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

            // Recorded under the SAAP resource type, with this method's name taken by reflection.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSAAPProgramAssociation, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, manualRowCountOSReportedError: 0);
        } while (tc < totalcount);

        // The count reflects only items actually appended, so it can be below the server's
        // Total-Count after a failure.
        Reporting.addSummaryLineToDetail("Query of Student SAAP Program Association results count:" + AllItems.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSAAPProgramAssociation, "004", false, cumET.ToString(), cumRIC.ToString(), "", timer.ElapsedMilliseconds.ToString());
        return AllItems;
    }




    /// <summary>
    /// Returns student school associations filtered by stateId, school, entry and exit details,
    /// calendar and school year. student_name only labels log rows.
    /// </summary>
    private static List<RalvoBexStudentSchoolAssociation> QueryStudentSchoolAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null, int? schoolId = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, System.DateTime? entryDate = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, System.DateTime? exitWithdrawDate = null)
    {
        /// <summary>
        /// Query RalvoBexStudentSchoolAssociation items
        /// </summary>
        /// <param name="clientConfigV7">The configured API client object</param>
        /// <param name="dt_detail">Detail log</param>
        /// <returns>All items found</returns>
        Stopwatch timer = Stopwatch.StartNew();

        StudentSchoolAssociationsApi studentSchoolAssociationsApi = new StudentSchoolAssociationsApi(clientConfigV7);

        int STATUS = -1;
        int tc = 0;
        String tcValue = "";
        int totalcount = 0;
        Dictionary<string, string> headers;

        List<RalvoBexStudentSchoolAssociation> AllItems = new List<RalvoBexStudentSchoolAssociation>();

        string ET = "";
        string RIC = "";
        string HSC = "";
        int cumET = 0;
        int cumRIC = 0;

        do
        {


            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Uses the same offset-and-limit paging as the other methods, with the entry,
                // exit, calendar and year filters passed through.
                var response = studentSchoolAssociationsApi.GetStudentSchoolAssociationsWithHttpInfo(tc, apiLimit, null, null, requestTotalCount, entryDate, schoolId, stateId, calendarCode, schoolYear, entryTypeDescriptor, exitWithdrawTypeDescriptor, entryGradeLevelDescriptor, exitWithdrawDate, id);

                STATUS = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // Same total-count rule as the other methods, including the forced extra request
                // when the header is missing.
                totalcount = (headers.TryGetValue("Total-Count", out tcValue)) ? int.Parse(tcValue) : AllItems.Count + response.Data.Count + 1;
                headers?.TryGetValue("ElapsedMilliseconds", out ET);
                headers?.TryGetValue("RetriesInvoked", out RIC);
                headers?.TryGetValue("HttpStatusCodes", out HSC);
                cumET += int.Parse(ET);
                cumRIC += int.Parse(RIC);
                AllItems.AddRange(response.Data);

                tc = AllItems.Count;
                // Throws on an empty page below the target so the catch can end the loop.
                if (tc < totalcount && response.Data.Count == 0) throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception e)
            {
                dr_detail["ERROR"] = e.Message;
                // Ends paging and keeps what was collected.
                tc = totalcount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = STATUS.ToString();
            }

            // Fragments appear in a fixed order regardless of argument order, and the school
            // filter comes last.
            dr_detail["ERROR_STU"] = "QueryStudentSchoolAssociations:"
                +(string.IsNullOrEmpty(student_name)  ? "" : " for student: " + student_name)
                +(string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                +(string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (!entryDate.HasValue ? "" : " for entryDate: " + entryDate)
                + (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode)
                + (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear)
                + (string.IsNullOrEmpty(entryTypeDescriptor) ? "" : " for entryTypeDescriptor: " + entryTypeDescriptor)
                + (string.IsNullOrEmpty(exitWithdrawTypeDescriptor) ? "" : " for exitWithdrawTypeDescriptor: " + exitWithdrawTypeDescriptor)
                + (string.IsNullOrEmpty(entryGradeLevelDescriptor) ? "" : " for entryGradeLevelDescriptor: " + entryGradeLevelDescriptor)
                + (!exitWithdrawDate.HasValue ? "" : " for exitWithdrawDate: " + exitWithdrawDate)
                + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId)
                ; 

            dr_detail["API_RunDuration"] = ET;
            dr_detail["RetriesInvoked"] = RIC;
            dr_detail["HttpStatusCodes"] = HSC;
            dr_detail["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
            // In this method the stopwatch restarts after each page, so ZENRETIX_RunDuration is per
            // page. The summary row's elapsed time covers only the span after the last restart.
            timer.Restart();

            // The row is handed over after the stopwatch restart, so the next page's timing starts
            // before this report call runs.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSchoolAssociation, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, manualRowCountOSReportedError: 0);
        } while (tc < totalcount);

        // cumET still sums API time across all pages, so it gives the total API time for this
        // query, unlike the elapsed argument.
        Reporting.addSummaryLineToDetail("Query of Student School Associations results count:" + AllItems.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSchoolAssociation, "004", false, cumET.ToString(), cumRIC.ToString(), "", timer.ElapsedMilliseconds.ToString());
        return AllItems;
    }



    /// <summary>
    /// Returns food service program associations filtered by student stateId, program name and
    /// type, and education organization. student_name only labels log rows.
    /// </summary>
    private static List<RalvoBexStudentSchoolFoodServiceProgramAssociation> QueryStudentSchoolFoodServiceProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        /// <summary>
        /// Query RalvoBexStudentSchoolFoodServiceProgramAssociation items
        /// </summary>
        /// <param name="clientConfigV7">The configured API client object</param>
        /// <param name="dt_detail">Detail log</param>
        /// <returns>All items found</returns>
        Stopwatch timer = Stopwatch.StartNew();

        StudentSchoolFoodServiceProgramAssociationsApi studentSchoolFoodServiceProgramAssociationsApi = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

        int STATUS = -1;
        int tc = 0;
        String tcValue = "";
        int totalcount = 0;
        Dictionary<string, string> headers;

        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> AllItems = new List<RalvoBexStudentSchoolFoodServiceProgramAssociation>();

        string ET = "";
        string RIC = "";
        string HSC = "";
        int cumET = 0;
        int cumRIC = 0;

        do
        {


            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Two filter positions after requestTotalCount are always passed as null.
                var response = studentSchoolFoodServiceProgramAssociationsApi.GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(tc, apiLimit, null, null, requestTotalCount, null, educationOrganizationId, null, programName, programTypeDescriptor, stateId);

                STATUS = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // Header total, or one past the running count when the header is absent.
                totalcount = (headers.TryGetValue("Total-Count", out tcValue)) ? int.Parse(tcValue) : AllItems.Count + response.Data.Count + 1;
                headers?.TryGetValue("ElapsedMilliseconds", out ET);
                headers?.TryGetValue("RetriesInvoked", out RIC);
                headers?.TryGetValue("HttpStatusCodes", out HSC);
                cumET += int.Parse(ET);
                cumRIC += int.Parse(RIC);
                AllItems.AddRange(response.Data);

                tc = AllItems.Count;
                // Prevents an endless loop on an empty page when the target has not been reached.
                if (tc < totalcount && response.Data.Count == 0) throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception e)
            {
                dr_detail["ERROR"] = e.Message;
                // Any exception ends the loop and the partial list is returned.
                tc = totalcount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = STATUS.ToString();
            }

            // The log prefix here is "QueryRalvoBex..." rather than this method's name, while the
            // reflection-based name passed to the Reporting helper below is the actual method
            // name.
            dr_detail["ERROR_STU"] = "QueryRalvoBexStudentSchoolFoodServiceProgramAssociations:"
                + (string.IsNullOrEmpty(student_name)  ? "" : " for student: " + student_name  )
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                ;
            dr_detail["API_RunDuration"] = ET;
            dr_detail["RetriesInvoked"] = RIC;
            dr_detail["HttpStatusCodes"] = HSC;
            // Cumulative time since the method started.
            dr_detail["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSchoolFoodServiceProgramAssociation, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, manualRowCountOSReportedError: 0);
        } while (tc < totalcount);

        // Summarises count, summed API time and retries, and total elapsed time for this resource
        // type.
        Reporting.addSummaryLineToDetail("Query of Student School Food Service Program Associations results count:" + AllItems.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.RalvoBexStudentSchoolFoodServiceProgramAssociation, "004", false, cumET.ToString(), cumRIC.ToString(), "", timer.ElapsedMilliseconds.ToString());
        // Callers get an empty list, not null, when nothing matches or the first request fails.
        return AllItems;
    }


}
