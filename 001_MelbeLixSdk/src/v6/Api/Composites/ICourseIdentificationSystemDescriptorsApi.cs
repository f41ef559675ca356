/*
 * Declares the client contract for course identification system descriptors. It offers seven
 * operations: delete by id, list deletions, list records, fetch by id, list key changes, create
 * and replace. Each one is exposed four ways: payload-only sync, sync returning an ApiResponse
 * wrapper, and Task-returning forms of both. The three list operations share nullable paging and
 * change-window parameters defaulting to null, and only the record list adds an id filter. Write
 * operations have no model to return, so their WithHttpInfo forms use ApiResponse<object>. No
 * fields or call ordering appear here.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers also owe IApiAccessor's members. The 14 synchronous members come first, then
    /// their 14 asynchronous counterparts.
    /// </summary>
    public interface ICourseIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, and ifMatch may be omitted. Use the WithHttpInfo form when an ApiResponse
        /// is wanted.
        /// </summary>
        void DeleteCourseIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The list elements are TrackedChanges…Delete entries rather than the descriptor model.
        /// The parameters are offset, limit, minChangeVersion, maxChangeVersion, totalCount and
        /// snapshotIdentifier, in that order.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete> DeletesCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the line above; the List is returned inside an ApiResponse&lt;T&gt;.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> DeletesCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Inserts int? courseIdentificationSystemDescriptorId as the sixth parameter, pushing
        /// snapshotIdentifier to seventh. A positional call written for the deletion or key-change
        /// lists would therefore put its snapshot string in the wrong slot, and it would not
        /// compile against int?.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id, while the list filter above is int?, so the two kinds of identifier
        /// are not interchangeable at the type level. Returns one model, not a List.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor GetCourseIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is identical to DeletesCourseIdentificationSystemDescriptors, so both
        /// can be paged with the same window. The elements are KeyChange entries.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange> KeyChangesCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> KeyChangesCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts only the model; there is no id or ifMatch argument, unlike Put.
        /// </summary>
        void PostCourseIdentificationSystemDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        ApiResponse<object> PostCourseIdentificationSystemDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        /// <summary>
        /// Takes a string id and the model as separate arguments, with ifMatch optional and
        /// defaulting to null.
        /// </summary>
        void PutCourseIdentificationSystemDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutCourseIdentificationSystemDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member mirrors the synchronous one above in name, parameters and
        /// defaults. Void becomes Task and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>> DeletesCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this gives an ApiResponse whose payload is the deletion list, so it takes two
        /// unwrapping steps.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorDelete>>> DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same extra id filter and parameter order as the synchronous record list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor>>> GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>> KeyChangesCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseIdentificationSystemDescriptorKeyChange>>> KeyChangesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A plain Task; awaiting it returns no value.
        /// </summary>
        System.Threading.Tasks.Task PostCourseIdentificationSystemDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutCourseIdentificationSystemDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
    }
}
