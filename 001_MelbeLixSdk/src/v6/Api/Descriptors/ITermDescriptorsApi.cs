/*
 * Declares the calls an implementation must offer for term descriptor records, with the same seven
 * operations and the same four variants per operation as the telephone number type interface.
 * Every variant of one operation takes identical parameters. The forms differ only in whether they
 * block or return a Task, and whether the result comes bare or inside ApiResponse. Implementers
 * must also satisfy IApiAccessor.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITermDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The synchronous delete is void, and the async form is a bare Task. Only the WithHttpInfo
        /// pair below exposes a response object.
        /// </summary>
        void DeleteTermDescriptorById(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTermDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// ApiResponse&lt;object&gt; is used because no term descriptor model is returned for a
        /// delete.
        /// </summary>
        ApiResponse<object> DeleteTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// This lists deleted-record entries of type TrackedChangesRalvoBexTermDescriptorDelete.
        /// Paging uses int? offset and limit, and the change-version bounds are long?, all
        /// defaulting to null.
        /// </summary>
        List<TrackedChangesRalvoBexTermDescriptorDelete> DeletesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>>> DeletesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// termDescriptorId sits sixth, before snapshotIdentifier. Positional callers who want only
        /// a snapshot must pass null for the id or name the argument, otherwise the value lands in
        /// the wrong slot or fails to compile as an int?.
        /// </summary>
        List<RalvoBexTermDescriptor> GetTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTermDescriptor>> GetTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Lookup takes a string id, unlike the int? filter on the list query. The two optional
        /// strings follow it in the order ifNoneMatch, then snapshotIdentifier.
        /// </summary>
        RalvoBexTermDescriptor GetTermDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The parameters mirror the Deletes query exactly, and the list holds key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexTermDescriptorKeyChange> KeyChangesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>>> KeyChangesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes the body alone, and the plain form returns nothing.
        /// </summary>
        void PostTermDescriptor(RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task PostTermDescriptorAsync(RalvoBexTermDescriptor termDescriptor);

        ApiResponse<object> PostTermDescriptorWithHttpInfo(RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTermDescriptorAsyncWithHttpInfo(RalvoBexTermDescriptor termDescriptor);

        /// <summary>
        /// Replace takes the id first, then the body, with an optional ifMatch last.
        /// </summary>
        void PutTermDescriptor(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTermDescriptorAsync(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);

        ApiResponse<object> PutTermDescriptorWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTermDescriptorAsyncWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
    }
}
