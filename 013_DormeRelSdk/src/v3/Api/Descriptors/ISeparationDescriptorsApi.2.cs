/*
 * Declares the client contract for separation descriptor records: delete one by id, list deleted
 * entries, list or fetch records, create, and replace. Each operation exists in sync and
 * Task-returning forms, and each of those both unwrapped and inside
 * DormeRel.Sdk.Client.ApiResponse. Optional arguments are nullable with null defaults, and the
 * interface keeps no state.
 */
namespace DormeRel.Sdk.v3.Api.Descriptors
{

    using System;
    using System.Collections.Generic;

    using DormeRel.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Extends DormeRel.Sdk.Client.IApiAccessor, whose members an implementing class must also
    /// supply.
    /// </summary>
    public interface ISeparationDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Void delete keyed by a string id with an optional ifMatch; use the WithHttpInfo form to
        /// see the outcome.
        /// </summary>
        void DeleteSeparationDescriptorById(string id, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSeparationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists DeletedResource entries with optional paging and long? change-version bounds; it
        /// has no totalCount flag or id filter.
        /// </summary>
        List<DeletedResource> DeletesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// separationDescriptorId is an int? filter, not the string id taken by
        /// GetSeparationDescriptorsById.
        /// </summary>
        List<RalvoBexSeparationDescriptor> GetSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns one model for the given string id; ifNoneMatch and snapshotIdentifier default to
        /// null.
        /// </summary>
        RalvoBexSeparationDescriptor GetSeparationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create accepts only the model, with no id or ifMatch, and returns nothing.
        /// </summary>
        void PostSeparationDescriptor(RalvoBexSeparationDescriptor separationDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostSeparationDescriptorWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);

        /// <summary>
        /// Replace is addressed by the string id, sends the whole model, and takes an optional
        /// ifMatch.
        /// </summary>
        void PutSeparationDescriptor(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutSeparationDescriptorWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Task-returning forms follow, each matching its synchronous member's parameters and
        /// defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSeparationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same seven optional arguments, in the same order, as GetSeparationDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSeparationDescriptor>>> GetSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? separationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSeparationDescriptor>> GetSeparationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Completes without a value; PostSeparationDescriptorAsyncWithHttpInfo returns the wrapper
        /// instead.
        /// </summary>
        System.Threading.Tasks.Task PostSeparationDescriptorAsync(RalvoBexSeparationDescriptor separationDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSeparationDescriptorAsyncWithHttpInfo(RalvoBexSeparationDescriptor separationDescriptor);

        System.Threading.Tasks.Task PutSeparationDescriptorAsync(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);

        /// <summary>
        /// Final member; the Task completes with ApiResponse&lt;Object&gt;, as the synchronous
        /// PutSeparationDescriptorWithHttpInfo returns.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSeparationDescriptorAsyncWithHttpInfo(string id, RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
