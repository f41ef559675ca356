/*
 * Declares the client contract for RalvoBexEducationPlanDescriptor records: get (as a list or by
 * id), post, put and delete, plus two queries returning TrackedChanges lists of deletes and key
 * changes. Each of the seven operations has a plain synchronous member, a WithHttpInfo member
 * returning ApiResponse, and async Task counterparts of both. That gives 28 members, with matching
 * parameters for each operation. All optional arguments are nullable and null by default.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Every class implementing this must also implement IApiAccessor; the 28 members below are the
    /// only ones this interface adds.
    /// </summary>
    public interface IEducationPlanDescriptorsApi : IApiAccessor
    {
        void DeleteEducationPlanDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps an untyped Object result, which is the only way a caller of the synchronous delete
        /// can inspect what came back.
        /// </summary>
        ApiResponse<Object> DeleteEducationPlanDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional, so a call with none passes null for offset, limit, both
        /// change-version bounds, totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexEducationPlanDescriptorDelete> DeletesEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>> DeletesEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The educationPlanDescriptorId filter is int?, while the by-id lookup and the put and
        /// delete operations identify a record by a string id. The two are different parameters
        /// with different types.
        /// </summary>
        List<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required here; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexEducationPlanDescriptor GetEducationPlanDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so null leaves it unset, which is distinct from passing false.
        /// </summary>
        List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange> KeyChangesEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>> KeyChangesEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and put take the same RalvoBexEducationPlanDescriptor type; put also takes the id
        /// as a separate string argument.
        /// </summary>
        void PostEducationPlanDescriptor(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        ApiResponse<Object> PostEducationPlanDescriptorWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        /// <summary>
        /// Because id is a string and the model is a class, the compiler rejects a call that swaps
        /// the two required arguments.
        /// </summary>
        void PutEducationPlanDescriptor(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEducationPlanDescriptorWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors the synchronous member with the same base name, taking the
        /// same parameters and wrapping its return in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationPlanDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationPlanDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>> DeletesEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorDelete>>> DeletesEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationPlanDescriptor>>> GetEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields ApiResponse&lt;RalvoBexEducationPlanDescriptor&gt;, so the typed model
        /// and its wrapper arrive together.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>> KeyChangesEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationPlanDescriptorKeyChange>>> KeyChangesEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationPlanDescriptorAsync(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationPlanDescriptorAsyncWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        /// <summary>
        /// No async member here accepts a cancellation token, so a caller cannot cancel a call
        /// through this interface's signatures.
        /// </summary>
        System.Threading.Tasks.Task PutEducationPlanDescriptorAsync(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationPlanDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
    }
}
