using System;
using System.Collections.Generic;
using RestSharp;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Client contract for the discipline incident resource. It has the same shape as the
    /// discipline action contract: plain, WithHttpInfo and async forms of every call. Only the
    /// WithHttpInfo forms expose status and headers such as Total-Count, Link and ETag. The
    /// interface only declares the calls, so it does not fix the failure or retry behavior.
    /// </summary>
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one discipline incident by resource id. A non-null ifMatch makes the delete
        /// conditional on that ETag still being current. A null ifMatch sends no condition.
        /// </summary>
        void DeleteDisciplineIncidentById (string id, string ifMatch = null);

        /// <summary>
        /// Raw-response variant of delete by id. The body type is Object, so only the status and
        /// headers carry a result, including a refused conditional delete.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Reads the change-tracking log of deleted discipline incidents. The version window is
        /// minChangeVersion &lt; version &lt;= maxChangeVersion. For example, min 0 and max 40
        /// returns versions 1 through 40. The next pass can start from min 40 with no gap or
        /// overlap.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the deleted-records query. It is needed to read the Total-Count
        /// header when totalCount is true.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Lists discipline incidents. Each null filter imposes no restriction. Paging works either
        /// by offset and limit or by pageToken and pageSize, with the token taken from the previous
        /// response's Link header. incidentTime is a string, not a time type, so its format is
        /// passed through to the server exactly as given. incidentDate is a DateTime and is
        /// formatted by the client.
        /// </summary>
        List<RalvoBexDisciplineIncident> GetDisciplineIncidents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the incident list. It is required for token paging and
        /// Total-Count, since both arrive only in response headers.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);

        /// <summary>
        /// Reads one discipline incident by id. With ifNoneMatch set to a current ETag, the server
        /// may send no body. This plain form hides the status that would show the record was
        /// unchanged.
        /// </summary>
        RalvoBexDisciplineIncident GetDisciplineIncidentsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the read by id. Use it for conditional reads so the status and
        /// the fresh ETag are available.
        /// </summary>
        ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="incidentIdentifier">The identifier assigned to a discipline incident. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="incidentLocationDescriptor">The location where an incident takes place. (optional)</param>
        /// <param name="reporterDescriptionDescriptor">The description provided by the reporter of a discipline incident. (optional)</param>
        /// <param name="caseNumber">This is the case number, or reference number, used by the district or school. Example: Law enforcement will file a case number for the report.  The school may also enter the reference number they use in their management system. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="incidentCost">The estimated cost of a discipline incident. (optional)</param>
        /// <param name="incidentDate">The date on which the incident took place. (optional)</param>
        /// <param name="incidentDescription">A description of the discipline incident. (optional)</param>
        /// <param name="incidentTime">The time on which the incident took place. (optional)</param>
        /// <param name="reportedToLawEnforcement">An indicator whether the discipline incident has been reported to law enforcement. (optional)</param>
        /// <param name="reporterName">The name of person who reported the incident. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetDisciplineIncidentsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the incident partition query. It takes the list filters but not
        /// the offset or token paging arguments, with number choosing how many partitions the
        /// result is split into.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetDisciplineIncidentsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineIncidentKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the incident key-change query. It uses the same version window
        /// rule as the deletes query, so both logs can be read over one range in a single sync
        /// pass.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncident">disciplineIncident (optional)</param>
        void PostDisciplineIncident (RalvoBexDisciplineIncident disciplineIncident);

        /// <summary>
        /// Raw-response variant of create. The body is untyped Object, so anything about the stored
        /// record must be read from the headers.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineIncident.</param>
        /// <param name="disciplineIncident">The JSON representation of the \&quot;disciplineIncident\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void PutDisciplineIncident (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);

        /// <summary>
        /// Raw-response variant of update by id. A non-null ifMatch makes it conditional. Only the
        /// returned status shows that a stale ETag was refused.
        /// </summary>
        ApiResponse<Object> PutDisciplineIncidentWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);

        /// <summary>
        /// Asynchronous delete by id, with the same ifMatch rule as the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous raw-response delete by id. Use it when the status of a conditional delete
        /// must be inspected after awaiting.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineIncidentDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineIncidentDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value that identifies the &#39;previous page&#39; or &#39;next page&#39; of results, based on the text value specified. This value typically is obtained from a Link header provided in the response to a GET request. (optional)</param>
        /// <param name="pageSize">The maximum number of records to include in a single page of a paged result. If not specified to resources that support paging, server default is used. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier">The identifier assigned to a discipline incident. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="incidentLocationDescriptor">The location where an incident takes place. (optional)</param>
        /// <param name="reporterDescriptionDescriptor">The description provided by the reporter of a discipline incident. (optional)</param>
        /// <param name="caseNumber">This is the case number, or reference number, used by the district or school. Example: Law enforcement will file a case number for the report.  The school may also enter the reference number they use in their management system. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="incidentCost">The estimated cost of a discipline incident. (optional)</param>
        /// <param name="incidentDate">The date on which the incident took place. (optional)</param>
        /// <param name="incidentDescription">A description of the discipline incident. (optional)</param>
        /// <param name="incidentTime">The time on which the incident took place. (optional)</param>
        /// <param name="reportedToLawEnforcement">An indicator whether the discipline incident has been reported to law enforcement. (optional)</param>
        /// <param name="reporterName">The name of person who reported the incident. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineIncident&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value that identifies the &#39;previous page&#39; or &#39;next page&#39; of results, based on the text value specified. This value typically is obtained from a Link header provided in the response to a GET request. (optional)</param>
        /// <param name="pageSize">The maximum number of records to include in a single page of a paged result. If not specified to resources that support paging, server default is used. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="incidentIdentifier">The identifier assigned to a discipline incident. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="incidentLocationDescriptor">The location where an incident takes place. (optional)</param>
        /// <param name="reporterDescriptionDescriptor">The description provided by the reporter of a discipline incident. (optional)</param>
        /// <param name="caseNumber">This is the case number, or reference number, used by the district or school. Example: Law enforcement will file a case number for the report.  The school may also enter the reference number they use in their management system. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="incidentCost">The estimated cost of a discipline incident. (optional)</param>
        /// <param name="incidentDate">The date on which the incident took place. (optional)</param>
        /// <param name="incidentDescription">A description of the discipline incident. (optional)</param>
        /// <param name="incidentTime">The time on which the incident took place. (optional)</param>
        /// <param name="reportedToLawEnforcement">An indicator whether the discipline incident has been reported to law enforcement. (optional)</param>
        /// <param name="reporterName">The name of person who reported the incident. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineIncident&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineIncident.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of RalvoBexDisciplineIncident</returns>
        System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineIncident.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineIncident)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="incidentIdentifier">The identifier assigned to a discipline incident. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="incidentLocationDescriptor">The location where an incident takes place. (optional)</param>
        /// <param name="reporterDescriptionDescriptor">The description provided by the reporter of a discipline incident. (optional)</param>
        /// <param name="caseNumber">This is the case number, or reference number, used by the district or school. Example: Law enforcement will file a case number for the report.  The school may also enter the reference number they use in their management system. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="incidentCost">The estimated cost of a discipline incident. (optional)</param>
        /// <param name="incidentDate">The date on which the incident took place. (optional)</param>
        /// <param name="incidentDescription">A description of the discipline incident. (optional)</param>
        /// <param name="incidentTime">The time on which the incident took place. (optional)</param>
        /// <param name="reportedToLawEnforcement">An indicator whether the discipline incident has been reported to law enforcement. (optional)</param>
        /// <param name="reporterName">The name of person who reported the incident. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetDisciplineIncidentsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="incidentIdentifier">The identifier assigned to a discipline incident. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="incidentLocationDescriptor">The location where an incident takes place. (optional)</param>
        /// <param name="reporterDescriptionDescriptor">The description provided by the reporter of a discipline incident. (optional)</param>
        /// <param name="caseNumber">This is the case number, or reference number, used by the district or school. Example: Law enforcement will file a case number for the report.  The school may also enter the reference number they use in their management system. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="incidentCost">The estimated cost of a discipline incident. (optional)</param>
        /// <param name="incidentDate">The date on which the incident took place. (optional)</param>
        /// <param name="incidentDescription">A description of the discipline incident. (optional)</param>
        /// <param name="incidentTime">The time on which the incident took place. (optional)</param>
        /// <param name="reportedToLawEnforcement">An indicator whether the discipline incident has been reported to law enforcement. (optional)</param>
        /// <param name="reporterName">The name of person who reported the incident. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineIncidentsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineIncidentKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineIncidentKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncident">disciplineIncident (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisciplineIncidentAsync (RalvoBexDisciplineIncident disciplineIncident);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineIncident">disciplineIncident (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineIncident.</param>
        /// <param name="disciplineIncident">The JSON representation of the \&quot;disciplineIncident\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisciplineIncidentAsync (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineIncident.</param>
        /// <param name="disciplineIncident">The JSON representation of the \&quot;disciplineIncident\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null);
    }
}
