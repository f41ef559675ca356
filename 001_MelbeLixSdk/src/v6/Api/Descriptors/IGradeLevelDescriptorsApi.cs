/*
 * Declares the client calls for grade level descriptors, with the same shape as the other
 * descriptor interfaces: paged listing, fetch, post, and put and delete by id, plus tracked
 * deletion and key-change listings. Each operation has a blocking form, a blocking WithHttpInfo
 * form that returns an ApiResponse wrapper, and Task-based versions of both, for twenty-eight
 * members in all. No state is held here, and the contract allows calls in any order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Adding or renaming a member breaks every class that implements this interface. Renaming a
    /// parameter breaks callers that pass it by name.
    /// </summary>
    public interface IGradeLevelDescriptorsApi : IApiAccessor
    {

        void DeleteGradeLevelDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Where the plain delete returns nothing, this form hands back ApiResponse&lt;Object&gt;,
        /// the untyped wrapper shared by every payload-less call here.
        /// </summary>
        ApiResponse<Object> DeleteGradeLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges deletion entries rather than descriptor objects. Its filters are
        /// the same six as the key-change listing, with no per-descriptor id.
        /// </summary>
        List<TrackedChangesRalvoBexGradeLevelDescriptorDelete> DeletesGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>> DeletesGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// For example, GetGradeLevelDescriptors(offset: 25, limit: 25) leaves the change versions,
        /// totalCount, gradeLevelDescriptorId and snapshotIdentifier null, so only the two paging
        /// values are supplied.
        /// </summary>
        List<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The id here is a string while the listing filter gradeLevelDescriptorId is an int?, so
        /// one cannot be passed where the other is expected.
        /// </summary>
        RalvoBexGradeLevelDescriptor GetGradeLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// All six arguments are optional. Calling with none passes null for each and leaves every
        /// limit to the implementation.
        /// </summary>
        List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange> KeyChangesGradeLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>> KeyChangesGradeLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only argument is the descriptor itself. No id or ifMatch is accepted, so a caller
        /// cannot attach a precondition to this call.
        /// </summary>
        void PostGradeLevelDescriptor (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);

        ApiResponse<Object> PostGradeLevelDescriptorWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);

        /// <summary>
        /// ifMatch is optional and comes after the body, so it can be omitted. id and
        /// gradeLevelDescriptor must always be given.
        /// </summary>
        void PutGradeLevelDescriptor (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);

        ApiResponse<Object> PutGradeLevelDescriptorWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGradeLevelDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradeLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Async forms keep the same argument lists and null defaults as their sync counterparts.
        /// Switching a caller to async therefore changes only the method name and the need to await
        /// the result.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>> DeletesGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorDelete>>> DeletesGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradeLevelDescriptor>>> GetGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGradeLevelDescriptor> GetGradeLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradeLevelDescriptor>> GetGradeLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>> KeyChangesGradeLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeLevelDescriptorKeyChange>>> KeyChangesGradeLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task because the sync form is void. Only the AsyncWithHttpInfo
        /// form below yields a result object.
        /// </summary>
        System.Threading.Tasks.Task PostGradeLevelDescriptorAsync (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradeLevelDescriptorAsyncWithHttpInfo (RalvoBexGradeLevelDescriptor gradeLevelDescriptor);
        System.Threading.Tasks.Task PutGradeLevelDescriptorAsync (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradeLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexGradeLevelDescriptor gradeLevelDescriptor, string ifMatch = null);
    }
}
