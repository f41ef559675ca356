/*
 * Declares a client contract for source system descriptor records, covering eight operations:
 * create, replace, delete by id, read one, list, partition, and two tracked-change feeds. Each
 * operation appears four times with the same parameters. A blocking form returns the payload, or
 * nothing. A blocking WithHttpInfo form wraps the same result in ApiResponse, with Object used
 * where the plain form is void. The Task-returning members after the first sixteen mirror them one
 * for one, inserting Async before WithHttpInfo. No state is declared here, and the interface also
 * inherits IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Every optional parameter below is nullable and defaults to null, so an implementation cannot
    /// tell an omitted argument from an explicit null. C# takes default values from the type a call
    /// is made through, so callers holding this interface get null even if an implementing class
    /// declares different defaults.
    /// </summary>
    public interface ISourceSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs status or headers must use the WithHttpInfo form
        /// on the next line; id is the only required argument.
        /// </summary>
        void DeleteSourceSystemDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete, and its payload type is Object because
        /// there is no typed result to carry.
        /// </summary>
        ApiResponse<Object> DeleteSourceSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts only paging, change-version and flag arguments, and none of the record filters
        /// the list call takes. The version bounds are long? while offset and limit are int?, so a
        /// version range is not limited to int values.
        /// </summary>
        List<TrackedChangesRalvoBexSourceSystemDescriptorDelete> DeletesSourceSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles side by side, offset with limit and pageToken with pageSize,
        /// and nothing in the signature ranks one over the other. The record filters run from
        /// codeValue to shortDescription; _namespace has a leading underscore because namespace is
        /// a C# keyword.
        /// </summary>
        List<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch, and useSnapshot as its
        /// other option.
        /// </summary>
        RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Replaces offset, limit and totalCount with number, while keeping the list call's
        /// filters. The same filter values can therefore drive both a partition request and the
        /// list calls.
        /// </summary>
        InlineResponse200 GetSourceSystemDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSourceSystemDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameter list as the deletions feed and differs only in element type, so
        /// paging code written for one fits the other.
        /// </summary>
        List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> KeyChangesSourceSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the record alone, with no id and no ifMatch, unlike the replace call below.
        /// </summary>
        void PostSourceSystemDescriptor (RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        ApiResponse<Object> PostSourceSystemDescriptorWithHttpInfo (RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        /// <summary>
        /// Takes id and the body as separate arguments, so the signature does not tie id to any
        /// value inside sourceSystemDescriptor.
        /// </summary>
        void PutSourceSystemDescriptor (string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSourceSystemDescriptorWithHttpInfo (string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms begin here; a plain Task completes without a value, matching the void
        /// delete above.
        /// </summary>
        Task DeleteSourceSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional arguments, in the same order, as the blocking list call,
        /// so positional calls can move between the two unchanged.
        /// </summary>
        Task<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the blocking partition signature, and its Task result is the same
        /// InlineResponse200 type the special education exit reason interface returns.
        /// </summary>
        Task<InlineResponse200> GetSourceSystemDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSourceSystemDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>> KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostSourceSystemDescriptorAsync(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        Task<ApiResponse<Object>> PostSourceSystemDescriptorAsyncWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        /// <summary>
        /// Completes with no value, so success is seen only as the Task finishing; the
        /// AsyncWithHttpInfo form on the next line exposes the wrapped response.
        /// </summary>
        Task PutSourceSystemDescriptorAsync(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSourceSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
    }
}
