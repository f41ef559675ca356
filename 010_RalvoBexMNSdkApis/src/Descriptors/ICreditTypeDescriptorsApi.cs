/*
 * Declares the same seven-operation contract for credit type descriptors, with each operation
 * offered in sync, Task-based, and ApiResponse-returning WithHttpInfo forms. Callers choose a form
 * by whether they need the wrapper or asynchronous completion. The interface keeps no shared
 * state, and every optional parameter defaults to null.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Adds its 28 operation members on top of whatever IApiAccessor requires.
    /// </summary>
    public interface ICreditTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string; ifMatch may be omitted. Delete, Post and Put return nothing in their
        /// plain and Async forms.
        /// </summary>
        void DeleteCreditTypeDescriptorById(string id, string ifMatch = default);
        System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = default);
        ApiResponse<object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// All optional parameters are positional, so order matters when names are not used:
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier. For
        /// example, DeletesCreditTypeDescriptors(0, 25) sets offset to 0 and limit to 25 and leaves
        /// the other four null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorDelete> DeletesCreditTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Here snapshotIdentifier moves to seventh place, behind the int? creditTypeDescriptorId.
        /// A positional call that works on Deletes therefore does not carry over: a string in sixth
        /// position will not compile against int?. Named arguments avoid the mismatch.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditTypeDescriptorId = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditTypeDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditTypeDescriptorId = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditTypeDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Returns a single RalvoBexCreditTypeDescriptor; the conditional argument is ifNoneMatch,
        /// not ifMatch.
        /// </summary>
        RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Same parameter list and order as Deletes, with KeyChange items in the result.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange> KeyChangesCreditTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>>> KeyChangesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes only the body; unlike Put and Delete it accepts no id and no ifMatch.
        /// </summary>
        void PostCreditTypeDescriptor(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        ApiResponse<object> PostCreditTypeDescriptorWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        /// <summary>
        /// The id comes first and the body second, followed by the optional ifMatch.
        /// </summary>
        void PutCreditTypeDescriptor(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = default);
        System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = default);
        /// <summary>
        /// The WithHttpInfo forms are the only way to get a result object from Put, which is typed
        /// as ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> PutCreditTypeDescriptorWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = default);
    }
}
