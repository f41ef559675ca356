/*
 * Pages through five kinds of student association records from a remote API client, with one
 * method per record kind, and returns every record gathered for the given filters. Each method
 * runs the same loop: request a page at the current offset, read the total from the Total-Count
 * response header, append the page to the result list, and move the offset to the number of
 * records collected so far. Every request, whether it succeeds or fails, fills one row for the
 * caller's dt_detail table with error text, status code, a filter description and timing figures.
 * After the loop a summary line with the record count and summed timings is added. No exception
 * escapes a loop: a failure is written into that request's row and ends paging, so callers get
 * whatever was gathered before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Configuration;
using MySql.Data.MySqlClient;
using RalvoBex.MN.Sdk.Apis.Mntransport;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Client;
using BririVio;
using System.Diagnostics;
using RalvoBex.MN.Sdk.Apis;
using RalvoBex.MN.Sdk.Apis.Mnprofile;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Returns all gifted and talented program association records matching the optional filters,
    /// requesting apiLimit records per call. Null filters are passed to the client as they are,
    /// while student_name is never sent and only labels report rows. dt_detail is passed by ref and
    /// must already have the ERROR, ERROR_CODE, ERROR_STU, API_RunDuration, RetriesInvoked,
    /// HttpStatusCodes and ZENRETIX_RunDuration columns, because the row indexers below address
    /// them by name. A query spanning three pages adds three request rows plus one summary line.
    /// </summary>
    private static List<MnStudentGiftedTalentedProgramAssociation> QueryStudentGiftedTalentedProgramAssociations(
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        DateTime? beginDate = null,
        int? educationOrganizationId = null,
        int? programEducationOrganizationId = null,
        string programName = null,
        string programTypeDescriptor = null,
        string studentUniqueId = null,
        string giftedTalentedParticipationDescriptor = null,
        string snapshotIdentifier = null,
        string student_name = null)
    {
        //intialize
        var swApi = Stopwatch.StartNew();
        // The client is built from the caller's configuration on each call and is used only inside
        // this method.
        var ralvobexApi = new StudentGiftedTalentedProgramAssociationsApi(clientConfigV7);

        // status_code starts at -1 and changes only when a request returns, so an ERROR_CODE of -1
        // means no request in this call has completed yet. If a later page fails, it still holds
        // the previous page's code.
        var status_code = -1;
        // offset counts the records already collected. It is set from res.Count after each page
        // rather than advanced by apiLimit, so a page shorter than the limit never skips records.
        int offset = 0;
        string strTotalCount = "";
        Int32 totalCount = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudentGiftedTalentedProgramAssociation> res = new List<MnStudentGiftedTalentedProgramAssociation>();
        // These header strings live outside the loop, so they carry over between pages. If a
        // request throws before they are read, that request's row shows the previous page's
        // values, or empty strings on the first page.
        var elapsedMilliseconds = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        var sumElapsedMilliseconds = 0;
        var sumRetriesInvoked = 0;
        // A do-while makes at least one request even though totalCount starts at 0. Paging
        // continues while offset is below totalCount.
        do
        {

            // NewRow gives a row with dt_detail's columns but does not insert it. It is filled on
            // both the success and failure paths and then handed to the reporting helper.
            var row = dt_detail.NewRow();
            try
            {
                var results = ralvobexApi.GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(
                    offset: offset,
                    limit: apiLimit,
                    requestTotalCount: requestTotalCount,
                    beginDate: beginDate,
                    educationOrganizationId: educationOrganizationId,
                    programEducationOrganizationId: programEducationOrganizationId,
                    programName: programName,
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: studentUniqueId,
                    giftedTalentedParticipationDescriptor: giftedTalentedParticipationDescriptor,
                    snapshotIdentifier: snapshotIdentifier
                );
                status_code = results.StatusCode;
                headers = (Dictionary<string, string>)results.Headers;
                // A present Total-Count header is parsed as an int, and a non-numeric value throws
                // into the catch. Without the header, the total is set to one past the records
                // held after this page, which forces another request. Example: the first page
                // returns 25 records, so totalCount = 0 + 25 + 1 = 26 and offset becomes 25. The
                // next page returns 0, giving totalCount = 25 + 0 + 1 = 26, and the check below
                // then throws, which ends the loop.
                totalCount = (headers.TryGetValue("Total-Count", out strTotalCount) ? Int32.Parse(strTotalCount) : res.Count + results.Data.Count + 1);
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // ElapsedMilliseconds and RetriesInvoked must be present and numeric. TryGetValue
                // sets the out variable to null for a missing key, and Int32.Parse then throws.
                // Because AddRange comes after these lines, that page's records are not kept.
                sumElapsedMilliseconds = sumElapsedMilliseconds + Int32.Parse(elapsedMilliseconds);
                sumRetriesInvoked = sumRetriesInvoked + Int32.Parse(retriesInvoked);

                res.AddRange(results.Data);

                offset = res.Count();
                // An empty page while offset is still below the total would otherwise request the
                // same offset again forever. Throwing sends this case through the catch, which
                // stops paging and records the message.
                if (offset < totalCount && results.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                // Any exception's message goes into the row instead of propagating to the caller.
                row["ERROR"] = ex.Message;
                // Making offset equal to totalCount turns the while condition false, so one
                // failure ends the whole query. If the very first request fails, both values are
                // still 0 and an empty list is returned.
                offset = totalCount;
            }
            finally
            {
                // finally runs on both paths, so every row gets a code: the latest returned
                // status, or -1.
                row["ERROR_CODE"] = status_code.ToString();
            }

            // Builds the report label as the method name followed by " for <name>: <value>" for
            // each filter that is non-empty or has a value, in a fixed order. Example: with only
            // studentUniqueId 123 set, the label is
            // "QueryStudentGiftedTalentedProgramAssociations: for stateId: 123". beginDate is
            // written using DateTime's default culture formatting.
            row["ERROR_STU"] = "QueryStudentGiftedTalentedProgramAssociations:" +
                                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                (String.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                (!beginDate.HasValue ? "" : " for beginDate: " + beginDate) +
                                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                                (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                                (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                (String.IsNullOrEmpty(giftedTalentedParticipationDescriptor) ? "" : " for giftedTalentedParticipationDescriptor: " + giftedTalentedParticipationDescriptor) +
                                (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                                ;
            // These are the raw header strings of the last request that returned, stored without
            // parsing.
            row["API_RunDuration"] = elapsedMilliseconds;
            row["RetriesInvoked"] = retriesInvoked;
            row["HttpStatusCodes"] = httpStatusCodes;
            // swApi is started at method entry and never reset, so this is the running time since
            // the method began, not the time for this request. On a three-page query, the third
            // row includes all three requests.
            row["ZENRETIX_RunDuration"] = swApi.ElapsedMilliseconds.ToString();

            // This runs outside the try, so failed requests are reported too. The resource type,
            // the "Get" verb and the method name are passed to the reporting helper.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.StudentGiftedTalentedProgramAssociations, "Get", ref dt_detail, "QueryStudentGiftedTalentedProgramAssociations");

        } while (offset < totalCount);

        // The totals cover only header values parsed before any failure. The overall wall time
        // comes from the same stopwatch as the per-row figures.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Gifted Talented Program Associations results count:" + res.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentGiftedTalentedProgramAssociations, "004", false,sumElapsedMilliseconds.ToString(), sumRetriesInvoked.ToString(), "", swApi.ElapsedMilliseconds.ToString());
        return res;

    }


    /// <summary>
    /// Returns homeless program association records and follows the same paging, reporting and
    /// failure rules as the gifted and talented query. It adds two filters: a residence descriptor
    /// string and a nullable homelessUnaccompaniedYouth flag, which is sent only when the caller
    /// sets it.
    /// </summary>
    private static List<RalvoBexStudentHomelessProgramAssociation> QueryStudentHomelessProgramAssociations(
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        DateTime? beginDate = null,
        int? educationOrganizationId = null,
        int? programEducationOrganizationId = null,
        string programName = null,
        string programTypeDescriptor = null,
        string studentUniqueId = null,
        string homelessPrimaryNighttimeResidenceDescriptor = null,
        bool? homelessUnaccompaniedYouth = null,
        string snapshotIdentifier = null,
        string student_name  = null)
    {
        //intialize
        var swApi = Stopwatch.StartNew();
        // The client type decides which resource the paged calls read.
        var ralvobexApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);

        var status_code = -1;
        int offset = 0;
        string strTotalCount = "";
        Int32 totalCount = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexStudentHomelessProgramAssociation> res = new List<RalvoBexStudentHomelessProgramAssociation>();
        var elapsedMilliseconds = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        var sumElapsedMilliseconds = 0;
        var sumRetriesInvoked = 0;

        // Each pass requests one page and reports one row. Paging stops once offset reaches
        // totalCount.
        do
        {

            var row = dt_detail.NewRow();
            try
            {
                var results = ralvobexApi.GetStudentHomelessProgramAssociationsWithHttpInfo(
                    offset: offset,
                    limit: apiLimit,
                    requestTotalCount: requestTotalCount,
                    beginDate: beginDate,
                    educationOrganizationId: educationOrganizationId,
                    programEducationOrganizationId: programEducationOrganizationId,
                    programName: programName,
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: studentUniqueId,
                    homelessPrimaryNighttimeResidenceDescriptor: homelessPrimaryNighttimeResidenceDescriptor,
                    homelessUnaccompaniedYouth: homelessUnaccompaniedYouth,
                    snapshotIdentifier: snapshotIdentifier
                );
                status_code = results.StatusCode;
                headers = (Dictionary<string, string>)results.Headers;
                // With no Total-Count header, one extra request is always made, and that request
                // ends in the untrusted-header error row shown in the ERROR column.
                totalCount = (headers.TryGetValue("Total-Count", out strTotalCount) ? Int32.Parse(strTotalCount) : res.Count + results.Data.Count + 1);
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                sumElapsedMilliseconds = sumElapsedMilliseconds + Int32.Parse(elapsedMilliseconds);
                sumRetriesInvoked = sumRetriesInvoked + Int32.Parse(retriesInvoked);



                res.AddRange(results.Data);

                offset = res.Count();
                // This guard keeps an empty page from being requested again at an unchanged offset
                // when the reported total is larger than the records available.
                if (offset < totalCount && results.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;
                // This stops the loop after the failing request's row is written. Records gathered
                // from earlier pages stay in res and are returned.
                offset = totalCount;
            }
            finally
            {
                row["ERROR_CODE"] = status_code.ToString();
            }

            // A set homelessUnaccompaniedYouth flag is written using bool's default text, True or
            // False. A null flag adds nothing to the label.
            row["ERROR_STU"] = "QueryStudentHomelessProgramAssociations:" +
                                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                (String.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId)+
                                (!beginDate.HasValue ? "" : " for beginDate: " + beginDate) +
                                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                                (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                                (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                (String.IsNullOrEmpty(homelessPrimaryNighttimeResidenceDescriptor) ? "" : " for homelessPrimaryNighttimeResidenceDescriptor: " + homelessPrimaryNighttimeResidenceDescriptor) +
                                (!homelessUnaccompaniedYouth.HasValue ? "" : " for homelessUnaccompaniedYouth: " + homelessUnaccompaniedYouth) +
                                (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                                ;
            row["API_RunDuration"] = elapsedMilliseconds;
            row["RetriesInvoked"] = retriesInvoked;
            row["HttpStatusCodes"] = httpStatusCodes;
            // The value is cumulative since the method started, so later rows always show equal or
            // larger numbers.
            row["ZENRETIX_RunDuration"] = swApi.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "Get", ref dt_detail, "QueryStudentHomelessProgramAssociations");

        } while (offset < totalCount);

        // This summary uses the homeless resource type and the same "004" code and false flag as
        // the gifted and talented query.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Homeless Program Associations results count:" + res.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociations, "004", false, sumElapsedMilliseconds.ToString(), sumRetriesInvoked.ToString(), "", swApi.ElapsedMilliseconds.ToString());
        return res;

    }


    /// <summary>
    /// Returns language instruction program association records with the same paging loop.
    /// englishLearnerParticipation is a nullable flag that is sent as given and appears in the
    /// label only when it has a value.
    /// </summary>
    private static List<RalvoBexStudentLanguageInstructionProgramAssociation> QueryStudentLanguageInstructionProgramAssociations(
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        DateTime? beginDate = null,
        int? educationOrganizationId = null,
        int? programEducationOrganizationId = null,
        string programName = null,
        string programTypeDescriptor = null,
        string studentUniqueId = null,
        bool? englishLearnerParticipation = null,
        string snapshotIdentifier = null,
    string student_name = null)
    {
        //intialize
        var swApi = Stopwatch.StartNew();
        // A separate client is created for this resource type from the same configuration.
        var ralvobexApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);

        var status_code = -1;
        int offset = 0;
        string strTotalCount = "";
        Int32 totalCount = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexStudentLanguageInstructionProgramAssociation> res = new List<RalvoBexStudentLanguageInstructionProgramAssociation>();
        var elapsedMilliseconds = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        var sumElapsedMilliseconds = 0;
        var sumRetriesInvoked = 0;
        do
        {

            var row = dt_detail.NewRow();
            try
            {
                var results = ralvobexApi.GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(
                    offset: offset,
                    limit: apiLimit,
                    requestTotalCount: requestTotalCount,
                    beginDate: beginDate,
                    educationOrganizationId: educationOrganizationId,
                    programEducationOrganizationId: programEducationOrganizationId,
                    programName: programName,
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: studentUniqueId,
                    englishLearnerParticipation: englishLearnerParticipation,
                    snapshotIdentifier: snapshotIdentifier
                );
                status_code = results.StatusCode;
                headers = (Dictionary<string, string>)results.Headers;
                // A header value outside the Int32 range makes Int32.Parse throw, which ends
                // paging through the catch like any other failure.
                totalCount = (headers.TryGetValue("Total-Count", out strTotalCount) ? Int32.Parse(strTotalCount) : res.Count + results.Data.Count + 1);
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                sumElapsedMilliseconds = sumElapsedMilliseconds + Int32.Parse(elapsedMilliseconds);
                sumRetriesInvoked = sumRetriesInvoked + Int32.Parse(retriesInvoked);



                res.AddRange(results.Data);

                offset = res.Count();
                // The check runs after AddRange, so offset already includes this page. It fires
                // only when the page was empty.
                if (offset < totalCount && results.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;
                // Ending the loop here means a transient failure on a middle page returns a
                // partial list, and the row's ERROR column shows the cause.
                offset = totalCount;
            }
            finally
            {
                row["ERROR_CODE"] = status_code.ToString();
            }

            // This follows the same label pattern as the other queries, with
            // englishLearnerParticipation placed just before snapshotIdentifier.
            row["ERROR_STU"] = "QueryStudentLanguageInstructionProgramAssociations:" +
                                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                (String.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                (!beginDate.HasValue ? "" : " for beginDate: " + beginDate) +
                                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                                (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                                (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                (!englishLearnerParticipation.HasValue ? "" : " for englishLearnerParticipation: " + englishLearnerParticipation) +
                                (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                                ;
            row["API_RunDuration"] = elapsedMilliseconds;
            row["RetriesInvoked"] = retriesInvoked;
            row["HttpStatusCodes"] = httpStatusCodes;
            row["ZENRETIX_RunDuration"] = swApi.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "Get", ref dt_detail, "QueryStudentLanguageInstructionProgramAssociations");

        } while (offset < totalCount);

        // The count is taken from res after the loop, so it includes every page kept before any
        // failure.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Language Instruction Program Associations results count:" + res.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociations, "004", false, sumElapsedMilliseconds.ToString(), sumRetriesInvoked.ToString(), "", swApi.ElapsedMilliseconds.ToString());
        return res;

    }
    /// <summary>
    /// Returns student–parent association records. Its filters differ from the program queries:
    /// stateId is sent as the client's studentUniqueId, and parentUniqueId, relationDescriptor and
    /// id are passed as given. There is no beginDate or program filter, and student_name only
    /// labels rows.
    /// </summary>
    private static List<RalvoBexStudentParentAssociation> QueryStudentParentAssociations(
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    string stateId = null,
    string student_name = null,
    string parentUniqueId = null,
    string relationDescriptor = null,
    string id = null)
    {

        var swApi = Stopwatch.StartNew();
        var ralvobexApi = new StudentParentAssociationsApi(clientConfigV7);

        var status_code = -1;
        int offset = 0;
        string strTotalCount = "";
        Int32 totalCount = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexStudentParentAssociation> res = new List<RalvoBexStudentParentAssociation>();
        var elapsedMilliseconds = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        var sumElapsedMilliseconds = 0;
        var sumRetriesInvoked = 0;
        do
        {

            var row = dt_detail.NewRow();
            try
            {
                // These are the same offset and limit arguments as the other queries. Only
                // non-null filters narrow the results on the client side of this call.
                var results = ralvobexApi.GetStudentParentAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        requestTotalCount: requestTotalCount,
                        parentUniqueId: parentUniqueId,
                        studentUniqueId: stateId,
                        relationDescriptor: relationDescriptor,
                        id: id
                        );
                status_code = results.StatusCode;
                headers = (Dictionary<string, string>)results.Headers;
                // The Total-Count fallback works as in the other methods: without the header, the
                // loop keeps requesting until a page comes back empty.
                totalCount = (headers.TryGetValue("Total-Count", out strTotalCount) ? Int32.Parse(strTotalCount) : res.Count + results.Data.Count + 1);
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                sumElapsedMilliseconds = sumElapsedMilliseconds + Int32.Parse(elapsedMilliseconds);
                sumRetriesInvoked = sumRetriesInvoked + Int32.Parse(retriesInvoked);

                res.AddRange(results.Data);

                offset = res.Count();
                // An empty page below the reported total is treated as an error rather than as the
                // end of the data.
                if (offset < totalCount && results.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;
                // Any failure ends the query. The exception message is the only record of its
                // cause.
                offset = totalCount;
            }
            finally
            {
                row["ERROR_CODE"] = status_code.ToString();
            }

            // The label names the filters by their API names, studentUniqueId and student_name,
            // unlike the stateId wording in the program queries.
            row["ERROR_STU"] = "QueryStudentParentAssociations:" +
                                    (String.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name) +
                                    (String.IsNullOrEmpty(stateId) ? "" : " for studentUniqueId: " + stateId) +
                                    (String.IsNullOrEmpty(parentUniqueId) ? "" : " for parentUniqueId: " + parentUniqueId) +
                                    (String.IsNullOrEmpty(relationDescriptor) ? "" : " for relationDescriptor: " + relationDescriptor) +
                                    (String.IsNullOrEmpty(id) ? "" : " for id: " + id);
            row["API_RunDuration"] = elapsedMilliseconds;
            row["RetriesInvoked"] = retriesInvoked;
            row["HttpStatusCodes"] = httpStatusCodes;
            row["ZENRETIX_RunDuration"] = swApi.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.StudentParentAssociations, "Get", ref dt_detail, "QueryStudentParentAssociations");

        } while (offset < totalCount);

        // Unlike the other four queries, this summary passes true instead of false for the flag
        // argument. Everything else matches their summary lines.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Parent Association results count:" + res.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentParentAssociations, "004", true, sumElapsedMilliseconds.ToString(), sumRetriesInvoked.ToString(), "", swApi.ElapsedMilliseconds.ToString());
        return res;

    }
    /// <summary>
    /// Returns PSEO concurrent program association records with the same loop and failure handling.
    /// The student label parameter here is named studentName, and there is no descriptor or flag
    /// filter beyond the shared program filters and snapshotIdentifier.
    /// </summary>
    private static List<MnStudentPSEOConcurrentProgramAssociation> QueryStudentPSEOConcurrentProgramAssociations(
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    DateTime? beginDate = null,
    int? educationOrganizationId = null,
    int? programEducationOrganizationId = null,
    string programName = null,
    string programTypeDescriptor = null,
    string studentUniqueId = null,
    string snapshotIdentifier = null,
    string studentName = null)
    {

        var swApi = Stopwatch.StartNew();
        var ralvobexApi = new StudentPSEOConcurrentProgramAssociationsApi(clientConfigV7);

        var status_code = -1;
        int offset = 0;
        string strTotalCount = "";
        Int32 totalCount = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudentPSEOConcurrentProgramAssociation> res = new List<MnStudentPSEOConcurrentProgramAssociation>();
        var elapsedMilliseconds = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        var sumElapsedMilliseconds = 0;
        var sumRetriesInvoked = 0;
        do
        {
            var row = dt_detail.NewRow();
            try
            {
                // Requests one page at the current offset. Each call carries the shared
                // requestTotalCount argument, so the Total-Count header is read on every page, not
                // only the first.
                var results = ralvobexApi.GetStudentPSEOConcurrentProgramAssociationsWithHttpInfo(
                    offset: offset,
                    limit: apiLimit,
                    requestTotalCount: requestTotalCount,
                    beginDate: beginDate,
                    educationOrganizationId: educationOrganizationId,
                    programEducationOrganizationId: programEducationOrganizationId,
                    programName: programName,
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: studentUniqueId,
                    snapshotIdentifier: snapshotIdentifier
                );
                status_code = results.StatusCode;
                headers = (Dictionary<string, string>)results.Headers;
                // The total is recomputed from each response, so a total that changes between
                // pages changes where paging stops.
                totalCount = (headers.TryGetValue("Total-Count", out strTotalCount) ? Int32.Parse(strTotalCount) : res.Count + results.Data.Count + 1);
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                sumElapsedMilliseconds = sumElapsedMilliseconds + Int32.Parse(elapsedMilliseconds);
                sumRetriesInvoked = sumRetriesInvoked + Int32.Parse(retriesInvoked);

                res.AddRange(results.Data);

                offset = res.Count();
                // This exits paging when the server returns no records before the reported total
                // is reached.
                if (offset < totalCount && results.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;
                // Setting offset this way ends the do-while after this row is reported.
                offset = totalCount;
            }
            finally
            {
                row["ERROR_CODE"] = status_code.ToString();
            }

            // This uses the same label order as the other program queries: student, stateId, date,
            // organization ids, program, then snapshot.
            row["ERROR_STU"] = "QueryStudentPSEOConcurrentProgramAssociations:" +
                                    (String.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName) +
                                    (String.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                    (!beginDate.HasValue ? "" : " for beginDate: " + beginDate) +
                                    (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                                    (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                                    (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                    (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                    (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                                    ;
            row["API_RunDuration"] = elapsedMilliseconds;
            row["RetriesInvoked"] = retriesInvoked;
            row["HttpStatusCodes"] = httpStatusCodes;
            row["ZENRETIX_RunDuration"] = swApi.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.StudentPSEOConcurrentProgramAssociations, "Get", ref dt_detail, "QueryStudentPSEOConcurrentProgramAssociations");

        } while (offset < totalCount);

        // The summary is written once after paging stops, whether it ended normally or through an
        // error.
        IxteZa.Reporting.addSummaryLineToDetail("Query of StudentPSEOConcurrentProgramAssociation results count:" + res.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentPSEOConcurrentProgramAssociations,"004",false, sumElapsedMilliseconds.ToString(), sumRetriesInvoked.ToString(), "", swApi.ElapsedMilliseconds.ToString());
        return res;

    }

}
