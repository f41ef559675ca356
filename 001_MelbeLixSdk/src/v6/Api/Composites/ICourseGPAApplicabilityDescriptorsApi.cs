/*
 * Declares the client contract for one descriptor resource. It covers seven remote operations:
 * delete by id, list deletions, list records, fetch by id, list key changes, create and replace.
 * Each operation comes in four call shapes: a blocking call returning only the payload, a blocking
 * call returning an ApiResponse wrapper, and Task-returning versions of both, for 28 members in
 * all. The list operations share nullable offset, limit, minChangeVersion, maxChangeVersion,
 * totalCount and snapshotIdentifier parameters. All of them default to null, so callers can pass
 * any subset by name. No fields or required call order are declared.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must satisfy IApiAccessor as well. The synchronous members come first, and the
    /// asynchronous mirror starts at DeleteCourseGPAApplicabilityDescriptorByIdAsync.
    /// </summary>
    public interface ICourseGPAApplicabilityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so nothing about the outcome comes back through the return value. The
        /// WithHttpInfo twin below returns ApiResponse&lt;object&gt; for callers that need more.
        /// ifMatch defaults to null when omitted.
        /// </summary>
        void DeleteCourseGPAApplicabilityDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseGPAApplicabilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The elements are TrackedChanges…Delete entries, not the resource model. This list takes
        /// the shared paging and change-version parameters but has no descriptor id filter.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete> DeletesCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>> DeletesCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the tracked-change lists, this takes an extra int?
        /// courseGPAApplicabilityDescriptorId before snapshotIdentifier. Positional callers must
        /// account for it: here the sixth argument is the id, while in
        /// DeletesCourseGPAApplicabilityDescriptors the sixth is snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Identifies the record by a string id rather than the int? used as a list filter, and
        /// returns a single model instead of a List. ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor GetCourseGPAApplicabilityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the same parameter list as the deletion list, so one set of paging and
        /// change-version arguments can drive both. Only the element type differs: KeyChange
        /// instead of Delete.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange> KeyChangesCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>> KeyChangesCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no separate id or ifMatch argument, and returns void.
        /// </summary>
        void PostCourseGPAApplicabilityDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        ApiResponse<object> PostCourseGPAApplicabilityDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        /// <summary>
        /// Unlike Post, this takes a string id alongside the model, plus an optional ifMatch that
        /// defaults to null.
        /// </summary>
        void PutCourseGPAApplicabilityDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        ApiResponse<object> PutCourseGPAApplicabilityDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members follow the synchronous ones in the same order, with the same
        /// parameters and defaults. Each wraps the synchronous return type in Task, or returns a
        /// plain Task where the synchronous form is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseGPAApplicabilityDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseGPAApplicabilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>> DeletesCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The result nests three levels, Task of ApiResponse of List, so awaiting it yields the
        /// wrapper and the list must still be taken from it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorDelete>>> DeletesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor>>> GetCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>> KeyChangesCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexCourseGPAApplicabilityDescriptorKeyChange>>> KeyChangesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields no value; only the WithHttpInfo twin below produces a result, an
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostCourseGPAApplicabilityDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        System.Threading.Tasks.Task PutCourseGPAApplicabilityDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
    }
}
