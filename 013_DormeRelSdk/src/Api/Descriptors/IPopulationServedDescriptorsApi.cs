/*
 * Declares the client contract for RalvoBexPopulationServedDescriptor records, and mirrors
 * IPlatformTypeDescriptorsApi member for member. Only the method names, the descriptor model and
 * the two tracked-change item types differ; every parameter list and default is the same. Each of
 * the eight operations appears as a blocking call, a blocking WithHttpInfo call returning
 * ApiResponse, and Task forms of both. Optional filters, paging values and change-version bounds
 * are nullable and default to null, so a call with no optional arguments passes null for each of
 * them.
 */
namespace DormeRel.Sdk.Api.Descriptors
{
    using DormeRel.Sdk.Client;
    using DormeRel.Sdk.Models.Descriptors;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Like the platform-type interface, it also extends IApiAccessor, so both can be handled
    /// through that shared base type.
    /// </summary>
    public interface IPopulationServedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record by id and returns nothing. The ifMatch argument may be omitted.
        /// </summary>
        void DeletePopulationServedDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain delete has no result to wrap.
        /// </summary>
        ApiResponse<object> DeletePopulationServedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexPopulationServedDescriptorDelete items. Paging here is
        /// offset/limit only, and the change window is given by two long? bounds.
        /// </summary>
        List<TrackedChangesRalvoBexPopulationServedDescriptorDelete> DeletesPopulationServedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes fifteen optional arguments: two paging pairs (offset/limit and
        /// pageToken/pageSize), change-version bounds, totalCount, useSnapshot, and one filter per
        /// descriptor field. The filter named _namespace carries an underscore because namespace is
        /// a C# keyword.
        /// </summary>
        List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Single-record read by id. It takes ifNoneMatch, whereas Delete and Put take ifMatch.
        /// </summary>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the field filters and change-version bounds of the list read plus number, but no
        /// paging arguments. It returns the same InlineResponse200 type as the platform-type
        /// partition query.
        /// </summary>
        InlineResponse200 GetPopulationServedDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPopulationServedDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same arguments as the deletion feed, with
        /// TrackedChangesRalvoBexPopulationServedDescriptorKeyChange items instead.
        /// </summary>
        List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange> KeyChangesPopulationServedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the body. There is no separate id argument, unlike Put on the line
        /// below.
        /// </summary>
        void PostPopulationServedDescriptor(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        ApiResponse<object> PostPopulationServedDescriptorWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// Replace takes the id first, then the body, then an optional ifMatch.
        /// </summary>
        void PutPopulationServedDescriptor(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        ApiResponse<object> PutPopulationServedDescriptorWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based section begins here. Each member keeps its blocking counterpart's
        /// parameters exactly, and wraps its result in Task or Task&lt;T&gt;.
        /// </summary>
        Task DeletePopulationServedDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Named with Async before WithHttpInfo, which is the pattern every wrapper form in this
        /// section follows.
        /// </summary>
        Task<ApiResponse<object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional arguments, in the same order, as
        /// GetPopulationServedDescriptors.
        /// </summary>
        Task<List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Resolves to InlineResponse200 and, like its blocking form, has no paging arguments.
        /// </summary>
        Task<InlineResponse200> GetPopulationServedDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetPopulationServedDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>>> KeyChangesPopulationServedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes with no value; only the AsyncWithHttpInfo variant exposes the ApiResponse.
        /// </summary>
        Task PostPopulationServedDescriptorAsync(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        Task<ApiResponse<object>> PostPopulationServedDescriptorAsyncWithHttpInfo(RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// Same argument order as the blocking Put: id, body, then the optional ifMatch.
        /// </summary>
        Task PutPopulationServedDescriptorAsync(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPopulationServedDescriptorAsyncWithHttpInfo(string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
    }
}
