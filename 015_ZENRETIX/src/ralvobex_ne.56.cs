using System;
using System.Collections.Generic;
using System.Data;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

public partial class ralvobex_ne : ralvobex_zenretix {
#pragma warning restore CS1591

	// Grade
	private static List<RalvoBexGrade> QueryGrades(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? schoolId = null, string localCourseCode = null,  string sectionIdentifier = null, string id = null, string student_name = null)
    {
        // Builds one report row per page, then one summary line, and returns every record
        // gathered. The loop always runs at least once, so even an empty result set produces one
        // page row. Any exception ends paging and is written to that page's row instead of being
        // rethrown, so the caller gets whatever pages came back before the failure.
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();
        // The stopwatch is restarted after each page row, so each row's client time covers only
        // that page.
        var api = new GradesApi(clientConfigV7);
        // Stays -1 until a response arrives. If the very first call throws, the row's ERROR_CODE
        // reads -1.
        var responseStatusCode = -1;

        // The loop continues while offset < totalCount. Both branches of the page handling, and
        // the catch, must keep that pair consistent, or the loop never ends.
        int offset = 0;
        string headerTotalCount = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>(); ;
        var dataList = new List<RalvoBexGrade>();
        string headerElapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int cumulativeRunDuration = 0;
        int cumulativeRetriesInvoked = 0;
        do
        {
            // A new row is created for each page so that a failure on one page leaves the earlier
            // rows intact.
            DataRow drow = dt_detail.NewRow();
            int reps = 0;
            try
            {
                // get the next batch of records
                ApiResponse<List<RalvoBexGrade>> response = api.GetGradesWithHttpInfo(offset: offset,
                                                                                   limit: apiLimit,
                                                                                   stateId: stateId,
                                                                                   schoolId: schoolId == null ? (long?)null : (long)schoolId, // these are typed wrong in SDK
                                                                                   localCourseCode: localCourseCode,
                                                                                   sectionIdentifier: sectionIdentifier,
                                                                                   requestTotalCount: requestTotalCount,
                                                                                   id: id);
                // The status is stored before the headers are read, so a row for a page that
                // failed later in this block still shows the code returned.
                responseStatusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // The page size, not the running total, decides the stop condition below, and it
                // is also the count passed to the report row.
                reps = response.Data.Count;
                // capture the total counts 
                totalCount = headers.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : dataList.Count + reps;

                // When a key is missing, TryGetValue sets the string to null. int.Parse(null) then
                // throws, and the catch ends paging after the records already appended.
                headers?.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // These are server-reported values summed over all pages for the summary line. The
                // per-page strings are copied to the row unchanged.
                cumulativeRunDuration += int.Parse(headerElapsedMilliseconds);
                cumulativeRetriesInvoked += int.Parse(retriesInvoked);

                // append the data to our results, there is no penalty for adding when it is a reference
                dataList.AddRange(response.Data);
                // The next offset is the number of records held so far. For example, with apiLimit
                // 100, after pages of 100 and 100 the next request asks from offset 200.
                offset = dataList.Count;

                // bail out if we got what we wanted
                // now handle the we asked for more than there are those on the server scenario
                if (reps > 0 && reps < apiLimit)
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                else if (!requestTotalCount && reps > 0 && reps == apiLimit) // probably hit the last record with a full page, need to prepare for a 0 count and bail gracefully
                    totalCount = offset + 1;
                else if (reps == 0) // we asked for too many records, even when the count is reliable need to bail gracefully
                {
                    // An empty page while the server claims more records means Total-Count
                    // disagrees with the data. Throwing here sends control to the catch, which
                    // sets offset to that count and stops the loop.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    // With no total count, an empty page after a full one is the normal end. For
                    // example, exactly 200 records at limit 100 gives pages of 100, 100 and 0, and
                    // the loop stops at 200.
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                }

            }
            catch (Exception e)
            {
                // The message goes into this page's row. Records already collected are kept and
                // returned.
                drow["ERROR"] = e.Message;
                // This makes offset equal totalCount, so the while test fails and paging stops. If
                // the exception came before this page's header parse, totalCount still holds the
                // previous page's value.
                offset = totalCount;
            }
            finally
            {
                // Runs on both success and failure, so every row carries a status code, or -1.
                drow["ERROR_CODE"] = responseStatusCode.ToString();
            }

            // Only filters that were actually supplied are added to the row's description. Null
            // and empty strings are skipped.
            drow["ERROR_STU"] = $"QueryCourseTranscript:{(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{(string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}")}{(string.IsNullOrEmpty(localCourseCode) ? "" : $" for localCourseCode: {localCourseCode}")}{(string.IsNullOrEmpty(sectionIdentifier) ? "" : $" for sectionIdentifier: {sectionIdentifier}")}{(string.IsNullOrEmpty(id) ? "" : $" for id: {id}")}{(schoolId == null ? "" : $" for schoolId: {schoolId}")}";
            // These carry this page's header values when present. After a failed parse they may
            // hold values from an earlier page or null.
            drow["API_RunDuration"] = headerElapsedMilliseconds; // capture the server time
            drow["RetriesInvoked"] = retriesInvoked;
            drow["HttpStatusCodes"] = httpStatusCodes;
            drow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); // capture the client time
            // The restart happens after the client time is recorded, so the next row measures only
            // its own page.
            stopwatch.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.Grade, "Get", ref dt_detail, "QueryGrades", ThisFile(), ThisLine(), reps);

        }
        while (offset < totalCount);

        // The summary's client time is measured from the last restart. It therefore covers only
        // the work after the final page row, not the whole query.
        IxteZa.Reporting.addSummaryLineToDetail($"Query of Grades results count:{dataList.Count}", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Grade, "004", false, cumulativeRunDuration.ToString(), cumulativeRetriesInvoked.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());

        return dataList;
    }

	// IDEA Event
	private static List<NeIdeaEvent> QueryIDEAEvents(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? lea_id = null,string id = null, string student_name = null)
    {
        // Same paging scheme as QueryGrades, filtering by state organization and education
        // organization. It stops on a partial page, on an empty page, or on any exception.
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();
        var api = new IdeaEventsApi(clientConfigV7);
        // Stays -1 until a response arrives, so a failure on the first call reports -1.
        var responseStatusCode = -1;

		// Paging continues while offset < totalCount. Every branch below and the catch must keep
		// these two consistent.
		int offset = 0;
        string headerTotalCount = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>(); ;
        var dataList = new List<NeIdeaEvent>();
        string headerElapsedMilliseconds = "";
		string retriesInvoked = "";
		string httpStatusCodes = "";
        int cumulativeRunDuration = 0;
        int cumulativeRetriesInvoked = 0;
		do
        {
            DataRow drow = dt_detail.NewRow();
            int reps = 0;
            try
            {
                // get the next batch of records
                ApiResponse<List<NeIdeaEvent>> response = api.GetIdeaEventsWithHttpInfo(offset: offset,
                                                                                   limit: apiLimit,
                                                                                   stateOrganizationId: stateId, 
                                                                                   educationOrganizationId: lea_id == null ? (long?)null : (long)lea_id, // these are typed wrong in SDK
                                                                                   requestTotalCount: requestTotalCount,
                                                                                   id: id);
                responseStatusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                reps = response.Data.Count;
                // capture the total counts 
                totalCount = headers.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : dataList.Count + reps;

                // A missing timing header leaves the string null, so the int.Parse below throws
                // and ends paging via the catch.
                headers?.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                cumulativeRunDuration += int.Parse(headerElapsedMilliseconds);
                cumulativeRetriesInvoked += int.Parse(retriesInvoked);

                // append the data to our results, there is no penalty for adding when it is a reference
                dataList.AddRange(response.Data);
                offset = dataList.Count;

                // bail out if we got what we wanted
                // now handle the we asked for more than there are those on the server scenario
                if (reps > 0 && reps < apiLimit)
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                else if (!requestTotalCount && reps > 0 && reps == apiLimit) // probably hit the last record with a full page, need to prepare for a 0 count and bail gracefully
                    totalCount = offset + 1;
                else if (reps == 0) // we asked for too many records, even when the count is reliable need to bail gracefully
                {
                    // An empty page here contradicts the server's count, so it is treated as an
                    // error rather than as the end of the data.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                }

            }
            catch (Exception e)
            {
                drow["ERROR"] = e.Message;
                // Matching offset to totalCount is what stops the do-while after a failure.
                offset = totalCount;
            }
            finally
            {
                drow["ERROR_CODE"] = responseStatusCode.ToString();
            }

            // Only the filters that were supplied appear in the row text, so an unfiltered query
            // shows just the prefix.
            drow["ERROR_STU"] = $"QueryIDEAEvents:{(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{(string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}")}{(string.IsNullOrEmpty(id) ? "" : $" for id: {id}")}{(lea_id == null ? "" : $" for leaId: {lea_id}")}";
            drow["API_RunDuration"] = headerElapsedMilliseconds; // capture the server time
			drow["RetriesInvoked"] = retriesInvoked;
			drow["HttpStatusCodes"] = httpStatusCodes;
			drow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); // capture the client time
            // The restart comes after the client time is recorded, so each page's client time is
            // independent.
            stopwatch.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvent, "Get", ref dt_detail, "QueryIDEAEvents", ThisFile(), ThisLine(), reps);
            
        }
        while (offset < totalCount);

        // The cumulative server time and retries are sums over successful pages. The client time
        // covers only the span after the last restart.
        IxteZa.Reporting.addSummaryLineToDetail($"Query of IDEA Events results count:{dataList.Count}", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.IdeaEvent, "004", false, cumulativeRunDuration.ToString(), cumulativeRetriesInvoked.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());

        return dataList;
    }

	// Parent
	private static List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent> QueryParent_v6(Configuration clientConfigV7, ref DataTable dt_detail, string parentUniqueId = null, string loginId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null)
    {
        // Fetches parents through the v6 SDK API while using the same configuration object as the
        // other queries. Paging, stop rules and error handling match the other methods.
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();
        var api = new MelbeLix.Sdk.v6.Api.Resources.ParentsApi(clientConfigV7);
        // Stays -1 if no response is ever received.
        var responseStatusCode = -1;

		// Paging runs while offset < totalCount. The catch forces these to be equal to stop the
		// loop.
		int offset = 0;
        string headerTotalCount = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>(); ;
        var dataList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent>();
        string headerElapsedMilliseconds = "";
		string retriesInvoked = "";
		string httpStatusCodes = "";
        int cumulativeRunDuration = 0;
        int cumulativeRetriesInvoked = 0;
		do
        {
            DataRow drow = dt_detail.NewRow();
            int reps = 0;
            try
            {
                // get the next batch of records
                ApiResponse<List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexParent>> response = api.GetParentsWithHttpInfo(offset: offset,
                                                                                   limit: apiLimit,
                                                                                   parentUniqueId: parentUniqueId,
                                                                                   loginId: loginId, 
                                                                                   highestCompletedLevelOfEducationDescriptor: highestCompletedLevelOfEducationDescriptor,
                                                                                   sexDescriptor: sexDescriptor,
                                                                                   firstName: firstName,
                                                                                   generationCodeSuffix: generationCodeSuffix,
                                                                                   id: id,
                                                                                   lastSurname: lastSurname,
                                                                                   middleName: middleName,
                                                                                   requestTotalCount: requestTotalCount);
                responseStatusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                reps = response.Data.Count;
                // capture the total counts 
                totalCount = headers.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : dataList.Count + reps;

                // If ElapsedMilliseconds or RetriesInvoked is missing, the string becomes null,
                // and the parse that follows throws into the catch.
                headers?.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                cumulativeRunDuration += int.Parse(headerElapsedMilliseconds);
                cumulativeRetriesInvoked += int.Parse(retriesInvoked);

                // append the data to our results, there is no penalty for adding when it is a reference
                dataList.AddRange(response.Data);
                // The offset is derived from the records held, not from the limit, so a short page
                // cannot leave a gap.
                offset = dataList.Count;

                // bail out if we got what we wanted
                // now handle the we asked for more than there are those on the server scenario
                if (reps > 0 && reps < apiLimit)
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                else if (!requestTotalCount && reps > 0 && reps == apiLimit) // probably hit the last record with a full page, need to prepare for a 0 count and bail gracefully
                    totalCount = offset + 1;
                else if (reps == 0) // we asked for too many records, even when the count is reliable need to bail gracefully
                {
                    // With a requested count, an empty page means the header and the data
                    // disagree, so the page is reported as an error.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                }

            }
            catch (Exception e)
            {
                drow["ERROR"] = e.Message;
                // Ends the loop. If the failure came before this page's header was parsed,
                // totalCount is the earlier page's value.
                offset = totalCount;
            }
            finally
            {
                drow["ERROR_CODE"] = responseStatusCode.ToString();
            }

            // The row text lists only the non-empty filters.
            drow["ERROR_STU"] = $"QueryParents:{(string.IsNullOrEmpty(parentUniqueId) ? "" : $" for parentUniqueId: {parentUniqueId}")}{(string.IsNullOrEmpty(loginId) ? "" : $" for loginId: {loginId}")}{(string.IsNullOrEmpty(highestCompletedLevelOfEducationDescriptor) ? "" : $" for highestCompletedLevelOfEducationDescriptor: {highestCompletedLevelOfEducationDescriptor}")}{(string.IsNullOrEmpty(sexDescriptor) ? "" : $" for sexDescriptor: {sexDescriptor}")}{(string.IsNullOrEmpty(firstName) ? "" : $" for firstName: {firstName}")}{(string.IsNullOrEmpty(generationCodeSuffix) ? "" : $" for generationCodeSuffix: {generationCodeSuffix}")}{(string.IsNullOrEmpty(id) ? "" : $" for id: {id}")}{(string.IsNullOrEmpty(lastSurname) ? "" : $" for lastSurname: {lastSurname}")}{(string.IsNullOrEmpty(middleName) ? "" : $" for middleName: {middleName}")}";
            drow["API_RunDuration"] = headerElapsedMilliseconds; // capture the server time
			drow["RetriesInvoked"] = retriesInvoked;
			drow["HttpStatusCodes"] = httpStatusCodes;
			drow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); // capture the client time
            // The restart comes after recording, so the next page's client time excludes this
            // page.
            stopwatch.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.Parent, "Get", ref dt_detail, "QueryParent_v6", ThisFile(), ThisLine(), reps);
            
        }
        while (offset < totalCount);

        // The client time reported here is only the time since the last page row.
        IxteZa.Reporting.addSummaryLineToDetail($"Query of Parents count:{dataList.Count}", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Parent, "004", false, cumulativeRunDuration.ToString(), cumulativeRetriesInvoked.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());

        return dataList;
    }

	// Post Graduate Activity
	private static List<SelsaFen> QueryPostGraduateActivities(Configuration clientConfigV7, ref DataTable dt_detail, int? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null,string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null,string id = null)
    {
        // Same paging scheme as the other queries, with optional agency, school-year, student and
        // descriptor filters. It stops on a short page, on an empty page, or on any exception.
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();
        var api = new PostGraduateActivitiesApi(clientConfigV7);
        // Stays -1 when the first request never returns a response.
        var responseStatusCode = -1;

		// Paging continues while offset < totalCount. Every exit path sets them equal.
		int offset = 0;
        string headerTotalCount = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>(); ;
        var dataList = new List<SelsaFen>();
        string headerElapsedMilliseconds = "";
		string retriesInvoked = "";
		string httpStatusCodes = "";
        int cumulativeRunDuration = 0;
        int cumulativeRetriesInvoked = 0;
		do
        {
            DataRow drow = dt_detail.NewRow();
            int reps = 0;
            try
            {
                // get the next batch of records
                ApiResponse<List<SelsaFen>> response = api.GetPostGraduateActivitiesWithHttpInfo(offset: offset,
                                                                                   limit: apiLimit,
                                                                                   localEducationAgencyId: localEducationAgencyId == null ? (long?)null : (long)localEducationAgencyId, // these are typed wrong in SDK
                                                                                   schoolYear: schoolYear, 
                                                                                   studentUniqueId: studentUniqueId,
                                                                                   postGraduateActivityDescriptor: postGraduateActivityDescriptor,
                                                                                   postGraduateActivityDeterminationDescriptor: postGraduateActivityDeterminationDescriptor,
                                                                                   id: id,
                                                                                   requestTotalCount: requestTotalCount);
                responseStatusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                reps = response.Data.Count;
                // capture the total counts 
                totalCount = headers.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : dataList.Count + reps;

                // A missing header makes the string null, so int.Parse throws and the catch stops
                // paging.
                headers?.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                cumulativeRunDuration += int.Parse(headerElapsedMilliseconds);
                cumulativeRetriesInvoked += int.Parse(retriesInvoked);

                // append the data to our results, there is no penalty for adding when it is a reference
                dataList.AddRange(response.Data);
                // The next request starts right after the last record held.
                offset = dataList.Count;

                // bail out if we got what we wanted
                // now handle the we asked for more than there are those on the server scenario
                if (reps > 0 && reps < apiLimit)
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                else if (!requestTotalCount && reps > 0 && reps == apiLimit) // probably hit the last record with a full page, need to prepare for a 0 count and bail gracefully
                    totalCount = offset + 1;
                else if (reps == 0) // we asked for too many records, even when the count is reliable need to bail gracefully
                {
                    // An empty page with a requested count is inconsistent with the server's total
                    // and is logged as an error.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                }

            }
            catch (Exception e)
            {
                drow["ERROR"] = e.Message;
                // Equalizing offset and totalCount ends the do-while after any failure.
                offset = totalCount;
            }
            finally
            {
                drow["ERROR_CODE"] = responseStatusCode.ToString();
            }

            // Nullable filters appear in the row text only when they have a value.
            drow["ERROR_STU"] = $"QueryPostGraduateActivities:{(string.IsNullOrEmpty(studentUniqueId) ? "" : $" for studentUniqueId: {studentUniqueId}")}{(string.IsNullOrEmpty(postGraduateActivityDescriptor) ? "" : $" for postGraduateActivityDescriptor: {postGraduateActivityDescriptor}")}{(string.IsNullOrEmpty(postGraduateActivityDeterminationDescriptor) ? "" : $" for postGraduateActivityDeterminationDescriptor: {postGraduateActivityDeterminationDescriptor}")}{(string.IsNullOrEmpty(id) ? "" : $" for id: {id}")}{(localEducationAgencyId == null ? "" : $" for localEducationAgencyId: {localEducationAgencyId}")}{(schoolYear == null ? "" : $" for schoolYear: {schoolYear}")}";
            drow["API_RunDuration"] = headerElapsedMilliseconds; // capture the server time
			drow["RetriesInvoked"] = retriesInvoked;
			drow["HttpStatusCodes"] = httpStatusCodes;
			drow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); // capture the client time
            // The restart comes after the per-page client time is captured.
            stopwatch.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.PostGraduateActivity, "Get", ref dt_detail, "QueryPostGraduateActivities", ThisFile(), ThisLine(), reps);
            
        }
        while (offset < totalCount);

        // Server time and retries are summed across pages. The client time is only the span since
        // the final restart.
        IxteZa.Reporting.addSummaryLineToDetail($"Query of Post Graduate Activities results count:{dataList.Count}", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.PostGraduateActivity, "004", false, cumulativeRunDuration.ToString(), cumulativeRetriesInvoked.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());

        return dataList;
    }

	// Restraint Event
	private static List<RalvoBexRestraintEvent> QueryRestraintEvents(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? schoolId = null,string id = null, string student_name = null)
    {
        // Same paging scheme as the other queries, filtering restraint events by school, state id
        // or id. It stops on a short page, on an empty page, or on any exception.
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();
        var api = new RestraintEventsApi(clientConfigV7);
        // Remains -1 if no response arrives.
        var responseStatusCode = -1;

		// The loop runs while offset < totalCount. Every exit path forces them equal.
		int offset = 0;
        string headerTotalCount = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>(); ;
        var dataList = new List<RalvoBexRestraintEvent>();
        string headerElapsedMilliseconds = "";
		string retriesInvoked = "";
		string httpStatusCodes = "";
        int cumulativeRunDuration = 0;
        int cumulativeRetriesInvoked = 0;
		do
        {
            DataRow drow = dt_detail.NewRow();
            int reps = 0;
            try
            {
                // get the next batch of records
                ApiResponse<List<RalvoBexRestraintEvent>> response = api.GetRestraintEventsWithHttpInfo(offset: offset,
                                                                                   limit: apiLimit,
                                                                                   schoolId: schoolId == null ? (long?)null : (long)schoolId, // these are typed wrong in SDK
                                                                                   stateId: stateId,
                                                                                   id: id,
                                                                                   requestTotalCount: requestTotalCount);
                responseStatusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                reps = response.Data.Count;
                // capture the total counts 
                totalCount = headers.TryGetValue("Total-Count", out headerTotalCount) ? int.Parse(headerTotalCount) : dataList.Count + reps;

                // A missing timing or retry header yields null, and the parse below then throws
                // into the catch.
                headers?.TryGetValue("ElapsedMilliseconds", out headerElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                cumulativeRunDuration += int.Parse(headerElapsedMilliseconds);
                cumulativeRetriesInvoked += int.Parse(retriesInvoked);

                // append the data to our results, there is no penalty for adding when it is a reference
                dataList.AddRange(response.Data);
                // The offset always equals the records held, so the next page follows on directly.
                offset = dataList.Count;

                // bail out if we got what we wanted
                // now handle the we asked for more than there are those on the server scenario
                if (reps > 0 && reps < apiLimit)
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                else if (!requestTotalCount && reps > 0 && reps == apiLimit) // probably hit the last record with a full page, need to prepare for a 0 count and bail gracefully
                    totalCount = offset + 1;
                else if (reps == 0) // we asked for too many records, even when the count is reliable need to bail gracefully
                {
                    // An empty page while a count was requested means the count cannot be relied
                    // on, so an error is raised.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    offset = totalCount = dataList.Count; // we got a partial batch, that is the only stop condition when not counting the records
                }

            }
            catch (Exception e)
            {
                drow["ERROR"] = e.Message;
                // Stops the loop after any exception. Records already appended are still returned.
                offset = totalCount;
            }
            finally
            {
                drow["ERROR_CODE"] = responseStatusCode.ToString();
            }

            // Only the supplied filters are listed in the row text.
            drow["ERROR_STU"] = $"QueryCourseTranscript:{(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{(string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}")}{(string.IsNullOrEmpty(id) ? "" : $" for id: {id}")}{(schoolId == null ? "" : $" for schoolId: {schoolId}")}";
            drow["API_RunDuration"] = headerElapsedMilliseconds; // capture the server time
			drow["RetriesInvoked"] = retriesInvoked;
			drow["HttpStatusCodes"] = httpStatusCodes;
			drow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString(); // capture the client time
            // The restart comes after the client time is recorded, keeping each page's time
            // separate.
            stopwatch.Restart();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drow, IxteZa.Reporting.RalvoBexResourceTypes.RestraintEvent, "Get", ref dt_detail, "QueryRestraintEvents", ThisFile(), ThisLine(), reps);
            
        }
        while (offset < totalCount);

        // The summary's client time covers only the span after the last page row.
        IxteZa.Reporting.addSummaryLineToDetail($"Query of Restraint Events results count:{dataList.Count}", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.RestraintEvent, "004", false, cumulativeRunDuration.ToString(), cumulativeRetriesInvoked.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());

        return dataList;
    }

}
