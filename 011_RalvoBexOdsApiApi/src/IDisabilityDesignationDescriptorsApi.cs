/*
 * Declares the client contract for a second descriptor resource, built from the same six
 * operations: delete by id, list deletions, list, get by id, create and update. Every operation
 * has a plain form and a WithHttpInfo form with the same parameters. The latter returns
 * ApiResponse of the plain return type, or ApiResponse<Object> where the plain form returns
 * nothing. The synchronous region is repeated in an Async region, where each result is wrapped in
 * a Task.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// The interface adds 24 members to what IApiAccessor requires; callers can depend on this type
    /// alone to reach all of them.
    /// </summary>
    public interface IDisabilityDesignationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a string id and an optional ifMatch. The WithHttpInfo twin below takes the same
        /// two arguments and returns ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        void DeleteDisabilityDesignationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not RalvoBexDisabilityDesignationDescriptor. Paging and
        /// change-version filters match the list call, but there is no totalCount.
        /// </summary>
        List<DeletedResource> DeletesDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional filters: offset and limit (int?), the change-version range (long?),
        /// totalCount (bool?), disabilityDesignationDescriptorId (int?) and snapshotIdentifier
        /// (string). Leaving one out is the same as passing null.
        /// </summary>
        List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Identical parameter list to the plain list call; only the return differs, wrapping the
        /// list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up by a string id, unlike the int? filter of the list call. Of the calls that take
        /// an id, this is the only one whose optional header-like argument is ifNoneMatch rather
        /// than ifMatch.
        /// </summary>
        RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model; there is no id argument and no ifMatch.
        /// </summary>
        void PostDisabilityDesignationDescriptor (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <summary>
        /// Update takes the id apart from the model, followed by an optional ifMatch, in that
        /// order; swapping the arguments will not compile since the id is a string and the model is
        /// a RalvoBexDisabilityDesignationDescriptor.
        /// </summary>
        void PutDisabilityDesignationDescriptor (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Start of the asynchronous mirror: each method carries the Async suffix and keeps the
        /// parameters of its synchronous counterpart exactly.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDesignationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Async form of the deletions list; like its synchronous counterpart it has no totalCount
        /// or id filter.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task&lt;RalvoBexDisabilityDesignationDescriptor&gt; holds the same result the
        /// synchronous GetDisabilityDesignationDescriptorsById returns directly.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisabilityDesignationDescriptorAsync (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        System.Threading.Tasks.Task PutDisabilityDesignationDescriptorAsync (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member pairs Async with WithHttpInfo, giving
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; for the update call.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
