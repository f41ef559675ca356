/*
 * Pages through four resource collections of an SDK client (student program associations,
 * students, student school associations and student school attendance events) and returns each as
 * a list. Every method runs the same loop. It requests a page at the current offset using the
 * class's apiLimit and requestTotalCount values, appends the records, and reads timing and retry
 * values from the response headers. It then uses the page size to decide whether another request
 * is needed. Each request adds one row to the caller's dt_detail table through
 * AddCountableRowToRalvoBexReportWithDefaults, and after the loop addSummaryLineToDetail appends a
 * total line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;

using static ZENRETIX.IxteZa.Reporting;

namespace ZENRETIX
{
    public partial class ralvobex_ne : ralvobex_zenretix
    {
        //RALVOBEX 3


        /// <summary>
        /// STUDENT PROGRAM ASSOCIATION API BEGIN**********************************************************************
        /// </summary>
        /// <param name="clientConfigV7"></param> //api configuration - create instance with minimum paramaters
        /// <param name="stateId"></param> //optional - student state id
        /// <param name="educationOrganizationId"></param>  //optional EdOrg Id
        /// <param name="programName"></param>  //optional program name
        /// <returns></returns>
        private static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentProgramAssociation> QueryStudentProgramAssociations(
            MelbeLix.Sdk.Client.Configuration clientConfigV7,
            ref DataTable dt_detail,
            string stateId = null,
            int? educationOrganizationId = null,
            string programName = null,
            string student_name = null)
        {
            // Started before the client is built, so the first page's ZENRETIX_RunDuration also
            // covers creating the API object.
            Stopwatch sw = Stopwatch.StartNew();


            // A new client is built from clientConfigV7 on every call of this method.
            var api = new MelbeLix.Sdk.Api.Resources.StudentProgramAssociationsApi(clientConfigV7);
            // Stays -1 until a response arrives, so a row whose first request failed reports -1 as
            // ERROR_CODE; afterwards it keeps the last successful response's code.
            int statusCode = -1;
            // Serves both as the skip value sent with each request and, after each page, as the
            // number of records collected so far.
            int offset = 0;
            string header_TotalCount = "";
            // The target the loop compares offset with: taken from the Total-Count header when
            // present, otherwise set below so the loop either stops or runs once more.
            int totalCount = 0;
            Dictionary<string, string> headersCaptured;

            List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentProgramAssociation> studentProgramAssociations = new List<RalvoBexStudentProgramAssociation>();

            // Per-page header strings written into each row; the two integers below add them up
            // across pages for the summary line only.
            String api_RunDuration = "";
            String api_Retries = "";
            String api_HttpStatusCodes = "";
            int api_RunDurationI = 0;
            int api_RetriesI = 0;


            // A do-while, so at least one request is made even though totalCount starts at 0.
            do
            {
                // One row per request, successful or not. NewRow does not put it in dt_detail; it
                // is filled after the try block and passed on at the end of the iteration.
                DataRow dr = dt_detail.NewRow();
                int PageCount = 0;
                try
                {

                    // Arguments are positional and must stay aligned with the SDK method's
                    // parameter order. After offset, apiLimit and requestTotalCount, only
                    // educationOrganizationId, programName and stateId carry filters; every other
                    // slot is null.
                    var response = api.GetStudentProgramAssociationsWithHttpInfo(
                            offset,
                            apiLimit,
                            null,
                            null,
                            null,
                            null,
                            requestTotalCount,
                            null,
                            educationOrganizationId,
                            null,
                            programName,
                            null,
                            stateId,
                            null,
                            null,
                            null,
                            null,
                            null
                            );



                    statusCode = response.StatusCode;


                    //------------------headerstuff-------------
                    headersCaptured = (Dictionary<string, string>)response.Headers;
                    // Size of this page, which drives the stop decision below.
                    PageCount = response.Data.Count;

                    // Example: with no Total-Count header, 200 records already held and a page of
                    // 100, totalCount becomes 300. That matches the offset set below, so the loop
                    // ends unless the full-page branch raises it. A header value that is not an
                    // integer makes Int32.Parse throw into the catch.
                    totalCount = headersCaptured.TryGetValue("Total-Count", out header_TotalCount)
                                ? Int32.Parse(header_TotalCount)
                                : studentProgramAssociations.Count + PageCount;

                    // ElapsedMilliseconds and RetriesInvoked must be present and numeric. A
                    // missing key leaves the out string null, int.Parse below then throws, and
                    // control reaches the catch before this page's records are appended.
                    headersCaptured.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                    headersCaptured?.TryGetValue("RetriesInvoked", out api_Retries);
                    headersCaptured?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);

                    // Running totals over all pages; only these sums reach the summary line, while
                    // each row gets its own page's raw strings.
                    api_RunDurationI = api_RunDurationI + int.Parse(api_RunDuration);
                    api_RetriesI = api_RetriesI + int.Parse(api_Retries);

                    //------------------headerstuff--end-------

                    studentProgramAssociations.AddRange(response.Data);
                    // offset becomes the count held, so the next request starts after the last
                    // record received. The checks that follow decide whether to continue. A short
                    // page (say 40 with apiLimit 100) sets offset and totalCount to the held count
                    // and ends the loop. A full page without requestTotalCount sets totalCount to
                    // offset + 1 to force one more request. An empty page also ends the loop, or
                    // throws if requestTotalCount is set.
                    offset = studentProgramAssociations.Count;



                    //logic to prevent loop
                    if ((PageCount > 0) && (PageCount < apiLimit)) { offset = totalCount = studentProgramAssociations.Count; }
                    else if ((requestTotalCount == false) && (PageCount > 0) && (PageCount == apiLimit)) { totalCount = offset + 1; }
                    else if (PageCount == 0)
                    {
                        // With requestTotalCount set, an empty page is treated as an error rather
                        // than a normal end: the exception is caught below, its message goes into
                        // ERROR, and paging stops.
                        if (requestTotalCount == true)
                        {
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        { offset = totalCount = studentProgramAssociations.Count; }
                    }


                }

                catch (Exception e)
                {
                    // Keeps the exception message so a failed request still shows up in the
                    // report.
                    dr["ERROR"] = e.Message;
                    // Making offset equal totalCount makes the while test fail. Any exception,
                    // whether from the call, header parsing or the empty-page check, therefore
                    // ends paging, and records gathered from earlier pages are still returned.
                    offset = totalCount;
                }

                finally
                {
                    // Runs on success and failure alike. After a failed call it shows the previous
                    // page's status, or -1 if no call has succeeded.
                    dr["ERROR_CODE"] = statusCode.ToString();

                }

                // Describes the query from the filters that were given; student_name is used only
                // here and is not sent to the API. Example: stateId 123 and programName X give
                // "QueryStudentProgramAssociations: for stateId: 123 for programName: X".
                dr["ERROR_STU"] =
                "QueryStudentProgramAssociations:"
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                        + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                        + (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                        + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

                // These strings are not reset between pages, so after a call that fails before the
                // headers are read they still hold the previous page's values.
                dr["API_RunDuration"] = api_RunDuration;
                dr["RetriesInvoked"] = api_Retries;
                dr["HttpStatusCodes"] = api_HttpStatusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                // The stopwatch is restarted for every page, so ZENRETIX_RunDuration is the time
                // spent on this page alone. The time in the summary line covers only the period
                // after the last page's row was written.
                sw.Restart();
                // Passes the finished row and this page's record count on. PageCount stays 0 when
                // the call itself throws, so such a row counts no records.
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentProgramAssociations, "Get", ref dt_detail, nameof(QueryStudentProgramAssociations), "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40493, PageCount);

            } while (offset < totalCount);

            // Written once after paging ends. It reports the length of the returned list, which
            // includes pages gathered before any error, together with the summed API duration and
            // retries.
            addSummaryLineToDetail("Total StudentProgramAssociations Found :" + studentProgramAssociations.Count.ToString(), ref dt_detail
            , RalvoBexResourceTypes.StudentProgramAssociations
            , "004"
            , false
            , api_RunDurationI.ToString()
            , api_RetriesI.ToString()
            , ""
            , sw.ElapsedMilliseconds.ToString()
            );
            // Errors inside the paging try block are not rethrown, so a partial list can come back
            // with the failure recorded only in dt_detail.
            return studentProgramAssociations;

        }

        //STUDENT PROGRAM ASSOCIATION API END**********************************************************************


        //STUDENT QUERY BEGIN**********************************************************************************************
        /// <summary>
        /// Retrieves a filtered collection of Student resources. 
        /// This GET operation provides access to resources using the /“{resource_name}” form of the URI.
        /// Resource documentation: Demographic identifying information for a student. 
        /// Students are individual persons who participate in learning activities.
        /// Consumes JSON.  
        /// </summary>
        /// <param name="clientConfigV7"></param>
        /// <param name="studentUniqueId"></param> Optional: The identifier assigned to a student for use within a school system.
        /// <param name="personId"></param> Optional: A unique alphanumeric code assigned to a person.
        /// <param name="sourceSystemDescriptor"></param> Optional: The system code or name providing the student data.
        /// <param name="citizenshipStatusDescriptor"></param> Optional: The current citizenship status of a person.
        /// <param name="firstName"></param> Optional: A name given to an individual at birth, baptism, or during another naming ceremony, or through legal change.
        /// <param name="generationCodeSuffix"></param> Optional: An appendage, if used, to a person's name to indicate familial relationships.
        /// <param name="lastSurname"></param> Optional: The name borne in common by members of a family.
        /// <param name="maidenName"></param> Optional: The person's original surname, prior to marriage and/or legal action.
        /// <param name="middleName"></param> Optional: A secondary name given to an individual at birth, baptism, other naming ceremony, or through legal change.
        /// <param name="multipleBirthStatus"></param> Optional: Indicates whether or not the student was part of a multiple birth.
        /// <param name="personalTitlePrefix"></param> Optional: A prefix used to denote the title, degree, position, or seniority of the person.
        /// <param name="id"></param> Optional: A unique system-generated value that identifies the "Student" resource.
        /// <returns></returns>

        private static List<RalvoBexStudent> QueryStudents(
            MelbeLix.Sdk.Client.Configuration clientConfigV7,
            ref DataTable dt_detail,
            string studentUniqueId = null,
            string personId = null,
            string sourceSystemDescriptor = null,
            string citizenshipStatusDescriptor = null,
            string firstName = null,
            string generationCodeSuffix = null,
            string lastSurname = null,
            string maidenName = null,
            string middleName = null,
            bool? multipleBirthStatus = null,
            string personalTitlePrefix = null,
            string id = null
            )
        {

            // Timing and paging work as in QueryStudentProgramAssociations; the difference here is
            // that header values are reset at the start of every page.
            Stopwatch sw = Stopwatch.StartNew();

            var api = new MelbeLix.Sdk.Api.Resources.StudentsApi(clientConfigV7);
            int statusCode = -1;
            int offset = 0;
            string header_TotalCount = "";
            int totalCount = 0;
            // Starts as an empty dictionary; from the first response on, the cast makes it refer
            // to that response's own header dictionary.
            Dictionary<string, string> headersCaptured = new Dictionary<string, string>();
            List<RalvoBexStudent> students = new List<RalvoBexStudent>();

            String api_RunDuration = "";
            String api_Retries = "";
            String api_HttpStatusCodes = "";
            int api_RunDurationI = 0;
            int api_RetriesI = 0;

            // Stops under the same rules as the other methods: short page, empty page, offset
            // reaching totalCount, or any caught exception.
            do
            {
                DataRow dr = dt_detail.NewRow();
                int PageCount = 0;

                // Clearing and blanking before each request means a row whose call fails before
                // the headers are read shows empty API_RunDuration, RetriesInvoked and
                // HttpStatusCodes instead of the previous page's values. Because headersCaptured
                // refers to the last response's dictionary, Clear empties that dictionary.
                headersCaptured?.Clear();
                api_RunDuration = "";
                api_Retries = "";
                api_HttpStatusCodes = "";
                try
                {
                    // Filters map by position. studentUniqueId, personId, sourceSystemDescriptor
                    // and citizenshipStatusDescriptor follow requestTotalCount. Then, after seven
                    // nulls, come firstName, generationCodeSuffix, id, lastSurname, maidenName,
                    // middleName, multipleBirthStatus and personalTitlePrefix.
                    var response = api.GetStudentsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        null,
                        null,
                        requestTotalCount,
                        studentUniqueId,
                        personId,
                        sourceSystemDescriptor,
                        citizenshipStatusDescriptor,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        firstName,
                        generationCodeSuffix,
                        id,
                        lastSurname,
                        maidenName,
                        middleName,
                        multipleBirthStatus,
                        personalTitlePrefix,
                        null,
                        null,
                        null
                    );
                    statusCode = response.StatusCode;

                    //------------------headerstuff-------------
                    headersCaptured = (Dictionary<string, string>)response.Headers;
                    PageCount = response.Data.Count;

                    // Total-Count takes precedence; without it the target is the records already
                    // held plus this page.
                    totalCount = headersCaptured.TryGetValue("Total-Count", out header_TotalCount)
                                ? Int32.Parse(header_TotalCount)
                                : students.Count + PageCount;

                    headersCaptured?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                    headersCaptured?.TryGetValue("RetriesInvoked", out api_Retries);
                    headersCaptured?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);

                    // A header that was missing leaves a null string, so int.Parse throws here and
                    // this page's students are not appended.
                    api_RunDurationI = api_RunDurationI + int.Parse(api_RunDuration);
                    api_RetriesI = api_RetriesI + int.Parse(api_Retries);

                    //------------------headerstuff--end-------

                    students.AddRange(response.Data);
                    // Example with apiLimit 100, requestTotalCount set and 250 matching students:
                    // pages return 100, 100 and 50. offset goes to 100, then 200, then the short
                    // page sets offset and totalCount to 250 and the loop ends.
                    offset = students.Count;



                    //logic to prevent loop
                    if ((PageCount > 0) && (PageCount < apiLimit)) { offset = totalCount = students.Count; }
                    else if ((requestTotalCount == false) && (PageCount > 0) && (PageCount == apiLimit)) { totalCount = offset + 1; }
                    else if (PageCount == 0)
                    {
                        // An empty page while a total was requested is raised as an error instead
                        // of ending the loop quietly.
                        if (requestTotalCount == true)
                        {
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        { offset = totalCount = students.Count; }
                    }


                }

                catch (Exception e)
                {
                    // The message lands in this page's row; the later header columns are blank
                    // because of the reset at the top of the loop.
                    dr["ERROR"] = e.Message;
                    // Equalising offset and totalCount makes this the last iteration whatever went
                    // wrong.
                    offset = totalCount;
                }

                finally
                {

                    // The status shown is the last one received, or -1 if no request has returned
                    // yet.
                    dr["ERROR_CODE"] = statusCode.ToString();

                }
                // multipleBirthStatus is a nullable bool whose ToString() is an empty string when
                // unset, so the IsNullOrEmpty test leaves it out then and prints True or False
                // otherwise.
                dr["ERROR_STU"] =
                "QueryStudents:"
                        + (String.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                        + (String.IsNullOrEmpty(personId) ? "" : " for personId: " + personId)
                        + (String.IsNullOrEmpty(sourceSystemDescriptor) ? "" : " for sourceSystemDescriptor: " + sourceSystemDescriptor)
                        + (String.IsNullOrEmpty(citizenshipStatusDescriptor) ? "" : " for citizenshipStatusDescriptor: " + citizenshipStatusDescriptor)
                        + (String.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName)
                        + (String.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix)
                        + (String.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname)
                        + (String.IsNullOrEmpty(maidenName) ? "" : " for maidenName: " + maidenName)
                        + (String.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName)
                        + (String.IsNullOrEmpty(multipleBirthStatus.ToString()) ? "" : " for multipleBirthStatus: " + multipleBirthStatus.ToString())
                        + (String.IsNullOrEmpty(personalTitlePrefix) ? "" : " for personalTitlePrefix: " + personalTitlePrefix)
                        + (String.IsNullOrEmpty(id) ? "" : " for id: " + id);

                // This page's header strings, or empty if the call failed before they were read.
                dr["API_RunDuration"] = api_RunDuration;
                dr["RetriesInvoked"] = api_Retries;
                dr["HttpStatusCodes"] = api_HttpStatusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                // PageCount is 0 for a request that threw before its data was read, so such a row
                // adds no students to the count.
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Students, "Get", ref dt_detail, nameof(QueryStudents), "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40626, PageCount);

            } while (offset < totalCount);

            // Same argument pattern as the other summaries: summed API duration and retries, and
            // the stopwatch reading since the last row was written.
            addSummaryLineToDetail("Query of Students results count:" + students.Count.ToString(), ref dt_detail
            , RalvoBexResourceTypes.Students
            , "004"
            , false
            , api_RunDurationI.ToString()
            , api_RetriesI.ToString()
            , ""
            , sw.ElapsedMilliseconds.ToString()
            );

            // May be partial if a page failed; the failure is recorded only in dt_detail.
            return students;
        }
        //STUDENT QUERY END**********************************************************************************************


        //STUDENT SCHOOL ASSOCIATION QUERY BEGIN**********************************************************************************************

        private static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation> QueryStudentSchoolAssociations(
            MelbeLix.Sdk.Client.Configuration clientConfigV7,
            ref DataTable dt_detail,
            string stateId = null,
            string student_name = null,
            int? schoolId = null,
            int? educationOrganizationId = null,
            string studentUniqueId = null,
            string id = null
            )
        {
            // Follows the same paging scheme, but also numbers the returned pages in each row's
            // ERROR column.
            Stopwatch sw = Stopwatch.StartNew();


            // Client for the student school association resource, built from the caller's
            // configuration.
            var api = new MelbeLix.Sdk.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);
            int statusCode = -1;
            int offset = 0;
            string header_TotalCount = "";
            int totalCount = 0;
            Dictionary<string, string> headersCaptured;

            List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation> studentSchoolAssociations = new List<RalvoBexStudentSchoolAssociation>();

            String api_RunDuration = "";
            String api_Retries = "";
            String api_HttpStatusCodes = "";
            int api_RunDurationI = 0;
            int api_RetriesI = 0;
            // Counts requests that returned during this call. PageCount inside the loop is the
            // size of the current page; the two differ only by letter case.
            int pageCount = 0;


            do
            {
                DataRow dr = dt_detail.NewRow();
                int PageCount = 0;
                try
                {

                    // The filters sent are schoolId, stateId, educationOrganizationId and id, each
                    // in its positional slot; every other slot is null.
                    var response = api.GetStudentSchoolAssociationsWithHttpInfo(
                            offset,
                            apiLimit,
                            null,
                            null,
                            null,
                            null,
                            requestTotalCount,
                            null,
                            schoolId,
                            stateId,
                            null,
                            null,
                            educationOrganizationId,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            id,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                            );

                    // Incremented only after the call returns, so a request that throws is not
                    // counted. This number is what appears as the page number in ERROR.
                    pageCount = pageCount + 1;

                    statusCode = response.StatusCode;


                    //------------------headerstuff-------------
                    headersCaptured = (Dictionary<string, string>)response.Headers;
                    // Records in this page; compared with apiLimit below to detect the last page.
                    PageCount = response.Data.Count;

                    // The header total wins when present; otherwise the target equals the held
                    // count plus this page.
                    totalCount = headersCaptured.TryGetValue("Total-Count", out header_TotalCount)
                                ? Int32.Parse(header_TotalCount)
                                : studentSchoolAssociations.Count + PageCount;

                    headersCaptured.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                    headersCaptured?.TryGetValue("RetriesInvoked", out api_Retries);
                    headersCaptured?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);

                    // Both values must parse as integers, or the catch ends paging before this
                    // page is kept.
                    api_RunDurationI = api_RunDurationI + int.Parse(api_RunDuration);
                    api_RetriesI = api_RetriesI + int.Parse(api_Retries);

                    //------------------headerstuff--end-------

                    studentSchoolAssociations.AddRange(response.Data);
                    // Example without requestTotalCount or a header, with apiLimit 100 and pages
                    // of 100, 100 and 30: after each full page totalCount is set to offset + 1
                    // (101, then 201) to force another request, and the 30-record page sets both
                    // to 230. If the data ends exactly on a full page, one more request returns 0
                    // records and ends the loop.
                    offset = studentSchoolAssociations.Count;


                    //logic to prevent loop
                    if ((PageCount > 0) && (PageCount < apiLimit)) { offset = totalCount = studentSchoolAssociations.Count; }
                    else if ((requestTotalCount == false) && (PageCount > 0) && (PageCount == apiLimit)) { totalCount = offset + 1; }
                    else if (PageCount == 0)
                    {
                        // When a total was requested, an empty page is raised as an error; the
                        // catch records it and stops the loop.
                        if (requestTotalCount == true)
                        {
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        { offset = totalCount = studentSchoolAssociations.Count; }
                    }



                }

                catch (Exception e)
                {
                    // This message is replaced further down by the page number line.
                    dr["ERROR"] = e.Message;
                    // Ensures the loop condition fails so no further page is requested after an
                    // error.
                    offset = totalCount;
                }

                finally
                {
                    // Set whether or not the call succeeded, using the last status received.
                    dr["ERROR_CODE"] = statusCode.ToString();

                }

                // student_name and the other given filters are listed in the row text;
                // student_name is used only here.
                dr["ERROR_STU"] =
                "QueryStudentSchoolAssociations:"
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                        + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                        + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                        + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
                        + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());


                // Written after the catch, so ERROR shows the running page number in place of any
                // exception message set above. Example: the third call that returned gives "Result
                // Page: 3".
                dr["ERROR"] = "Result Page: " + pageCount;
                dr["API_RunDuration"] = api_RunDuration;
                dr["RetriesInvoked"] = api_Retries;
                dr["HttpStatusCodes"] = api_HttpStatusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                // Hands the row and this page's record count on; a page that failed while parsing
                // headers reports its size even though its records were not kept.
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAssociations, "Get", ref dt_detail, nameof(QueryStudentSchoolAssociations), "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40731, PageCount);

            } while (offset < totalCount);

            // Totals over all pages go into the summary, with the count of associations actually
            // collected.
            addSummaryLineToDetail("Query of Student School Associations results count:" + studentSchoolAssociations.Count.ToString(), ref dt_detail
            , RalvoBexResourceTypes.StudentSchoolAssociations
            , "004"
            , false
            , api_RunDurationI.ToString()
            , api_RetriesI.ToString()
            , ""
            , sw.ElapsedMilliseconds.ToString()
            );

            // Contains every page appended before paging stopped.
            return studentSchoolAssociations;

        }

        //STUDENT SCHOOL ASSOCIATION QUERY END**********************************************************************************************

        //STUDENT SCHOOL ATTENDANCE EVENTS QUERY BEGIN**********************************************************************************************

        private static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent> QueryStudentSchoolAttendanceEvents(
            MelbeLix.Sdk.Client.Configuration clientConfigV7,
            ref DataTable dt_detail,
            string studentUniqueId = null,
            string student_name = null,
            DateTime? attendanceDate = null,
            string attendanceEventCategoryDescriptor = null,
            int? schoolId = null,
            string sessionName = null,
            string educationalEnvironmentDescriptor = null,
            string arrivalTime = null,
            string attendanceEventReason = null,
            string departureTime = null,
            double? eventDuration = null,
            int? schoolAttendanceDuration = null,
            string id = null
        )
        {
            // Same paging scheme as the other methods, here for attendance events, with date, time
            // and duration values among the filters.
            Stopwatch sw = Stopwatch.StartNew();
            // Client for the student school attendance event resource.
            var api = new MelbeLix.Sdk.Api.Resources.StudentSchoolAttendanceEventsApi(clientConfigV7);
            // Stays -1 until a response arrives.
            int statusCode = -1;
            int offset = 0;
            string header_TotalCount = "";
            int totalCount = 0;
            Dictionary<string, string> headersCaptured;

            List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentSchoolAttendanceEvent> studentSchoolAttendanceEvents = new List<RalvoBexStudentSchoolAttendanceEvent>();

            String api_RunDuration = "";
            String api_Retries = "";
            String api_HttpStatusCodes = "";
            int api_RunDurationI = 0;
            int api_RetriesI = 0;

            do
            {
                DataRow dr = dt_detail.NewRow();
                int PageCount = 0;
                try
                {

                    // Filters go in positionally: attendanceEventCategoryDescriptor,
                    // attendanceDate and schoolId follow requestTotalCount, then one null, then
                    // sessionName, studentUniqueId and the rest, ending with a single null.
                    var response = api.GetStudentSchoolAttendanceEventsWithHttpInfo(
                            offset,
                            apiLimit,
                            null,
                            null,
                            null,
                            null,
                            requestTotalCount,
                            attendanceEventCategoryDescriptor,
                            attendanceDate,
                            schoolId,
                            null,
                            sessionName,
                            studentUniqueId,
                            educationalEnvironmentDescriptor,
                            arrivalTime,
                            attendanceEventReason,
                            departureTime,
                            eventDuration,
                            id,
                            schoolAttendanceDuration,
                            null);

                    statusCode = response.StatusCode;


                    //------------------headerstuff-------------
                    headersCaptured = (Dictionary<string, string>)response.Headers;
                    // Number of events in this page.
                    PageCount = response.Data.Count;

                    // As in the other methods, the header total is used when present, else held
                    // plus this page.
                    totalCount = headersCaptured.TryGetValue("Total-Count", out header_TotalCount)
                                ? Int32.Parse(header_TotalCount)
                                : studentSchoolAttendanceEvents.Count + PageCount;

                    headersCaptured.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                    headersCaptured?.TryGetValue("RetriesInvoked", out api_Retries);
                    headersCaptured?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);

                    // A missing or non-numeric header throws here into the catch.
                    api_RunDurationI = api_RunDurationI + int.Parse(api_RunDuration);
                    api_RetriesI = api_RetriesI + int.Parse(api_Retries);

                    //------------------headerstuff--end-------

                    studentSchoolAttendanceEvents.AddRange(response.Data);
                    // Next request starts after the last event received; the checks below decide
                    // whether it is made.
                    offset = studentSchoolAttendanceEvents.Count;



                    //logic to prevent loop
                    if ((PageCount > 0) && (PageCount < apiLimit)) { offset = totalCount = studentSchoolAttendanceEvents.Count; }
                    else if ((requestTotalCount == false) && (PageCount > 0) && (PageCount == apiLimit)) { totalCount = offset + 1; }
                    else if (PageCount == 0)
                    {
                        // This check also applies to the first page. If the query matches nothing
                        // and requestTotalCount is set, the empty first page throws, so even a
                        // no-match query records an ERROR row.
                        if (requestTotalCount == true)
                        {
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        { offset = totalCount = studentSchoolAttendanceEvents.Count; }
                    }


                }

                catch (Exception e)
                {
                    // Records why this page failed.
                    dr["ERROR"] = e.Message;
                    // Stops paging after any error in this iteration.
                    offset = totalCount;
                }

                finally
                {
                    // Status of the last response received, or -1.
                    dr["ERROR_CODE"] = statusCode.ToString();

                }

                // Nullable values use HasValue checks. attendanceDate prints through DateTime's
                // ToString, so its text follows the current culture.
                dr["ERROR_STU"] =
                "QueryStudentSchoolAttendanceEvents:"
                        + (String.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                        + (String.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name)
                        + (String.IsNullOrEmpty(attendanceEventCategoryDescriptor) ? "" : " for attendanceEventCategoryDescriptor: " + attendanceEventCategoryDescriptor)
                        + (String.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                        + (String.IsNullOrEmpty(educationalEnvironmentDescriptor) ? "" : " for educationalEnvironmentDescriptor: " + educationalEnvironmentDescriptor)
                        + (String.IsNullOrEmpty(arrivalTime) ? "" : " for arrivalTime: " + arrivalTime)
                        + (String.IsNullOrEmpty(attendanceEventReason) ? "" : " for attendanceEventReason: " + attendanceEventReason)
                        + (String.IsNullOrEmpty(departureTime) ? "" : " for departureTime: " + departureTime)
                        + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                        + (!attendanceDate.HasValue ? "" : " for attendanceDate: " + attendanceDate.ToString())
                        + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
                        + (!eventDuration.HasValue ? "" : " for eventDuration: " + eventDuration.ToString())
                        + (!schoolAttendanceDuration.HasValue ? "" : " for schoolAttendanceDuration: " + schoolAttendanceDuration.ToString());

                // Not reset between pages, so a failed call shows the previous page's header
                // values.
                dr["API_RunDuration"] = api_RunDuration;
                dr["RetriesInvoked"] = api_Retries;
                dr["HttpStatusCodes"] = api_HttpStatusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                // Hands the row and this page's size on.
                AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentSchoolAttendanceEvents, "Get", ref dt_detail, nameof(QueryStudentSchoolAttendanceEvents), "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 40859, PageCount);

            } while (offset < totalCount);

            // Summary with the summed header values and the number of events returned.
            addSummaryLineToDetail("Query of Student School Attendance Event results count:" + studentSchoolAttendanceEvents.Count.ToString(), ref dt_detail
            , RalvoBexResourceTypes.StudentSchoolAttendanceEvents
            , "004"
            , false
            , api_RunDurationI.ToString()
            , api_RetriesI.ToString()
            , ""
            , sw.ElapsedMilliseconds.ToString()
            );

            // Returns the events gathered, partial if paging stopped on an error.
            return studentSchoolAttendanceEvents;

        }

        //STUDENT SCHOOL ATTENDANCE EVENTS QUERY END**********************************************************************************************

    }
}
