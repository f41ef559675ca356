/*
 * Declares twenty-eight members over IApiAccessor: seven operations for one descriptor resource,
 * each in a blocking, blocking-with-ApiResponse, Task and Task-with-ApiResponse shape. Unlike its
 * siblings, it names the response type fully as RalvoBex.MN.Sdk.Client.ApiResponse, the same type
 * the imported name would resolve to. Task is also written fully qualified. All filter, paging and
 * concurrency arguments are nullable with null defaults, and those defaults apply when calling
 * through this interface type rather than through an implementing class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of TeachingCredentialDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface ITeachingCredentialDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch. The plain shape returns nothing.
        /// </summary>
        void DeleteTeachingCredentialDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The full qualification keeps this name pointing at the client namespace even if
        /// RalvoBex.MN.Sdk.Models.Descriptors ever declared its own ApiResponse.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteTeachingCredentialDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a non-generic Task with no value and accepts no CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteTeachingCredentialDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteTeachingCredentialDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, the change-version bounds long?, totalCount bool? and
        /// snapshotIdentifier a string; every one may be omitted.
        /// </summary>
        List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete> DeletesTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The inner spaces are layout only; the return type is
        /// ApiResponse&lt;List&lt;TrackedChangesRalvoBexTeachingCredentialDescriptorDelete&gt;&gt;.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete> > DeletesTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>> DeletesTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorDelete>>> DeletesTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds teachingCredentialDescriptorId as an int? sixth argument, pushing
        /// snapshotIdentifier to seventh. Calls copied from the change queries must name
        /// snapshotIdentifier, as in GetTeachingCredentialDescriptors(limit: 50,
        /// snapshotIdentifier: s).
        /// </summary>
        List<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexTeachingCredentialDescriptor> > GetTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialDescriptor>>> GetTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id, whereas the list filter's id is int?. ifNoneMatch here is distinct
        /// from the ifMatch taken by delete and put.
        /// </summary>
        RalvoBexTeachingCredentialDescriptor GetTeachingCredentialDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< RalvoBexTeachingCredentialDescriptor > GetTeachingCredentialDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTeachingCredentialDescriptor> GetTeachingCredentialDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialDescriptor>> GetTeachingCredentialDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes query's six arguments and their types, so the same paging and version
        /// values can be reused unchanged.
        /// </summary>
        List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange> KeyChangesTeachingCredentialDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange> > KeyChangesTeachingCredentialDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>> KeyChangesTeachingCredentialDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexTeachingCredentialDescriptorKeyChange>>> KeyChangesTeachingCredentialDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Since the plain shape returns nothing, callers needing the reply
        /// use a WithHttpInfo shape.
        /// </summary>
        void PostTeachingCredentialDescriptor(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostTeachingCredentialDescriptorWithHttpInfo(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        System.Threading.Tasks.Task PostTeachingCredentialDescriptorAsync(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostTeachingCredentialDescriptorAsyncWithHttpInfo(RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor);
        /// <summary>
        /// Requires id then model, with ifMatch optional and last in all four shapes.
        /// </summary>
        void PutTeachingCredentialDescriptor(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutTeachingCredentialDescriptorWithHttpInfo(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTeachingCredentialDescriptorAsync(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutTeachingCredentialDescriptorAsyncWithHttpInfo(string id, RalvoBexTeachingCredentialDescriptor teachingCredentialDescriptor, string ifMatch = null);
    }
}
