/*
 * Lists the operations a client exposes for academic honor category descriptor records: single
 * delete by id, feeds of deletions and key changes, paged listing, lookup by id, create and
 * replace. Each operation is declared four ways, blocking or Task-based, and for each a
 * payload-only form or one wrapped in ApiResponse. The parameters stay the same across all four,
 * and nothing is held between calls.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementers owe all 28 members here plus the IApiAccessor contract; none of these members
    /// has a body.
    /// </summary>
    public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string, whereas the listing's academicHonorCategoryDescriptorId filter is an
        /// int?, so the two are not interchangeable in these signatures.
        /// </summary>
        void DeleteAcademicHonorCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same two arguments as the void form, but the caller receives an
        /// ApiResponse&lt;Object&gt; to inspect.
        /// </summary>
        ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging arguments offset and limit are int?, the window minChangeVersion to
        /// maxChangeVersion is long?, totalCount is bool?, and snapshotIdentifier is a string;
        /// omitting any leaves it null.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// With named arguments, GetAcademicHonorCategoryDescriptors(offset: 100, limit: 50) fills
        /// two parameters and leaves the other five, including the id filter, at null.
        /// </summary>
        List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the write calls take ifMatch, and it alone among the
        /// single-record calls accepts snapshotIdentifier.
        /// </summary>
        RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the delete listing argument for argument, so the same paging and version window
        /// can be passed to both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only operation with no id and no optional argument: the descriptor body is required
        /// and is the sole input.
        /// </summary>
        void PostAcademicHonorCategoryDescriptor (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        /// <summary>
        /// Argument order is id, body, then optional ifMatch; swapping the id into the body's
        /// position will not compile because the types differ.
        /// </summary>
        void PutAcademicHonorCategoryDescriptor (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Task-based twin of the sync delete; it returns a plain Task because the sync form is
        /// void.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicHonorCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Awaiting gives ApiResponse&lt;Object&gt;; the name ends in AsyncWithHttpInfo rather than
        /// WithHttpInfoAsync.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same seven nullable arguments and defaults as the sync listing; awaiting yields
        /// the List of records directly.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicHonorCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async single-record lookup keeps ifNoneMatch and snapshotIdentifier optional, so an
        /// id alone is enough.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAcademicHonorCategoryDescriptorAsync (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo (RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        System.Threading.Tasks.Task PutAcademicHonorCategoryDescriptorAsync (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member: awaiting gives the same wrapper that the sync
        /// PutAcademicHonorCategoryDescriptorWithHttpInfo returns, from the same three arguments.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
