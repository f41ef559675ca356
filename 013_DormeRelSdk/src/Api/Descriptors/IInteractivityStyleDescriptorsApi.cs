/*
 * Declares the client contract for one descriptor resource through eight operations, Delete,
 * Deletes, Get, GetById, Partitions, KeyChanges, Post and Put, each offered in four forms. The
 * plain form returns the payload or nothing. The WithHttpInfo form wraps that same result in
 * ApiResponse. The Async and AsyncWithHttpInfo forms return Tasks of those two. Every optional
 * parameter is nullable and defaults to null, so a caller passes only the filters it needs, and
 * the interface itself declares no shared state or call order.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Descriptors;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must meet that contract as well. The 32 members are
    /// laid out as 16 synchronous ones followed by their 16 asynchronous twins in the same
    /// operation order.
    /// </summary>
    public interface IInteractivityStyleDescriptorsApi : IApiAccessor
    {
        void DeleteInteractivityStyleDescriptorById(string id, string ifMatch = null); // Delete
        /// <summary>
        /// The plain Delete returns void, so this is the only synchronous member that hands back
        /// response details for a delete. Its type argument is Object because nothing typed is
        /// returned by the plain form.
        /// </summary>
        ApiResponse<Object> DeleteInteractivityStyleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit and bounds results by a change-version window, but accepts
        /// none of the descriptor fields that Get filters on. Either version bound can be left null
        /// on its own, since both are separate long? parameters.
        /// </summary>
        List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete> DeletesInteractivityStyleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two paging pairs side by side, offset/limit and pageToken/pageSize, along with
        /// totalCount, the change-version window and one filter per descriptor field. The name
        /// _namespace carries a leading underscore because namespace is a reserved word in C#. A
        /// call with no arguments passes all fifteen as null.
        /// </summary>
        List<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Looks up a single descriptor by its required id. Unlike the list calls it takes no
        /// paging or field filters, only ifNoneMatch and useSnapshot.
        /// </summary>
        RalvoBexInteractivityStyleDescriptor GetInteractivityStyleDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same field filters and change-version window as Get, plus number, but neither
        /// paging pair nor totalCount. The result is the shared InlineResponse200 type rather than
        /// a descriptor list.
        /// </summary>
        InlineResponse200 GetInteractivityStyleDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetInteractivityStyleDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Its parameter list matches Deletes exactly in names, order and defaults, so only the
        /// element type of the returned list tells the two apart.
        /// </summary>
        List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange> KeyChangesInteractivityStyleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the descriptor body alone, with no separate id and no ifMatch, in contrast to Put.
        /// </summary>
        void PostInteractivityStyleDescriptor(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        ApiResponse<Object> PostInteractivityStyleDescriptorWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Takes the id as its own argument next to the body, plus an optional ifMatch. Nothing in
        /// the signature ties this id to any id carried inside the body.
        /// </summary>
        void PutInteractivityStyleDescriptor(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInteractivityStyleDescriptorWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each member mirrors a synchronous one with identical parameters and defaults.
        /// Each returns Task where the synchronous form returned void, and Task of T where it
        /// returned T.
        /// </summary>
        System.Threading.Tasks.Task DeleteInteractivityStyleDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInteractivityStyleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>>> DeletesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same fifteen optional parameters as the synchronous Get, so the same paging and
        /// filter rules carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInteractivityStyleDescriptor>>> GetInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Asynchronous Partitions keeps number and the filter set, still without paging or
        /// totalCount.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetInteractivityStyleDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetInteractivityStyleDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>>> KeyChangesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like the synchronous Post, it returns a bare Task, so the response details are only
        /// available from the WithHttpInfo twin below.
        /// </summary>
        System.Threading.Tasks.Task PostInteractivityStyleDescriptorAsync(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInteractivityStyleDescriptorAsyncWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task PutInteractivityStyleDescriptorAsync(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInteractivityStyleDescriptorAsyncWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
    }
}
