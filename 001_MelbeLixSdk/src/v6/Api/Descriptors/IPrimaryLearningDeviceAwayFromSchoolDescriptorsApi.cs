/*
 * Declares the contract for RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor records: listing
 * and fetching them, creating and replacing them, deleting one by id, and reading their tracked
 * deletions and key changes. Each of the seven operations has four members: a synchronous call
 * returning the payload or nothing, a synchronous WithHttpInfo call returning ApiResponse around
 * the same payload, and an async Task form of each. The list-style reads take the same optional
 * paging and change-version arguments. The single-record calls take a string id. Nothing here
 * holds state or requires calls to be made in a particular order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor, so any implementer must also meet that base interface besides the
    /// 28 members declared below.
    /// </summary>
    public interface IPrimaryLearningDeviceAwayFromSchoolDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identifies the record by a string id. The optional ifMatch comes last and defaults to
        /// null, and the method returns nothing.
        /// </summary>
        void DeletePrimaryLearningDeviceAwayFromSchoolDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the plain delete, and its result is ApiResponse&lt;Object&gt;
        /// since deletion has no typed body to return.
        /// </summary>
        ApiResponse<Object> DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletion entries, not current records. All six arguments are nullable
        /// with null defaults: int? offset and limit, long? change-version bounds, bool?
        /// totalCount, and a string snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorDelete> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorDelete>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an optional int? primaryLearningDeviceAwayFromSchoolDescriptorId filter between
        /// totalCount and snapshotIdentifier. Positional callers must account for this extra slot,
        /// which the tracked-change lists lack.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single record by string id, with ifNoneMatch and snapshotIdentifier both
        /// optional and null by default. The id here is a string, while the list filter above is an
        /// int?.
        /// </summary>
        RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor GetPrimaryLearningDeviceAwayFromSchoolDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change entries and takes the same six parameters, in the same order, as the
        /// tracked-deletion list.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorKeyChange> KeyChangesPrimaryLearningDeviceAwayFromSchoolDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAwayFromSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creating takes only the record body, with no id argument and no optional values, and
        /// returns nothing.
        /// </summary>
        void PostPrimaryLearningDeviceAwayFromSchoolDescriptor(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        ApiResponse<Object> PostPrimaryLearningDeviceAwayFromSchoolDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        /// <summary>
        /// Replacing needs the string id and the full record body. ifMatch is the only optional
        /// argument and stays last.
        /// </summary>
        void PutPrimaryLearningDeviceAwayFromSchoolDescriptor(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPrimaryLearningDeviceAwayFromSchoolDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members repeat the synchronous set as async methods, with identical
        /// parameters and defaults. A void result becomes Task, and a returned T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePrimaryLearningDeviceAwayFromSchoolDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorDelete>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorDelete>>> DeletesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the synchronous list read's argument order, including the int? id filter before
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAwayFromSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor>> GetPrimaryLearningDeviceAwayFromSchoolDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the synchronous key-change read: same six optional arguments, with the list
        /// wrapped in a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptorKeyChange>>> KeyChangesPrimaryLearningDeviceAwayFromSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPrimaryLearningDeviceAwayFromSchoolDescriptorAsync(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPrimaryLearningDeviceAwayFromSchoolDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor);
        /// <summary>
        /// Like the synchronous replace, the async replace requires the id and body and leaves only
        /// ifMatch optional.
        /// </summary>
        System.Threading.Tasks.Task PutPrimaryLearningDeviceAwayFromSchoolDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPrimaryLearningDeviceAwayFromSchoolDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAwayFromSchoolDescriptor primaryLearningDeviceAwayFromSchoolDescriptor, string ifMatch = null);
    }
}
