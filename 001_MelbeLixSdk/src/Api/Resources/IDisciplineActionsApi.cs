using System;
using System.Collections.Generic;
using RestSharp;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Client contract for the discipline action resource. Every operation exists in a plain form,
    /// a WithHttpInfo form and async forms of both. The plain forms return only the deserialized
    /// body, while the WithHttpInfo forms also return the status code and headers. Callers need the
    /// WithHttpInfo forms to read response headers such as Total-Count or an ETag. The interface
    /// only declares the calls, so it does not define whether failures surface as ApiException or
    /// how retries happen.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one discipline action by its resource id. When ifMatch is supplied, it is sent
        /// as the ETag condition, so the server can refuse the delete if the record changed after
        /// that ETag was read. When ifMatch is left null, no version check is requested and the
        /// delete applies to whatever version is current.
        /// </summary>
        void DeleteDisciplineActionById (string id, string ifMatch = null);

        /// <summary>
        /// Same delete as above, but it returns the raw response. The body type is Object because a
        /// delete carries no typed payload, so only the status and headers are useful. Use this
        /// form when the caller must tell a refused conditional delete apart from a success.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Reads the change-tracking log of deleted discipline actions rather than the live
        /// records. The bounds select changes with minChangeVersion &lt; version &lt;=
        /// maxChangeVersion, so the lower bound is exclusive and the upper bound inclusive. For
        /// example, min 100 and max 250 returns versions 101 through 250. A later sync can then
        /// pass the previous max as its next min without skipping or repeating any version.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the deleted-records query. Use it when totalCount is true,
        /// because the count only arrives in the Total-Count header and the plain form drops
        /// headers.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Lists discipline actions with optional filters. Every filter is nullable, and a null
        /// filter adds no restriction, so a call with all defaults asks for an unfiltered page at
        /// the server's default size. Two paging styles share this signature: offset and limit, or
        /// pageToken and pageSize. The pageToken value is normally copied from the Link header of
        /// the previous response, which only the WithHttpInfo form exposes. The change-version
        /// bounds follow the same exclusive-min, inclusive-max rule as the change-tracking queries.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the list call. Use it to read the Link header that carries the
        /// next pageToken and the Total-Count header requested by totalCount. The plain form cannot
        /// supply either value, so token-based paging through every page needs this form.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);

        /// <summary>
        /// Reads one discipline action by resource id. When ifNoneMatch holds a previously returned
        /// ETag and the record is unchanged, the server can answer without a body. A caller using
        /// this plain form then has no headers to tell "unchanged" apart from an empty result.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the read by id. Use it with ifNoneMatch, so the status code
        /// shows whether the cached copy is still current and the new ETag can be kept for the next
        /// conditional read or update.
        /// </summary>
        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="disciplineActionIdentifier">Local education agency ID of the disciplinary action. (optional)</param>
        /// <param name="disciplineDate">The date that the disciplinary action will occur. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="responsibilitySchoolId">The identifier assigned to a school for which the student is enrolled. (optional)</param>
        /// <param name="assignmentSchoolId">The identifier assigned to the school the student is being assigned to for an alternative disciplinary setting. (optional)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The difference in descriptor between the the assigned disciplinary length and the actual disciplinary length. (optional)</param>
        /// <param name="actualDisciplineActionLength">The actual length of the disciplinary action (optional)</param>
        /// <param name="disciplineActionLength">The assigned length of the disciplinary action. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="iepPlacementMeetingIndicator">An indicator whether of not a discussion for the disciplinary action will take place at an IEP meeting. (optional)</param>
        /// <param name="relatedToZeroTolerancePolicy">An indicator whether the disciplinary action was due to a zero tolerance policy. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetDisciplineActionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the partition query. It takes the same filters as the list call,
        /// without paging arguments. number selects how many partitions the matching set is split
        /// into, and the result is an InlineResponse200 rather than a list of records.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetDisciplineActionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineActionKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Raw-response variant of the key-change query. Each entry records a change to a record's
        /// natural key, not a content update. Use the same exclusive-min, inclusive-max version
        /// window as the deletes query, so the two logs can be read over identical ranges during
        /// one sync pass.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineAction">disciplineAction (optional)</param>
        void PostDisciplineAction (RalvoBexDisciplineAction disciplineAction);

        /// <summary>
        /// Raw-response variant of create. The body type is Object because the call returns no
        /// typed record, so any identifier or ETag of the stored record can only come from the
        /// response headers.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> PostDisciplineActionWithHttpInfo (RalvoBexDisciplineAction disciplineAction);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineAction.</param>
        /// <param name="disciplineAction">The JSON representation of the \&quot;disciplineAction\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void PutDisciplineAction (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        /// <summary>
        /// Raw-response variant of update by id. Passing ifMatch makes the update conditional on
        /// the record still carrying that ETag. The status code returned here is the only way to
        /// see that a stale ETag was rejected.
        /// </summary>
        ApiResponse<Object> PutDisciplineActionWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        /// <summary>
        /// Asynchronous form of delete by id, with the same ifMatch rule. A null ifMatch sends no
        /// version condition.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous raw-response form of delete by id. Use it when the awaited result must
        /// expose the status of a conditional delete.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineActionDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value that identifies the &#39;previous page&#39; or &#39;next page&#39; of results, based on the text value specified. This value typically is obtained from a Link header provided in the response to a GET request. (optional)</param>
        /// <param name="pageSize">The maximum number of records to include in a single page of a paged result. If not specified to resources that support paging, server default is used. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineActionIdentifier">Local education agency ID of the disciplinary action. (optional)</param>
        /// <param name="disciplineDate">The date that the disciplinary action will occur. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="responsibilitySchoolId">The identifier assigned to a school for which the student is enrolled. (optional)</param>
        /// <param name="assignmentSchoolId">The identifier assigned to the school the student is being assigned to for an alternative disciplinary setting. (optional)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The difference in descriptor between the the assigned disciplinary length and the actual disciplinary length. (optional)</param>
        /// <param name="actualDisciplineActionLength">The actual length of the disciplinary action (optional)</param>
        /// <param name="disciplineActionLength">The assigned length of the disciplinary action. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="iepPlacementMeetingIndicator">An indicator whether of not a discussion for the disciplinary action will take place at an IEP meeting. (optional)</param>
        /// <param name="relatedToZeroTolerancePolicy">An indicator whether the disciplinary action was due to a zero tolerance policy. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineAction&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A value that identifies the &#39;previous page&#39; or &#39;next page&#39; of results, based on the text value specified. This value typically is obtained from a Link header provided in the response to a GET request. (optional)</param>
        /// <param name="pageSize">The maximum number of records to include in a single page of a paged result. If not specified to resources that support paging, server default is used. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="disciplineActionIdentifier">Local education agency ID of the disciplinary action. (optional)</param>
        /// <param name="disciplineDate">The date that the disciplinary action will occur. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="responsibilitySchoolId">The identifier assigned to a school for which the student is enrolled. (optional)</param>
        /// <param name="assignmentSchoolId">The identifier assigned to the school the student is being assigned to for an alternative disciplinary setting. (optional)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The difference in descriptor between the the assigned disciplinary length and the actual disciplinary length. (optional)</param>
        /// <param name="actualDisciplineActionLength">The actual length of the disciplinary action (optional)</param>
        /// <param name="disciplineActionLength">The assigned length of the disciplinary action. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="iepPlacementMeetingIndicator">An indicator whether of not a discussion for the disciplinary action will take place at an IEP meeting. (optional)</param>
        /// <param name="relatedToZeroTolerancePolicy">An indicator whether the disciplinary action was due to a zero tolerance policy. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineAction&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineAction.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of RalvoBexDisciplineAction</returns>
        System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineAction.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineAction)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="disciplineActionIdentifier">Local education agency ID of the disciplinary action. (optional)</param>
        /// <param name="disciplineDate">The date that the disciplinary action will occur. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="responsibilitySchoolId">The identifier assigned to a school for which the student is enrolled. (optional)</param>
        /// <param name="assignmentSchoolId">The identifier assigned to the school the student is being assigned to for an alternative disciplinary setting. (optional)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The difference in descriptor between the the assigned disciplinary length and the actual disciplinary length. (optional)</param>
        /// <param name="actualDisciplineActionLength">The actual length of the disciplinary action (optional)</param>
        /// <param name="disciplineActionLength">The assigned length of the disciplinary action. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="iepPlacementMeetingIndicator">An indicator whether of not a discussion for the disciplinary action will take place at an IEP meeting. (optional)</param>
        /// <param name="relatedToZeroTolerancePolicy">An indicator whether the disciplinary action was due to a zero tolerance policy. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetDisciplineActionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Identifies which partition of items to return in paged response (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="disciplineActionIdentifier">Local education agency ID of the disciplinary action. (optional)</param>
        /// <param name="disciplineDate">The date that the disciplinary action will occur. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="responsibilitySchoolId">The identifier assigned to a school for which the student is enrolled. (optional)</param>
        /// <param name="assignmentSchoolId">The identifier assigned to the school the student is being assigned to for an alternative disciplinary setting. (optional)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The difference in descriptor between the the assigned disciplinary length and the actual disciplinary length. (optional)</param>
        /// <param name="actualDisciplineActionLength">The actual length of the disciplinary action (optional)</param>
        /// <param name="disciplineActionLength">The assigned length of the disciplinary action. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="iepPlacementMeetingIndicator">An indicator whether of not a discussion for the disciplinary action will take place at an IEP meeting. (optional)</param>
        /// <param name="relatedToZeroTolerancePolicy">An indicator whether the disciplinary action was due to a zero tolerance policy. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table. Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineActionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. Only records that have a key change version greater than this value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. Only records that have a key change version less than or equal to this value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Forces the GET operation to retrieve the expanded data from the Key Change Snapshot table.  Generally used by subsequent paging links in the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineActionKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineAction">disciplineAction (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisciplineActionAsync (RalvoBexDisciplineAction disciplineAction);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineAction">disciplineAction (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo (RalvoBexDisciplineAction disciplineAction);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineAction.</param>
        /// <param name="disciplineAction">The JSON representation of the \&quot;disciplineAction\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisciplineActionAsync (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a disciplineAction.</param>
        /// <param name="disciplineAction">The JSON representation of the \&quot;disciplineAction\&quot; resource to be created or updated. (optional)</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo (string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
    }
}
