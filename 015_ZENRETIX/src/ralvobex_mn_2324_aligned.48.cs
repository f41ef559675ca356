/*
 * Reads student program, section and postsecondary-institution records through the RalvoBex MN
 * SDK, paging each endpoint by offset and limit until no more records are expected. Each query
 * method takes a client Configuration and a DataTable passed by ref, builds that resource's API
 * object, and loops one call per page, appending results to a list. Each page fills one diagnostic
 * DataRow with error text, status code, a filter label and timing headers before Reporting takes
 * it. After the loop a summary line with the record count, summed API time and retries is added,
 * and the list is returned. Exceptions from a call or from header parsing are caught per page,
 * recorded in the row, and end paging, so callers get the records read before the failure. The
 * page size and the total-count flag in static fields are shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Reflection;
using System.Net.Http;
using MySqlX.XDevAPI;
using IxteZa;
using PrireTiaFunctions;
using static ralvobex_zenretix.RalvoBexDependancyModel;
using RalvoBex.MN.Sdk.Models.Mnprofile;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Read-only name and abbreviation strings for the state configuration, set once at type
    /// initialization.
    /// </summary>
    public static readonly string stateDataSystemBrandname = "RalvoBex";
    public static readonly string stateDepartmentOfEducationAbbreviation = "MDE";
    public static readonly string stateIdentificationSystemBrandname = "MARSS";
    public static readonly string statePostalAbreviation = "MN";
    public static readonly string stateReportingMenuLabel = "Ralsavio";

    /// <summary>
    /// Page size sent as the limit on every call; QueryPostSecondaryInstitutions also compares each
    /// page's size against it to decide whether another page may exist.
    /// </summary>
    private static readonly int apiLimit = 500;
    //NOTE this boolean controls weather or not to request the Total Count Header on certain api calls to increase performance
    private static readonly bool requestTotalCount = false;

    /// <summary>
    /// Type handle for the Mn2324profile student school associations API; static initializers run
    /// in textual order, so this is set before the next two fields read its assembly and namespace.
    /// </summary>
    private static Type _codeProbe = typeof(RalvoBex.MN.Sdk.Apis.Mn2324profile.StudentSchoolAssociationsApi);
    private static Assembly _assembly = _codeProbe.GetTypeInfo().Assembly;
    private static String _nameSpace = _codeProbe.Namespace;



    /// <summary>
    /// Pages through student Section 504 plan program associations that match the optional filters
    /// and returns every record read; studentName is not sent to the API and only labels the detail
    /// rows.
    /// </summary>
    private static List<MnStudentSection504PlanProgramAssociation> QueryStudentSection504PlanProgramAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null, string studentName = null)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentSection504PlanProgramAssociationsApi Api = new StudentSection504PlanProgramAssociationsApi(clientConfigV7);
        // code stays -1 unless a response arrives, so ERROR_CODE shows -1 for a page whose call
        // threw before a status was read.
        int code = -1;
        // offsetRecord is set to the count of records gathered so far, so each request starts
        // right after the last record received.
        int offsetRecord = 0;
        String totalCount = "";
        // total starts at 0, so a failure on the very first call makes the catch set offsetRecord
        // to 0, and the test 0 < 0 ends the loop.
        int total = 0;
        Dictionary<String, String> headers = new Dictionary<string, string>();

        List<MnStudentSection504PlanProgramAssociation> _return = new List<MnStudentSection504PlanProgramAssociation>();

        string executeTime = "";
        string retriesCountString = "";
        string httpCodeList = "";
        int executeTimeTotal = 0;
        int retriesCount = 0;

        do
        {
            // A fresh row per page; it only reaches dt_detail through the Reporting call at the
            // end of the iteration, after catch and finally have filled it.
            DataRow row = dt_detail.NewRow();

            try
            {
                // requestTotalCount is false, so the server is asked not to send Total-Count and
                // the loop relies on the estimate computed below.
                RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentSection504PlanProgramAssociation>> response = Api.GetStudentSection504PlanProgramAssociationsWithHttpInfo(
                 offset: offsetRecord
                ,limit: apiLimit
                ,requestTotalCount: requestTotalCount
                ,beginDate: beginDate, educationOrganizationId: educationOrganizationId, programEducationOrganizationId: programEducationOrganizationId, programName: programName, programTypeDescriptor: programTypeDescriptor, studentUniqueId: studentUniqueId, snapshotIdentifier: snapshotIdentifier);

                code = response.StatusCode;
                Dictionary<String, String> tmpHeaders = (Dictionary<String, String>)response.Headers;
                // Without a Total-Count header the total is guessed as one more than the records
                // held after this page, which keeps the loop going until an empty page comes back.
                // Example with 1200 records: pages of 500, 500 and 200 give totals 501, 1001 and
                // 1201 with offsets 500, 1000 and 1200. The fourth call returns 0 records, total
                // stays 1201, and the check below throws, ending the loop. A short final page does
                // not stop paging here.
                total = tmpHeaders.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : ((_return.Count) + (response.Data.Count) + 1);
                // TryGetValue sets the out variable to null when the key is absent, so a missing
                // header leaves null in that variable.
                tmpHeaders?.TryGetValue("ElapsedMilliseconds", out executeTime);
                tmpHeaders?.TryGetValue("RetriesInvoked", out retriesCountString);
                tmpHeaders?.TryGetValue("HttpStatusCodes", out httpCodeList);




                // Per-page elapsed time and retries are summed for the summary line, while the row
                // gets only this page's raw header strings. A missing or non-numeric value makes
                // int.Parse throw, and the catch records it and ends the loop.
                executeTimeTotal = executeTimeTotal + int.Parse(executeTime);
                retriesCount = retriesCount + int.Parse(retriesCountString);


                _return.AddRange((List<MnStudentSection504PlanProgramAssociation>)response.Data); offsetRecord = (_return.Count);
                // When the total is only the estimate above, an empty page with offsetRecord still
                // below total is how paging ends. With a real Total-Count header it marks a header
                // that promised more records than were returned. Either way the exception goes to
                // the catch.
                if (offsetRecord < total && response.Data.Count == 0)
                    throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception ex)
            {
                // After any failure the loop ends: total holds the value from the last page that
                // set it, or 0 if none did, so copying it into offsetRecord makes the while test
                // false. On the normal estimate-driven ending, this row carries the "cannot be
                // trusted" message.
                row["ERROR"] = ex.Message;

                offsetRecord = total;

            }
            finally
            {
                // finally writes the status code whether or not the call threw, so every page row
                // has an ERROR_CODE.
                row["ERROR_CODE"] = code.ToString();
            }

            // Label built from the method name plus each filter that is set, so a detail row can
            // be traced to the query that made it; null or empty strings and null nullable ints
            // are left out.
            row["ERROR_STU"] = "QueryStudentSection504PlanProgramAssociations:"
                        + (String.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName)
                        + (String.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId)
                        + (!beginDate.HasValue ? "" : " for beginDate: " + beginDate)
                        + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                        + (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId)
                        + (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                        + (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                        + (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
                        ;



            // These are the latest header strings; when the call itself threw, they still hold the
            // previous page's values, or empty strings on the first page.
            row["API_RunDuration"] = executeTime;
            row["RetriesInvoked"] = retriesCountString;
            row["HttpStatusCodes"] = httpCodeList;
            // Elapsed time since the method started, so it accumulates across pages rather than
            // timing one page.
            row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // Every page yields one detail row under this resource type, including the page that
            // failed or ended paging.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.STUDENT_SECTION_504_PLAN_PROGRAM_ASSOCIATIONS, "Get", ref dt_detail, "QueryStudentSection504PlanProgramAssociations");
        } while (offsetRecord < total);


        // Written once after paging with the summed API time and retries and the method's total
        // wall time; the count covers only the records actually gathered, even when paging stopped
        // on an error.
        Reporting.addSummaryLineToDetail("Query of Student Section 504 Plan Program Association results count:" + _return.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.STUDENT_SECTION_504_PLAN_PROGRAM_ASSOCIATIONS, "004", false,
                                            executeTimeTotal.ToString(), retriesCount.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return _return;
    }



    /// <summary>
    /// Same paging pattern for student section associations. stateId is sent as studentUniqueId and
    /// mn_ralvobex_CourseCode as courseCode, which the label calls localCourseCode; student_name
    /// only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentSectionAssociation> QueryStudentSectionAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string stateId = null, string mn_ralvobex_CourseCode = null, int? schoolId = null, string sectionIdentifier = null, string sessionName = null, string id = null, string student_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentSectionAssociationsApi Api = new StudentSectionAssociationsApi(clientConfigV7);
        int code = -1;
        int offsetRecord = 0;
        String totalCount = "";
        int total = 0;
        Dictionary<String, String> headers = new Dictionary<string, string>();

        List<RalvoBexStudentSectionAssociation> _return = new List<RalvoBexStudentSectionAssociation>();

        string executeTime = "";
        string retriesCountString = "";
        string httpCodeList = "";
        int executeTimeTotal = 0;
        int retriesCount = 0;

        do
        {
            DataRow row = dt_detail.NewRow();

            try
            {
                RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStudentSectionAssociation>> response = Api.GetStudentSectionAssociationsWithHttpInfo(
                 offset: offsetRecord
                ,limit: apiLimit
                ,requestTotalCount: requestTotalCount
                ,courseCode: mn_ralvobex_CourseCode, schoolId: schoolId, sectionIdentifier: sectionIdentifier, sessionName: sessionName, studentUniqueId: stateId, id: id);

                code = response.StatusCode;
                Dictionary<String, String> tmpHeaders = (Dictionary<String, String>)response.Headers;
                // Same estimate as the other queries: with no Total-Count header, total is one
                // past the records held, so paging stops only through the empty-page exception
                // below.
                total = tmpHeaders.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : ((_return.Count) + (response.Data.Count) + 1);
                tmpHeaders?.TryGetValue("ElapsedMilliseconds", out executeTime);
                tmpHeaders?.TryGetValue("RetriesInvoked", out retriesCountString);
                tmpHeaders?.TryGetValue("HttpStatusCodes", out httpCodeList);


                executeTimeTotal = executeTimeTotal + int.Parse(executeTime);
                retriesCount = retriesCount + int.Parse(retriesCountString);


                // The next offset is the running record count, not a page number times apiLimit.
                _return.AddRange((List<RalvoBexStudentSectionAssociation>)response.Data); offsetRecord = (_return.Count);
                if (offsetRecord < total && response.Data.Count == 0)
                    throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;

                // Records appended before the failure stay in the returned list; only further
                // paging stops.
                offsetRecord = total;

            }
            finally
            {
                row["ERROR_CODE"] = code.ToString();
            }

            // Every filter that is set is named in the label, with schoolId last; the order here
            // affects only the text.
            row["ERROR_STU"] = "QueryStudentSectionAssociations:"
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                        + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                        + (String.IsNullOrEmpty(mn_ralvobex_CourseCode) ? "" : " for localCourseCode: " + mn_ralvobex_CourseCode)
                        + (String.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                        + (String.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                        + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                        + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId)
                        ;



            row["API_RunDuration"] = executeTime;
            row["RetriesInvoked"] = retriesCountString;
            row["HttpStatusCodes"] = httpCodeList;
            row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // One detail row per call under the student section associations resource type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.STUDENT_SECTION_ASSOCIATIONS, "Get", ref dt_detail, "QueryStudentSectionAssociations");
        } while (offsetRecord < total);


        // Summary after paging, counting the records gathered and using the summed API time and
        // retries.
        Reporting.addSummaryLineToDetail("Query of Student Section Associations results count:" + _return.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.STUDENT_SECTION_ASSOCIATIONS, "004", false,
                                            executeTimeTotal.ToString(), retriesCount.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return _return;
    }



    /// <summary>
    /// Same paging pattern for special education program associations; stateId is sent as
    /// studentUniqueId and student_name only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentSpecialEducationProgramAssociation> QueryStudentSpecialEducationProgramAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string stateId = null, string student_name = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentSpecialEducationProgramAssociationsApi Api = new StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
        int code = -1;
        int offsetRecord = 0;
        String totalCount = "";
        int total = 0;
        Dictionary<String, String> headers = new Dictionary<string, string>();

        List<RalvoBexStudentSpecialEducationProgramAssociation> _return = new List<RalvoBexStudentSpecialEducationProgramAssociation>();

        string executeTime = "";
        string retriesCountString = "";
        string httpCodeList = "";
        int executeTimeTotal = 0;
        int retriesCount = 0;

        do
        {
            DataRow row = dt_detail.NewRow();

            try
            {
                RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> response = Api.GetStudentSpecialEducationProgramAssociationsWithHttpInfo(
                 offset: offsetRecord
                ,limit: apiLimit
                ,requestTotalCount: requestTotalCount
                ,educationOrganizationId: educationOrganizationId, programEducationOrganizationId: programEducationOrganizationId, programName: programName, programTypeDescriptor: programTypeDescriptor, studentUniqueId: stateId);

                code = response.StatusCode;
                Dictionary<String, String> tmpHeaders = (Dictionary<String, String>)response.Headers;
                // Estimated total when the header is absent: for example, 300 records give total
                // 301 after the first page, and a second, empty call throws and ends paging.
                total = tmpHeaders.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : ((_return.Count) + (response.Data.Count) + 1);
                tmpHeaders?.TryGetValue("ElapsedMilliseconds", out executeTime);
                tmpHeaders?.TryGetValue("RetriesInvoked", out retriesCountString);
                tmpHeaders?.TryGetValue("HttpStatusCodes", out httpCodeList);




                executeTimeTotal = executeTimeTotal + int.Parse(executeTime);
                retriesCount = retriesCount + int.Parse(retriesCountString);


                // offsetRecord becomes the record count so the next call resumes right after the
                // last record received.
                _return.AddRange((List<RalvoBexStudentSpecialEducationProgramAssociation>)response.Data); offsetRecord = (_return.Count);
                if (offsetRecord < total && response.Data.Count == 0)
                    throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;

                // Ends paging after a failure; the records already read are still returned.
                offsetRecord = total;

            }
            finally
            {
                row["ERROR_CODE"] = code.ToString();
            }

            // Program name and type come before the organization ids in the label; each is left
            // out when not set.
            row["ERROR_STU"] = "QueryStudentSpecialEducationProgramAssociations:"
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                        + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                        + (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                        + (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                        + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                        + (!programEducationOrganizationId.HasValue ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId)
                        ;



            row["API_RunDuration"] = executeTime;
            row["RetriesInvoked"] = retriesCountString;
            row["HttpStatusCodes"] = httpCodeList;
            row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // One detail row per call under the special education program associations resource
            // type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.STUDENT_SPECIAL_EDUCATION_PROGRAM_ASSOCIATIONS, "Get", ref dt_detail, "QueryStudentSpecialEducationProgramAssociations");
        } while (offsetRecord < total);


        // Summary written once after paging with the totals gathered across all pages.
        Reporting.addSummaryLineToDetail("Query of Student SpecialEducation Program Association results count:" + _return.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.STUDENT_SPECIAL_EDUCATION_PROGRAM_ASSOCIATIONS, "004", false,
                                            executeTimeTotal.ToString(), retriesCount.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return _return;
    }



    /// <summary>
    /// Same paging pattern for Title I Part A program associations; stateId is sent as
    /// studentUniqueId and student_name only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentTitleIPartAProgramAssociation> QueryStudentTitleIPartAProgramAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentTitleIPartAProgramAssociationsApi Api = new StudentTitleIPartAProgramAssociationsApi(clientConfigV7);
        int code = -1;
        int offsetRecord = 0;
        String totalCount = "";
        int total = 0;
        Dictionary<String, String> headers = new Dictionary<string, string>();

        List<RalvoBexStudentTitleIPartAProgramAssociation> _return = new List<RalvoBexStudentTitleIPartAProgramAssociation>();

        string executeTime = "";
        string retriesCountString = "";
        string httpCodeList = "";
        int executeTimeTotal = 0;
        int retriesCount = 0;

        do
        {
            DataRow row = dt_detail.NewRow();

            try
            {
                RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> response = Api.GetStudentTitleIPartAProgramAssociationsWithHttpInfo(
                 offset: offsetRecord
                ,limit: apiLimit
                ,requestTotalCount: requestTotalCount
                ,programName: programName, programTypeDescriptor: programTypeDescriptor, educationOrganizationId: educationOrganizationId, studentUniqueId: stateId);

                code = response.StatusCode;
                Dictionary<String, String> tmpHeaders = (Dictionary<String, String>)response.Headers;
                // With no Total-Count header the total runs one past the records held, so a final
                // empty call is needed to stop.
                total = tmpHeaders.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : ((_return.Count) + (response.Data.Count) + 1);
                tmpHeaders?.TryGetValue("ElapsedMilliseconds", out executeTime);
                tmpHeaders?.TryGetValue("RetriesInvoked", out retriesCountString);
                tmpHeaders?.TryGetValue("HttpStatusCodes", out httpCodeList);




                executeTimeTotal = executeTimeTotal + int.Parse(executeTime);
                retriesCount = retriesCount + int.Parse(retriesCountString);


                // offsetRecord tracks records held, so the next request starts after the last
                // record received.
                _return.AddRange((List<RalvoBexStudentTitleIPartAProgramAssociation>)response.Data); offsetRecord = (_return.Count);
                if (offsetRecord < total && response.Data.Count == 0)
                    throw new Exception("Total Count Header cannot be trusted.");


            }
            catch (Exception ex)
            {
                row["ERROR"] = ex.Message;

                // Copies the last known total so the while test fails and paging stops.
                offsetRecord = total;

            }
            finally
            {
                row["ERROR_CODE"] = code.ToString();
            }

            // Label of the method name and each filter that is set, for tracing the detail row.
            row["ERROR_STU"] = "QueryStudentTitleIPartAProgramAssociations:"
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                        + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                        + (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                        + (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                        + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId)
                        ;



            row["API_RunDuration"] = executeTime;
            row["RetriesInvoked"] = retriesCountString;
            row["HttpStatusCodes"] = httpCodeList;
            row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // One detail row per call under the Title I Part A resource type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.STUDENT_TITLE_I_PART_A_PROGRAM_ASSOCIATIONS, "Get", ref dt_detail, "QueryStudentTitleIPartAProgramAssociations");
        } while (offsetRecord < total);


        // Summary written once after paging with the records gathered.
        Reporting.addSummaryLineToDetail("Query of Student TitleI PartA Program Associations results count:" + _return.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.STUDENT_TITLE_I_PART_A_PROGRAM_ASSOCIATIONS, "004", false,
                                            executeTimeTotal.ToString(), retriesCount.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return _return;
    }



    /// <summary>
    /// Pages through postsecondary institutions with its own end-of-paging rules, which stop on a
    /// short page instead of needing an empty one.
    /// </summary>
    private static List<RalvoBexPostSecondaryInstitution> QueryPostSecondaryInstitutions(RalvoBex.MN.Sdk.Client.Configuration clientWithSchoolYear, ref System.Data.DataTable dt_detail, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        PostSecondaryInstitutionsApi Api = new PostSecondaryInstitutionsApi(clientWithSchoolYear);
        int code = -1;
        int offsetRecord = 0;
        String totalCount = "";
        int total = 0;
        Dictionary<String, String> headers = new Dictionary<string, string>();

        List<RalvoBexPostSecondaryInstitution> _return = new List<RalvoBexPostSecondaryInstitution>();

        string executeTime = "";
        string retriesCountString = "";
        string httpCodeList = "";
        int executeTimeTotal = 0;
        int retriesCount = 0;
        do
        {
            DataRow row = dt_detail.NewRow();
            // Reset each page, so a page whose call throws reports 0 records to Reporting.
            int resultCount = 0;

            try
            {
                RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexPostSecondaryInstitution>> response = Api.GetPostSecondaryInstitutionsWithHttpInfo(
                 offset: offsetRecord
                , limit: apiLimit
                , requestTotalCount: requestTotalCount
                , postSecondaryInstitutionId: postSecondaryInstitutionId, snapshotIdentifier: snapshotIdentifier);

                code = response.StatusCode;
                Dictionary<String, String> tmpHeaders = (Dictionary<String, String>)response.Headers;
                // Page size is read first because both the total and the branches below depend on
                // it.
                resultCount = response.Data.Count;
                // Unlike the other queries, no +1 is added here; the branches below decide whether
                // another page is requested.
                total = tmpHeaders.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : ((_return.Count) + (resultCount));
                tmpHeaders?.TryGetValue("ElapsedMilliseconds", out executeTime);
                tmpHeaders?.TryGetValue("RetriesInvoked", out retriesCountString);
                tmpHeaders?.TryGetValue("HttpStatusCodes", out httpCodeList);




                executeTimeTotal = executeTimeTotal + int.Parse(executeTime);
                retriesCount = retriesCount + int.Parse(retriesCountString);


                // A short, non-empty page ends paging. A full page with requestTotalCount false
                // sets total to one past the offset, so the loop goes on. An empty page ends
                // paging or throws, as below. Example with 1200 records: pages of 500 and 500 give
                // totals 501 and 1001, then 200 sets offset and total to 1200 and stops after
                // three calls. With exactly 1000, the third call returns 0 records and paging
                // stops without an error row.
                _return.AddRange((List<RalvoBexPostSecondaryInstitution>)response.Data); offsetRecord = (_return.Count);
                //NOTE correcting for data that has a bad value if the total-count header the +1
                if (resultCount < apiLimit && resultCount > 0)
                    offsetRecord = total = _return.Count;
                else if (!requestTotalCount && resultCount == apiLimit && resultCount > 0)
                    total = offsetRecord + 1;
                else if (resultCount == 0)
                {
                    // When requestTotalCount is true, an empty page throws and is recorded as an
                    // error; since it is false, an empty page is the normal end after a full last
                    // page.
                    if (requestTotalCount == true)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offsetRecord = total = _return.Count;
                }





            }
            catch (Exception ex)
            {
                // The exception text goes to the detail row instead of reaching the caller.
                row["ERROR"] = ex.Message;

                // Ends the loop: total holds the last value set, or 0 if the first call failed.
                offsetRecord = total;

            }
            finally
            {
                // Written in finally so the row always carries a status code, -1 when no response
                // arrived.
                row["ERROR_CODE"] = code.ToString();
            }

            // Label with the snapshot and institution filters when set.
            row["ERROR_STU"] = "Query PostSecondaryInstitution:"
                        + (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier : " + snapshotIdentifier)
                        + (!postSecondaryInstitutionId.HasValue ? "" : " for postSecondaryInstitutionId : " + postSecondaryInstitutionId)
                        ;

            row["API_RunDuration"] = executeTime;
            row["RetriesInvoked"] = retriesCountString;
            row["HttpStatusCodes"] = httpCodeList;
            row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // total_on_page passes this page's record count, which is 0 when the call failed.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.POST_SECONDARY_INSTITUTIONS, "Get", ref dt_detail, "QueryPostSecondaryInstitutions", total_on_page: resultCount);
        } while (offsetRecord < total);


        // Summary written once after paging with the institutions gathered and the summed API time
        // and retries.
        Reporting.addSummaryLineToDetail("Query of PostSecondaryInstitution results count:" + _return.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.POST_SECONDARY_INSTITUTIONS, "004", false,
                                            executeTimeTotal.ToString(), retriesCount.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return _return;
    }
}
