/*
 * Declares the client contract for competency level descriptor records: list, fetch by id,
 * partition, create, replace and delete, plus reading the logs of deleted records and of key
 * changes. Each of the eight operations appears four times with an identical parameter list: a
 * synchronous call that returns only the payload or nothing, a WithHttpInfo twin that returns an
 * ApiResponse wrapper, and Task-based async versions of both. The interface itself holds no state
 * and fixes no call order; those rules belong to the class that implements it together with
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICompetencyLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the outcome details of the removal must use the
        /// WithHttpInfo twin below. C# optional defaults bind at the call site, so a caller going
        /// through this interface gets null for ifMatch unless it passes a value.
        /// </summary>
        void DeleteCompetencyLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCompetencyLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the deleted-record log. offset and limit page the list, and minChangeVersion and
        /// maxChangeVersion bound it to a change-version window, for example 100 and 250. All six
        /// arguments are nullable and optional.
        /// </summary>
        List<TrackedChangesRalvoBexCompetencyLevelDescriptorDelete> DeletesCompetencyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Runs the same query as the list call above, but returns the typed list inside an
        /// ApiResponse so the caller can inspect the response as well.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexCompetencyLevelDescriptorDelete>> DeletesCompetencyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles at once, offset/limit and pageToken/pageSize. The signature
        /// does not say which wins when both are set. The later string and date arguments filter on
        /// descriptor fields. _namespace has an underscore only because namespace is a reserved C#
        /// keyword.
        /// </summary>
        List<RalvoBexCompetencyLevelDescriptor> GetCompetencyLevelDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCompetencyLevelDescriptor>> GetCompetencyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one descriptor by id. ifNoneMatch is named after the HTTP If-None-Match header.
        /// useSnapshot appears on every read operation in this interface but on neither write.
        /// </summary>
        RalvoBexCompetencyLevelDescriptor GetCompetencyLevelDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCompetencyLevelDescriptor> GetCompetencyLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number plus the same filter set as the collection read, but none of its paging
        /// arguments. It returns InlineResponse200, which the contact type interface also uses for
        /// its partitions call.
        /// </summary>
        InlineResponse200 GetCompetencyLevelDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCompetencyLevelDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change log read. Its parameter list matches the deleted-record log exactly, so code
        /// that walks change-version windows can drive both with the same offset, limit and version
        /// bounds.
        /// </summary>
        List<TrackedChangesRalvoBexCompetencyLevelDescriptorKeyChange> KeyChangesCompetencyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCompetencyLevelDescriptorKeyChange>> KeyChangesCompetencyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create call. It takes only the descriptor body, with no id or precondition argument, and
        /// returns nothing, so no server-assigned values come back through this signature.
        /// </summary>
        void PostCompetencyLevelDescriptor(RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor);
        /// <summary>
        /// The only route through this interface to the outcome details of a create. The payload
        /// type is Object, so no typed body is promised.
        /// </summary>
        ApiResponse<Object> PostCompetencyLevelDescriptorWithHttpInfo(RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor);
        /// <summary>
        /// Replace call. The id and the body are separate arguments, and the signature does not say
        /// what happens if they disagree. ifMatch is optional and named after the HTTP If-Match
        /// header.
        /// </summary>
        void PutCompetencyLevelDescriptor(string id, RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCompetencyLevelDescriptorWithHttpInfo(string id, RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// Asynchronous counterparts start here, in the same order as the synchronous members and
        /// with the same parameters and defaults. A change to any one signature has to be copied to
        /// its three siblings.
        /// </summary>
        System.Threading.Tasks.Task DeleteCompetencyLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCompetencyLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCompetencyLevelDescriptorDelete>> DeletesCompetencyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCompetencyLevelDescriptorDelete>>> DeletesCompetencyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its synchronous twin, this takes fifteen optional arguments. Named arguments are
        /// the practical way to set only, say, codeValue and limit without counting positions.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCompetencyLevelDescriptor>> GetCompetencyLevelDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCompetencyLevelDescriptor>>> GetCompetencyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexCompetencyLevelDescriptor> GetCompetencyLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCompetencyLevelDescriptor>> GetCompetencyLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// number is a nullable int, and this declaration states no range for it.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetCompetencyLevelDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCompetencyLevelDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCompetencyLevelDescriptorKeyChange>> KeyChangesCompetencyLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCompetencyLevelDescriptorKeyChange>>> KeyChangesCompetencyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a plain Task because the synchronous create returns void, so awaiting it yields
        /// no value.
        /// </summary>
        System.Threading.Tasks.Task PostCompetencyLevelDescriptorAsync(RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCompetencyLevelDescriptorAsyncWithHttpInfo(RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor);
        /// <summary>
        /// The async replace keeps ifMatch last and optional, matching the synchronous form, so
        /// call sites can switch between the two without reordering arguments.
        /// </summary>
        System.Threading.Tasks.Task PutCompetencyLevelDescriptorAsync(string id, RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCompetencyLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexCompetencyLevelDescriptor competencyLevelDescriptor, string ifMatch = null);
    }
}
