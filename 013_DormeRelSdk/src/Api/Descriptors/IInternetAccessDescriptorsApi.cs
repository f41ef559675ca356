/*
 * Declares the client contract for a second descriptor resource, in the same shape as its sibling
 * interface. It offers eight operations, Delete, Deletes, Get, GetById, Partitions, KeyChanges,
 * Post and Put, each in four forms: plain, WithHttpInfo returning ApiResponse, and asynchronous
 * versions of both. Optional arguments are nullable with null defaults, so leaving one out passes
 * null. No state or required order of calls is expressed here.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Descriptors;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Also extends IApiAccessor. Its 32 members run as 16 synchronous ones, then 16 asynchronous
    /// ones repeating the same operations in the same order.
    /// </summary>
    public interface IInternetAccessDescriptorsApi : IApiAccessor
    {
        void DeleteInternetAccessDescriptorById(string id, string ifMatch = null); // Delete
        /// <summary>
        /// Wraps the void delete result as ApiResponse of Object, giving access to response details
        /// that the plain form discards.
        /// </summary>
        ApiResponse<Object> DeleteInternetAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages by offset and limit and narrows by minChangeVersion and maxChangeVersion only. No
        /// descriptor fields can be filtered here, and each element is a tracked delete record.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessDescriptorDelete> DeletesInternetAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>> DeletesInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Exposes offset/limit and pageToken/pageSize as two independent paging pairs, together
        /// with totalCount, the version window and a filter for each descriptor field. The
        /// underscore in _namespace avoids the C# keyword.
        /// </summary>
        List<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Needs a non-optional id, while ifNoneMatch and useSnapshot may be omitted. No paging
        /// applies to this single-item lookup.
        /// </summary>
        RalvoBexInternetAccessDescriptor GetInternetAccessDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares Get's field filters and version window and adds number. It omits offset, limit,
        /// pageToken, pageSize and totalCount, and returns InlineResponse200.
        /// </summary>
        InlineResponse200 GetInternetAccessDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetInternetAccessDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Identical in parameters to Deletes, differing only in returning key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange> KeyChangesInternetAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>> KeyChangesInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts only the body, with no separate id or ifMatch argument.
        /// </summary>
        void PostInternetAccessDescriptor(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        ApiResponse<Object> PostInternetAccessDescriptorWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        /// <summary>
        /// Pairs a separate id argument with the body and an optional ifMatch. The signature does
        /// not require the two ids to agree.
        /// </summary>
        void PutInternetAccessDescriptor(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInternetAccessDescriptorWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous counterparts begin here, one per synchronous member, with unchanged
        /// parameter lists and defaults. Void becomes Task and T becomes Task of T.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>> DeletesInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>>> DeletesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries over all fifteen optional Get parameters, so both paging styles remain available
        /// asynchronously.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetAccessDescriptor>>> GetInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the Partitions parameter set: number plus filters, with no paging and no
        /// totalCount.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetInternetAccessDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetInternetAccessDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>> KeyChangesInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>>> KeyChangesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a plain Task with no payload. The AsyncWithHttpInfo twin that follows is the
        /// asynchronous way to see response details.
        /// </summary>
        System.Threading.Tasks.Task PostInternetAccessDescriptorAsync(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessDescriptorAsyncWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        /// <summary>
        /// Keeps the id, body and optional ifMatch arguments in the same order as the synchronous
        /// Put.
        /// </summary>
        System.Threading.Tasks.Task PutInternetAccessDescriptorAsync(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
    }
}
