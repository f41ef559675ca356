/*
 * Declares the client contract for the telephone number type code list as seven operations, each
 * offered four ways. The four forms are a synchronous call returning the model, a synchronous
 * WithHttpInfo call returning it wrapped in ApiResponse, and Task-returning Async versions of
 * both. The collection read, the deleted-record read and the key-change read share one run of
 * optional arguments, while the single-record operations take a string id. Operations with no
 * result still expose ApiResponse<object> in their WithHttpInfo forms.
 */
using System.Collections.Generic;

using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementing class must satisfy IApiAccessor as well as the 28 members declared here.
    /// </summary>
    public interface ITelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required, and ifMatch defaults to null, so a caller who omits it passes null.
        /// Defaults declared on an interface are the ones applied whenever the call is made through
        /// this interface type, even if an implementing class declares different ones.
        /// </summary>
        void DeleteTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// This is the same operation as the void form above, but it returns
        /// ApiResponse&lt;object&gt;, which is the only way to get the response wrapper from a
        /// synchronous delete.
        /// </summary>
        ApiResponse<object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete records rather than descriptor models. offset and limit are int?
        /// and the change version bounds are long?, so DeletesTelephoneNumberTypeDescriptors(limit:
        /// 100, minChangeVersion: 5) leaves the other four arguments null.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete> DeletesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This collection read takes one extra argument, telephoneNumberTypeDescriptorId, placed
        /// before snapshotIdentifier. It is typed int?, while the single-record methods take a
        /// string id, so the two ids are not interchangeable by type.
        /// </summary>
        List<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required and has no default. ifNoneMatch and snapshotIdentifier are both
        /// optional strings.
        /// </summary>
        RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the six optional arguments of the deleted read, in the same order, so
        /// positional calls written for one compile unchanged against the other.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange> KeyChangesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch, whereas Put requires both an id and
        /// the model before its optional ifMatch.
        /// </summary>
        void PostTelephoneNumberTypeDescriptor(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        ApiResponse<object> PostTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        void PutTelephoneNumberTypeDescriptor(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the synchronous one member for member, in the same order
        /// and with the same defaults. Adding an argument to one operation therefore means changing
        /// all four of its forms here and in every implementation.
        /// </summary>
        System.Threading.Tasks.Task DeleteTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTelephoneNumberTypeDescriptorAsync(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task PutTelephoneNumberTypeDescriptorAsync(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
