/*
 * Declares the client contract for the education plan descriptor resource. It pairs each operation
 * with a WithHttpInfo variant that wraps its result in ApiResponse, and pairs both with
 * Task-returning forms. The operations are delete by id, a deletion list, a record list, a fetch
 * by id, a key-change list, create and replace. Optional arguments all default to null.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationPlanDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required. ifMatch stays null when omitted, and the void result gives
        /// the caller nothing to inspect on success.
        /// </summary>
        void DeleteEducationPlanDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationPlanDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses int? offset and limit, the change window uses two long? bounds, and
        /// totalCount is bool?. snapshotIdentifier comes last, so callers setting only it should
        /// name the argument.
        /// </summary>
        List<TrackedChangesRalvoBexEducationPlanDescriptorDelete> DeletesEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>> DeletesEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? educationPlanDescriptorId filter is sixth, after totalCount. For example,
        /// (null, null, null, null, null, 3) filters on 3 with no paging values set.
        /// </summary>
        List<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lookup by string id, distinct in type from the int? filter of the list call. ifNoneMatch
        /// and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexEducationPlanDescriptor GetEducationPlanDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the deletion list, but each element is a TrackedChanges…KeyChange
        /// entry instead of a Delete entry.
        /// </summary>
        List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange> KeyChangesEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>> KeyChangesEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes only the model, with no id or ifMatch argument.
        /// </summary>
        void PostEducationPlanDescriptor(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        ApiResponse<Object> PostEducationPlanDescriptorWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        /// <summary>
        /// Replace separates the string id from the model and adds an optional ifMatch, in that
        /// order.
        /// </summary>
        void PutEducationPlanDescriptor(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        /// <summary>
        /// Identical arguments to the void replace, returning ApiResponse&lt;Object&gt; in place of
        /// nothing.
        /// </summary>
        ApiResponse<Object> PutEducationPlanDescriptorWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Async forms mirror the synchronous signatures one for one. The plain Task versions
        /// complete without a value where the synchronous forms are void.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationPlanDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationPlanDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>> DeletesEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>>> DeletesEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable record list keeps the id filter in sixth position, as in its synchronous
        /// counterpart.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationPlanDescriptor>>> GetEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>> KeyChangesEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>>> KeyChangesEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationPlanDescriptorAsync(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationPlanDescriptorAsyncWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        /// <summary>
        /// The awaitable replace keeps the order of id, model and optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutEducationPlanDescriptorAsync(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationPlanDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
