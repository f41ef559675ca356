using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGradebookEntriesApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one gradebook entry by identifier. When ifMatch is given, it must match the
        /// current ETag, or the delete is refused. Throws ApiException when the call fails.
        /// </summary>
        void DeleteGradebookEntryById(string id, string ifMatch = null);
        /// <summary>
        /// Performs the same delete with the status code and headers. The data part is Object since
        /// no body is returned.
        /// </summary>
        Client.ApiResponse<Object> DeleteGradebookEntryByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted gradebook entries as Id and deleted change version, covering deletes after
        /// minChangeVersion and up to maxChangeVersion. Null bounds leave the window open. offset
        /// and limit page the list. For example, offset 50 and limit 50 returns the second block of
        /// fifty. Passing the highest processed version as the next minChangeVersion avoids
        /// reprocessing deletes.
        /// </summary>
        List<RalvoBexGradebookEntry> DeletesGradebookEntries(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Runs the same deletes query, also returning the status code and headers.
        /// </summary>
        Client.ApiResponse<List<RalvoBexGradebookEntry>> DeletesGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches gradebook entries. Every non-null argument is an exact-match filter, combined
        /// so that all must match. dateAssigned and dueDate match single values rather than ranges.
        /// The descriptor arguments take descriptor strings, and periodSequence picks the grading
        /// period's place in order. For example, 1 is the first grading period. totalCount true
        /// requests the match count in the Total-Count header, readable only through the
        /// WithHttpInfo form.
        /// </summary>
        List<RalvoBexGradebookEntry> GetGradebookEntries(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        /// <summary>
        /// Runs the same search with the status code and headers kept, which is where the
        /// Total-Count value appears.
        /// </summary>
        Client.ApiResponse<List<RalvoBexGradebookEntry>> GetGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        /// <summary>
        /// Fetches one gradebook entry by identifier. ifNoneMatch carries an earlier ETag, so an
        /// unchanged entry is not sent again.
        /// </summary>
        RalvoBexGradebookEntry GetGradebookEntriesById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Performs the same fetch by identifier with headers, including the ETag to reuse as
        /// ifMatch or ifNoneMatch.
        /// </summary>
        Client.ApiResponse<RalvoBexGradebookEntry> GetGradebookEntriesByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Upserts by the entry's natural key values. Including the resource id in the body results
        /// in an error; to update by id, use PUT.
        /// </summary>
        void PostGradebookEntry(RalvoBexGradebookEntry gradebookEntry);
        /// <summary>
        /// Runs the same upsert, returning the status code and headers with an Object data part.
        /// </summary>
        Client.ApiResponse<Object> PostGradebookEntryWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);
        /// <summary>
        /// Updates, or creates under this identifier if none exists. Natural key values are not
        /// modified by this call. When ifMatch is given, the update is refused if the entry changed
        /// since that ETag was read.
        /// </summary>
        void PutGradebookEntry(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        /// <summary>
        /// Performs the same update by identifier, returning the status code and headers.
        /// </summary>
        Client.ApiResponse<Object> PutGradebookEntryWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteGradebookEntryByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteGradebookEntryByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGradebookEntry&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexGradebookEntry>> DeletesGradebookEntriesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Gets deleted resources based on change version.  The deletes endpoint is used to retrieve the deleted records for a resource. The response includes the Id for the record and its deleted change version. This endpoint returns deletes after the optionally specified minChangeVersion and up to the optionally specified maxChangeVersion.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGradebookEntry&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexGradebookEntry>>> DeletesGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="dateAssigned">The day and year when a gradebook entry is assigned to students. (optional)</param>
        /// <param name="gradebookEntryTitle">Name of the gradebook entry, such as the title of an assignment, project, or lab. (optional)</param>
        /// <param name="localCourseCode">The code assigned to the course that is associated with the learning standards. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section. (optional)</param>
        /// <param name="sessionName">The name of the academic session, such as Spring 2002. (optional)</param>
        /// <param name="gradingPeriodDescriptor">The term used to describe the grading period, such as First 6 Weeks, Fall Semester, Spring Semester. (optional)</param>
        /// <param name="periodSequence">The consecutive sequence of the reporting or grading period (i.e. this is the first grading period). (optional)</param>
        /// <param name="gradebookEntryTypeDescriptor">The type of gradebook entry, such as Test, Lab, Project, etc. (optional)</param>
        /// <param name="description">Description of the gradebook entry, such as the injuries that prevent a student from participating or the content coverage of an assessment. (optional)</param>
        /// <param name="dueDate">The day and year when a gradebook entry is due to be completed. (optional)</param>
        /// <param name="id">A unique id for the gradebook entry. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGradebookEntry&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexGradebookEntry>> GetGradebookEntriesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.  The values of any properties of the resource that are specified will be used to return all matching results.  The \&quot;totalCount\&quot; feature is available in this GET operation.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="dateAssigned">The day and year when a gradebook entry is assigned to students. (optional)</param>
        /// <param name="gradebookEntryTitle">Name of the gradebook entry, such as the title of an assignment, project, or lab. (optional)</param>
        /// <param name="localCourseCode">The code assigned to the course that is associated with the learning standards. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier for the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section. (optional)</param>
        /// <param name="sessionName">The name of the academic session, such as Spring 2002. (optional)</param>
        /// <param name="gradingPeriodDescriptor">The term used to describe the grading period, such as First 6 Weeks, Fall Semester, Spring Semester. (optional)</param>
        /// <param name="periodSequence">The consecutive sequence of the reporting or grading period (i.e. this is the first grading period). (optional)</param>
        /// <param name="gradebookEntryTypeDescriptor">The type of gradebook entry, such as Test, Lab, Project, etc. (optional)</param>
        /// <param name="description">Description of the gradebook entry, such as the injuries that prevent a student from participating or the content coverage of an assessment. (optional)</param>
        /// <param name="dueDate">The day and year when a gradebook entry is due to be completed. (optional)</param>
        /// <param name="id">A unique id for the gradebook entry. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGradebookEntry&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexGradebookEntry>>> GetGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexGradebookEntry</returns>
        System.Threading.Tasks.Task<RalvoBexGradebookEntry> GetGradebookEntriesByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexGradebookEntry)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexGradebookEntry>> GetGradebookEntriesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gradebookEntry">The JSON representation of the \&quot;gradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostGradebookEntryAsync(RalvoBexGradebookEntry gradebookEntry);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gradebookEntry">The JSON representation of the \&quot;gradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostGradebookEntryAsyncWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="gradebookEntry">The JSON representation of the \&quot;gradebookEntry\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutGradebookEntryAsync(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, natural key values cannot be changed using this operation, and will not be modified in the database.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="gradebookEntry">The JSON representation of the \&quot;gradebookEntry\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutGradebookEntryAsyncWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
    }

}
