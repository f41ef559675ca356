/*
 * Declares the contract for a client of session resources, with the same operation set and
 * four-form pattern as the section client: payload-only and ApiResponse-wrapped calls, each in
 * blocking and Task-returning Async form. Read operations take nullable, null-defaulting filters
 * and end with useSnapshot. Create, replace and delete take the session object, an id, or both.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources {

    /// <summary>
    /// Extends IApiAccessor, like ISectionsApi. Implementations therefore carry both contracts, and
    /// any member added here must be added to each implementer.
    /// </summary>
    public interface ISessionsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional, matching DeleteSectionById in ISectionsApi.
        /// </summary>
        void DeleteSessionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteSessionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Uses the same six optional parameters as KeyChangesSessions and as the section delete
        /// and key-change feeds.
        /// </summary>
        List<TrackedChangesRalvoBexSessionDelete> DeletesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Unlike the section query, beginDate and endDate are DateTime? filters.
        /// totalInstructionalDays is an int? filter. Paging uses offset/limit or
        /// pageToken/pageSize, all optional. Keep new parameters at the end so positional callers
        /// stay correct.
        /// </summary>
        List<RalvoBexSession> GetSessions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSession>> GetSessionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single RalvoBexSession. ifNoneMatch and useSnapshot are optional.
        /// </summary>
        RalvoBexSession GetSessionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSession> GetSessionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same filters as GetSessions minus offset, limit, pageToken, pageSize and
        /// totalCount, with number first. It returns InlineResponse200, the type the section
        /// partitions call also returns.
        /// </summary>
        InlineResponse200 GetSessionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSessionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameters are identical to DeletesSessions. Only the returned element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexSessionKeyChange> KeyChangesSessions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes just the session body. PutSession additionally takes an id and an optional
        /// ifMatch.
        /// </summary>
        void PostSession (RalvoBexSession session);
        ApiResponse<Object> PostSessionWithHttpInfo (RalvoBexSession session);
        /// <summary>
        /// id is passed separately from the session object. Only ifMatch may be omitted.
        /// </summary>
        void PutSession (string id, RalvoBexSession session, string ifMatch = null);
        ApiResponse<Object> PutSessionWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
        /// <summary>
        /// The async members from here on repeat the sync ones in the same order with the same
        /// parameters. Keep each pair aligned when changing either one.
        /// </summary>
        Task DeleteSessionByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSessionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSessionDelete>> DeletesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSessionDelete>>> DeletesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting it yields List&lt;RalvoBexSession&gt;. Its long positional list must match
        /// GetSessions exactly.
        /// </summary>
        Task<List<RalvoBexSession>> GetSessionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSession>>> GetSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        Task<RalvoBexSession> GetSessionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSession>> GetSessionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Async form of GetSessionsPartitions, yielding InlineResponse200 once awaited.
        /// </summary>
        Task<InlineResponse200> GetSessionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSessionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sessionName = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSessionKeyChange>> KeyChangesSessionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSessionKeyChange>>> KeyChangesSessionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// PostSessionAsync and PutSessionAsync complete without a value. Their WithHttpInfo forms
        /// yield ApiResponse&lt;Object&gt; instead.
        /// </summary>
        Task PostSessionAsync (RalvoBexSession session);
        Task<ApiResponse<Object>> PostSessionAsyncWithHttpInfo (RalvoBexSession session);
        Task PutSessionAsync (string id, RalvoBexSession session, string ifMatch = null);
        Task<ApiResponse<Object>> PutSessionAsyncWithHttpInfo (string id, RalvoBexSession session, string ifMatch = null);
    }
}
