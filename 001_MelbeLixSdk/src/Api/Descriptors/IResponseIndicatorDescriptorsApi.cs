/*
 * Declares the client contract for response indicator descriptor records, using the same 32
 * methods, parameter lists and defaults as the residency status interface; only the model types
 * and the names differ. The operations delete a record by id, page through tracked deletions and
 * key changes, query descriptors with paging and field filters, fetch one by id, request
 * partitions, and create or replace a record. Each operation again has four forms: plain,
 * ApiResponse-wrapped, and the Task versions of both. All optional arguments are nullable with
 * null defaults, so omitting one is the same as passing null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementations must supply every one of the 32 members, half synchronous and half
    /// asynchronous, together with the IApiAccessor members. Keeping this interface parallel to the
    /// residency status one lets callers treat both descriptor clients alike.
    /// </summary>
    public interface IResponseIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch can be left off, in which case it is null.
        /// </summary>
        void DeleteResponseIndicatorDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the same delete, giving the caller a result object
        /// where the plain form gives none.
        /// </summary>
        ApiResponse<Object> DeleteResponseIndicatorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The change-version bounds are long, while offset and limit are int. Every argument is
        /// optional, so a call with none passes six nulls.
        /// </summary>
        List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete> DeletesResponseIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>> DeletesResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts fifteen arguments: offset, limit, pageToken, pageSize, the change-version pair,
        /// totalCount, seven filters on descriptor fields, and useSnapshot. Nothing in the
        /// signature stops a caller from mixing offset paging with token paging.
        /// </summary>
        List<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the same list inside ApiResponse, with parameters in the same order as the plain
        /// query.
        /// </summary>
        ApiResponse<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads one descriptor by its string id. ifNoneMatch and useSnapshot are both optional and
        /// default to null.
        /// </summary>
        RalvoBexResponseIndicatorDescriptor GetResponseIndicatorDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns InlineResponse200 rather than descriptors, taking a number, the change-version
        /// range, the field filters and useSnapshot. It has no paging arguments and no totalCount.
        /// The leading underscore in _namespace exists only because namespace is a C# keyword.
        /// </summary>
        InlineResponse200 GetResponseIndicatorDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetResponseIndicatorDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same six optional arguments as the deletes listing; only the tracked-change
        /// element type in the result differs.
        /// </summary>
        List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange> KeyChangesResponseIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>> KeyChangesResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes just the descriptor to create; there is no id or ifMatch argument.
        /// </summary>
        void PostResponseIndicatorDescriptor (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        ApiResponse<Object> PostResponseIndicatorDescriptorWithHttpInfo (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Needs the id and the full descriptor, with ifMatch as a trailing optional argument. The
        /// id is passed separately from the body, and the signature does not relate the two.
        /// </summary>
        void PutResponseIndicatorDescriptor (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResponseIndicatorDescriptorWithHttpInfo (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);

        /// <summary>
        /// Each asynchronous member below mirrors a synchronous one above with the same parameters.
        /// Its Task result carries the same type, or no value where the synchronous form is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteResponseIndicatorDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Resolves to ApiResponse&lt;Object&gt;, matching the synchronous WithHttpInfo delete.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResponseIndicatorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>> DeletesResponseIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorDelete>>> DeletesResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same fifteen-parameter list as the synchronous query, so named arguments written
        /// for one compile for the other.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResponseIndicatorDescriptor>>> GetResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResponseIndicatorDescriptor>> GetResponseIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the eleven-parameter partitions list and resolves to the same InlineResponse200
        /// type as its synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetResponseIndicatorDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetResponseIndicatorDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>> KeyChangesResponseIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResponseIndicatorDescriptorKeyChange>>> KeyChangesResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The body is the only argument, and the returned Task carries no result.
        /// </summary>
        System.Threading.Tasks.Task PostResponseIndicatorDescriptorAsync (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResponseIndicatorDescriptorAsyncWithHttpInfo (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);
        /// <summary>
        /// Keeps the order of id, body, then optional ifMatch, the same as the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutResponseIndicatorDescriptorAsync (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResponseIndicatorDescriptorAsyncWithHttpInfo (string id, RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);
    }
}
