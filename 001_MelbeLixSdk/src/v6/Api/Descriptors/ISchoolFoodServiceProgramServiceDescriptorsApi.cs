/*
 * Declares the client-side contract for a second descriptor resource, with the same seven
 * operations and the same four forms per operation as the interface above. The plain forms give
 * back just the deserialized result or nothing. The WithHttpInfo forms return an ApiResponse
 * around that result. The Async variants return both shapes wrapped in a Task. The signatures
 * imply no shared state and no required call order. Every optional parameter is nullable with a
 * null default, so a call can pass only the arguments it needs.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must provide that interface's members alongside the 28
    /// operation members below.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Has no return value; a caller that wants the response details of the delete has to call
        /// the WithHttpInfo overload. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because a delete has no typed body to deserialize.
        /// </summary>
        ApiResponse<object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through deletion records with the shared change-tracking parameters: int? offset
        /// and limit, long? minChangeVersion and maxChangeVersion, bool? totalCount and
        /// snapshotIdentifier. The result is a List of the Delete record type, not of the
        /// descriptor.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds schoolFoodServiceProgramServiceDescriptorId, an int? filter that the Deletes and
        /// KeyChanges queries lack. It sits between totalCount and snapshotIdentifier, so
        /// positional calls written for those other queries would not line up here.
        /// </summary>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by a string id, a different type from the int? filter above,
        /// with optional ifNoneMatch and snapshotIdentifier arguments.
        /// </summary>
        RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as the Deletes query and returns KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange> KeyChangesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the descriptor as its only argument and returns void; the WithHttpInfo form
        /// is the one that exposes a response.
        /// </summary>
        void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        ApiResponse<object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// Replace takes the string id separately from the body, along with an optional ifMatch,
        /// mirroring the delete-by-id parameters.
        /// </summary>
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member keeps the exact parameter list of its synchronous twin. Void results
        /// become a bare Task and typed results become Task of that type, so editing an operation
        /// means editing all four of its forms.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list query keeps the int? descriptor id filter in the same position as the
        /// synchronous one.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async by-id lookup still takes id as a string, not as the int? used by the list
        /// filter.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    }
}
