/*
 * Declares the client-side contract for the program sponsor descriptor resource. It has seven
 * operations, and each is offered four ways: synchronous or Task-returning, and either as the bare
 * result or wrapped in ApiResponse. Reads return models from MelbeLix.Sdk.v6.Models.Composites,
 * and the two feeds return lists of TrackedChanges records. Writes return nothing in the bare form
 * and ApiResponse<object> in the wrapped form. Every optional argument defaults to null, so a
 * caller names only what it needs, and how a null is handled is left to the implementing class;
 * the interface holds no state and requires no call order.
 */
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well; the 28 members
    /// below are signatures only, seven operations times sync or async times bare or wrapped.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one descriptor addressed by a string id; ifMatch is the only optional argument.
        /// The void return gives the caller nothing back, so the WithHttpInfo form below is the one
        /// to use when the response itself matters.
        /// </summary>
        void DeleteProgramSponsorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the bare delete, but the result is typed ApiResponse&lt;object&gt;, so
        /// the caller receives a response object instead of nothing.
        /// </summary>
        ApiResponse<object> DeleteProgramSponsorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion feed: offset and limit are nullable ints, the two change version bounds are
        /// nullable longs so they can hold values beyond int range, and totalCount is a nullable
        /// bool, so null, true and false are three distinct inputs.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorDelete> DeletesProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read adds one filter to the shared paging and version arguments:
        /// programSponsorDescriptorId, a nullable int. The by-id members take a string id instead,
        /// so the two ids have different types and cannot be swapped in these signatures.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single read by string id, with ifNoneMatch and snapshotIdentifier both optional; the
        /// bare form returns the model directly, and the next member returns it inside ApiResponse.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same six optional arguments, in the same order, as the deletion
        /// feed but returning KeyChange records; a caller reading both feeds can pass one version
        /// window to each.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange> KeyChangesProgramSponsorDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, unlike the update below, which
        /// needs both the id and the model.
        /// </summary>
        void PostProgramSponsorDescriptor(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        ApiResponse<object> PostProgramSponsorDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Update names its target by id, separate from the model argument, and ifMatch is its only
        /// optional argument; the id comes first, so positional calls must keep that order.
        /// </summary>
        void PutProgramSponsorDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgramSponsorDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each member mirrors one synchronous member above with the same parameters
        /// and defaults. Task takes the place of void, and Task&lt;T&gt; wraps the synchronous
        /// return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramSponsorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The wrapped async feed nests three generics, Task of ApiResponse of List, so awaiting it
        /// yields ApiResponse&lt;List&lt;...&gt;&gt; rather than the list itself.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorDelete>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the single model, or the ApiResponse wrapper in the next member,
        /// with the same optional ifNoneMatch and snapshotIdentifier as the synchronous read.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>>> KeyChangesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramSponsorDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProgramSponsorDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Async update; its argument order of id, model, then optional ifMatch matches the
        /// synchronous PutProgramSponsorDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutProgramSponsorDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutProgramSponsorDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
    }
}
