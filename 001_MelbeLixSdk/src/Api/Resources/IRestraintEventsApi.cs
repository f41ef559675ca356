/*
 * Declares the client contract for restraint-event records, with the same shape as the report-card
 * contract. It covers single-record delete, read, create and replace, filtered list reads, tracked
 * deletions, key changes and a partition lookup. Each operation comes in four forms sharing one
 * parameter list: a synchronous call, a synchronous WithHttpInfo call returning an ApiResponse,
 * and their Task-based async versions. Optional parameters all default to null. Implementations
 * must also satisfy IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Any implementation or test double must provide every member below plus those of
    /// IApiAccessor.
    /// </summary>
    public interface IRestraintEventsApi : IApiAccessor
    {
        /// <summary>
        /// The delete takes a required id and an optional ifMatch and returns nothing. The response
        /// wrapper is only available through the WithHttpInfo variant.
        /// </summary>
        void DeleteRestraintEventById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns deletion-tracking entries, not restraint events. Its six parameters cover
        /// offset/limit paging, the change-version pair, totalCount and useSnapshot.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventDelete> DeletesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Fifteen optional parameters. Its field filters include eventDate as DateTime? and
        /// schoolId as long?, and it offers both offset/limit and pageToken/pageSize paging.
        /// </summary>
        List<RalvoBexRestraintEvent> GetRestraintEvents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Parameter order matches GetRestraintEvents. Because several adjacent filters are strings
        /// (studentUniqueId, incidentIdentifier, educationalEnvironmentDescriptor), a positional
        /// mix-up still compiles, so named arguments are the safer choice.
        /// </summary>
        ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo (int? offset  = null, int? limit  = null, string pageToken  = null, int? pageSize  = null, long? minChangeVersion  = null, long? maxChangeVersion  = null, bool? totalCount  = null, string restraintEventIdentifier  = null, long? schoolId  = null, string studentUniqueId  = null, string incidentIdentifier  = null, string educationalEnvironmentDescriptor  = null, DateTime? eventDate  = null, string id  = null, bool? useSnapshot  = null);

        /// <summary>
        /// Only id is required. The result is a single RalvoBexRestraintEvent, not a list.
        /// </summary>
        RalvoBexRestraintEvent GetRestraintEventsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Eleven parameters. It keeps the GetRestraintEvents filters and the change-version pair
        /// but replaces offset, limit, pageToken, pageSize and totalCount with number, and it
        /// returns InlineResponse200.
        /// </summary>
        InlineResponse200 GetRestraintEventsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetRestraintEventsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Uses the same parameter list as DeletesRestraintEvents, so one set of window arguments
        /// can drive both tracked-change reads.
        /// </summary>
        List<TrackedChangesRalvoBexRestraintEventKeyChange> KeyChangesRestraintEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body; there is no id or ifMatch parameter for creation.
        /// </summary>
        void PostRestraintEvent (RalvoBexRestraintEvent restraintEvent);

        ApiResponse<Object> PostRestraintEventWithHttpInfo (RalvoBexRestraintEvent restraintEvent);

        /// <summary>
        /// The id is passed separately from restraintEvent, and ifMatch is optional and last.
        /// </summary>
        void PutRestraintEvent (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);

        ApiResponse<Object> PutRestraintEventWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        /// <summary>
        /// From here each synchronous member is repeated as an async member with identical
        /// parameters, returning Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteRestraintEventByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexRestraintEventDelete>> DeletesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventDelete>>> DeletesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Same fifteen parameters and order as GetRestraintEventsWithHttpInfo.
        /// </summary>
        Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo ( int? offset  = null, int? limit  = null, string pageToken  = null, int? pageSize  = null, long? minChangeVersion  = null, long? maxChangeVersion  = null, bool? totalCount  = null, string restraintEventIdentifier  = null, long? schoolId  = null, string studentUniqueId  = null, string incidentIdentifier  = null, string educationalEnvironmentDescriptor  = null, DateTime? eventDate  = null, string id  = null, bool? useSnapshot  = null);

        Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// As in the synchronous form, number replaces the paging and totalCount parameters.
        /// </summary>
        Task<InlineResponse200> GetRestraintEventsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetRestraintEventsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string restraintEventIdentifier = null, long? schoolId = null, string studentUniqueId = null, string incidentIdentifier = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexRestraintEventKeyChange>> KeyChangesRestraintEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexRestraintEventKeyChange>>> KeyChangesRestraintEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task PostRestraintEventAsync (RalvoBexRestraintEvent restraintEvent);

        Task<ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo (RalvoBexRestraintEvent restraintEvent);

        /// <summary>
        /// Mirrors PutRestraintEvent's argument order, so named calls carry over to the async form
        /// unchanged.
        /// </summary>
        Task PutRestraintEventAsync (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);

        Task<ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo (string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
    }
}
