/*
 * Defines the client-facing contract for academic subject descriptor records: remove one by id,
 * read feeds of deleted entries and key changes, list or fetch records, and create or replace one.
 * Every operation is declared four ways, combining synchronous or Task-returning with a
 * payload-only or ApiResponse-wrapped result, all sharing one parameter list per operation. Inputs
 * arrive only as arguments.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Every one of the 28 members must be implemented, along with the members IApiAccessor brings.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required; ifMatch is optional and, unlike in Put, sits second because there
        /// is no body argument.
        /// </summary>
        void DeleteAcademicSubjectDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAcademicSubjectDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes six optional filters; for instance
        /// DeletesAcademicSubjectDescriptors(minChangeVersion: 1000, maxChangeVersion: 2000) passes
        /// a window of two long values and leaves paging, totalCount and snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete> DeletesAcademicSubjectDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds academicSubjectDescriptorId as an int? sixth argument, pushing snapshotIdentifier
        /// to seventh; a positional call copied from the delete listing would pass a string where
        /// an int? is expected and fail to compile.
        /// </summary>
        List<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes three arguments with only id required; ifNoneMatch stands here where the delete
        /// and replace calls take ifMatch.
        /// </summary>
        RalvoBexAcademicSubjectDescriptor GetAcademicSubjectDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its six arguments match the delete listing in name, type, order and default.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange> KeyChangesAcademicSubjectDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Nothing is returned and no id is supplied; the record travels entirely in the body
        /// argument.
        /// </summary>
        void PostAcademicSubjectDescriptor (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        ApiResponse<Object> PostAcademicSubjectDescriptorWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        /// <summary>
        /// Needs both the string id and the body; ifMatch is the single optional argument and comes
        /// last.
        /// </summary>
        void PutAcademicSubjectDescriptor (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicSubjectDescriptorWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Async members repeat the sync signatures exactly, turning void into Task and T into
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicSubjectDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicSubjectDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Await to get the List of deleted entries; the arguments default exactly as in the sync
        /// listing.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>> DeletesAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorDelete>>> DeletesAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven optional arguments, as in the sync listing, with the int? id filter again
        /// ahead of snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicSubjectDescriptor>>> GetAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? academicSubjectDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAcademicSubjectDescriptor> GetAcademicSubjectDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicSubjectDescriptor>> GetAcademicSubjectDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>> KeyChangesAcademicSubjectDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicSubjectDescriptorKeyChange>>> KeyChangesAcademicSubjectDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task because the sync create is void; its wrapper-returning twin is the member
        /// after it.
        /// </summary>
        System.Threading.Tasks.Task PostAcademicSubjectDescriptorAsync (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicSubjectDescriptorAsyncWithHttpInfo (RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor);
        System.Threading.Tasks.Task PutAcademicSubjectDescriptorAsync (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member; awaiting yields ApiResponse&lt;Object&gt;, the same type the sync Put
        /// WithHttpInfo form returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicSubjectDescriptorAsyncWithHttpInfo (string id, RalvoBexAcademicSubjectDescriptor academicSubjectDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
