/*
 * Declares the client contract for gradebook entry type descriptor resources. It has six
 * operations: delete by id, list deletions, list, get by id, create and replace. Each comes in
 * four forms: a synchronous form returning the payload directly, a WithHttpInfo twin wrapping that
 * same payload type in ApiResponse, and Task-returning versions of both. Every optional argument
 * defaults to null, so leaving it out and passing null are the same call to an implementer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementer must satisfy both contracts. Adding a member here
    /// breaks every existing implementing class until it supplies the new member, so a new
    /// operation normally means adding four matching signatures at once.
    /// </summary>
    public interface IGradebookEntryTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the reply for a delete must use the WithHttpInfo
        /// form below. ifMatch is optional and may be left null.
        /// </summary>
        void DeleteGradebookEntryTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Object is the type argument because the plain form yields no payload, which leaves the
        /// ApiResponse wrapper as the only result a caller can inspect.
        /// </summary>
        ApiResponse<Object> DeleteGradebookEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource items rather than descriptors. The change-version bounds are long
        /// while offset and limit are int, so a version bound beyond int range compiles here but a
        /// paging value of that size does not.
        /// </summary>
        List<DeletedResource> DeletesGradebookEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesGradebookEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments of mixed types, several sharing a type (offset and limit are
        /// both int?). Passing them by name keeps each value on its intended parameter. Reordering
        /// them here would silently change the meaning of existing positional calls wherever types
        /// line up.
        /// </summary>
        List<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required and comes first. ifNoneMatch and snapshotIdentifier are both strings, so
        /// a positional call with two strings fills ifNoneMatch before snapshotIdentifier.
        /// </summary>
        RalvoBexGradebookEntryTypeDescriptor GetGradebookEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or conditional header. Put below needs an id
        /// ahead of the model.
        /// </summary>
        void PostGradebookEntryTypeDescriptor(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        ApiResponse<Object> PostGradebookEntryTypeDescriptorWithHttpInfo(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        /// <summary>
        /// ifMatch comes after the model and is the only optional argument, so it may simply be
        /// omitted.
        /// </summary>
        void PutGradebookEntryTypeDescriptor(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradebookEntryTypeDescriptorWithHttpInfo(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the synchronous block member for member, in the same
        /// order and with identical parameter lists. A change to one form needs the matching change
        /// to its three siblings.
        /// </summary>
        Task DeleteGradebookEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradebookEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGradebookEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesGradebookEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>>> GetGradebookEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGradebookEntryTypeDescriptorAsync(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        Task<ApiResponse<Object>> PostGradebookEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        Task PutGradebookEntryTypeDescriptorAsync(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradebookEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
    }
}
