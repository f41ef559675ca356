/*
 * Declares the client contract for performance base conversion descriptor records, extending
 * IApiAccessor and following the same shape as the participation status contract. Eight operations
 * are offered: delete by id, list deletions, list records, fetch by id, fetch partitions, list key
 * changes, create and replace. Each comes in a synchronous and an asynchronous form, and each of
 * those in a plain and a WithHttpInfo variant that wraps the payload in ApiResponse. Optional
 * parameters are nullable or strings with null defaults, so an omitted argument reaches the
 * implementation as null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    public interface IPerformanceBaseConversionDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Void on success, with ifMatch arriving as null when omitted; the WithHttpInfo form below
        /// takes the same two arguments but returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeletePerformanceBaseConversionDescriptorById(string id, string ifMatch = null);


        ApiResponse<object> DeletePerformanceBaseConversionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete entries rather
        /// than descriptor models; paging is offset and limit only, and totalCount and useSnapshot
        /// are nullable flags that stay null unless set.
        /// </summary>
        List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete> DeletesPerformanceBaseConversionDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);


        ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>> DeletesPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// pageToken is declared with null rather than default, which gives the same value as the
        /// default used for the other optional strings. For example,
        /// GetPerformanceBaseConversionDescriptors(offset: 0, limit: 100) leaves pageToken,
        /// pageSize, the change-version range and all field filters null.
        /// </summary>
        List<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptors(int? offset = default, int? limit = default, string pageToken = null, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);


        /// <summary>
        /// effectiveBeginDate and effectiveEndDate are nullable DateTime values, so leaving them
        /// out gives null, which differs from passing DateTime.MinValue.
        /// </summary>
        ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = null, int? pageSize = default,long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Single-record fetch returning the model directly rather than a list, with ifNoneMatch
        /// and useSnapshot both optional.
        /// </summary>
        RalvoBexPerformanceBaseConversionDescriptor GetPerformanceBaseConversionDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = default);


        ApiResponse<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// Partitions take number in place of offset, limit, pageToken and pageSize and drop
        /// totalCount, but keep every field filter and the change-version range of the listing, so
        /// a partition request can be narrowed the same way.
        /// </summary>
        InlineResponse200 GetPerformanceBaseConversionDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);


        ApiResponse<InlineResponse200> GetPerformanceBaseConversionDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Key changes share the deletion listing's six parameters in the same order; only the
        /// returned element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange> KeyChangesPerformanceBaseConversionDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>> KeyChangesPerformanceBaseConversionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Create accepts the body alone, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostPerformanceBaseConversionDescriptor(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);


        ApiResponse<object> PostPerformanceBaseConversionDescriptorWithHttpInfo(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);

        /// <summary>
        /// Replace needs the id as its own argument ahead of the body; ifMatch comes last so it can
        /// be omitted.
        /// </summary>
        void PutPerformanceBaseConversionDescriptor(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);


        ApiResponse<object> PutPerformanceBaseConversionDescriptorWithHttpInfo(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Async delete mirrors the synchronous pair: the plain Task carries no result, and the
        /// WithHttpInfo variant yields ApiResponse&lt;object&gt;.
        /// </summary>
        Task DeletePerformanceBaseConversionDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeletePerformanceBaseConversionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>> DeletesPerformanceBaseConversionDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorDelete>>> DeletesPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Keeps the synchronous listing's parameter order and defaults, including pageToken =
        /// null, so a call can switch between the two forms by name alone.
        /// </summary>
        Task<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = null, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>>> GetPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = null, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null,  string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        Task<ApiResponse<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        /// <summary>
        /// Awaiting yields the same InlineResponse200 type as the synchronous partitions call, with
        /// identical filters.
        /// </summary>
        Task<InlineResponse200> GetPerformanceBaseConversionDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<InlineResponse200>> GetPerformanceBaseConversionDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>> KeyChangesPerformanceBaseConversionDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceBaseConversionDescriptorKeyChange>>> KeyChangesPerformanceBaseConversionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Async create keeps the synchronous signature: the body alone, and a Task with no result.
        /// </summary>
        Task PostPerformanceBaseConversionDescriptorAsync(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);

        Task<ApiResponse<object>> PostPerformanceBaseConversionDescriptorAsyncWithHttpInfo(RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        /// <summary>
        /// Async replace keeps the synchronous argument order: id, body, then the optional ifMatch.
        /// </summary>
        Task PutPerformanceBaseConversionDescriptorAsync(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPerformanceBaseConversionDescriptorAsyncWithHttpInfo(string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
