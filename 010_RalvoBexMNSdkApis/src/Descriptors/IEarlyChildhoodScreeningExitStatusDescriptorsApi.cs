/*
 * Declares the contract for an accessor over one descriptor resource: delete by id, list, get by
 * id, create, replace, and list the records of deletions and of key changes. Each of these seven
 * operations appears twice in synchronous form, once returning the bare result (or nothing) and
 * once returning it inside ApiResponse. The asynchronous region repeats all fourteen with the same
 * parameters inside Task. The interface holds no state and requires no call order; it fixes
 * signatures and extends IApiAccessor. Every parameter other than id and the model body is
 * nullable and defaults to null, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using Polly;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface IEarlyChildhoodScreeningExitStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller that needs the response envelope must use the WithHttpInfo
        /// twin below, which takes the same id and ifMatch.
        /// </summary>
        void DeleteEarlyChildhoodScreeningExitStatusDescriptorById(string id, string ifMatch  = null);
        /// <summary>
        /// The Object type argument means the envelope carries no typed payload for this operation.
        /// </summary>
        ApiResponse<Object> DeleteEarlyChildhoodScreeningExitStatusDescriptorByIdWithHttpInfo(string id, string ifMatch  = null);
        /// <summary>
        /// Returns deletion change-tracking records, not descriptors. The same six arguments
        /// (offset, limit, the min and max change-version pair, totalCount, snapshotIdentifier)
        /// also serve the key-change query, so one argument set can be reused across both. For
        /// example, a call with limit: 25 leaves the other five null.
        /// </summary>
        List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorDelete> DeletesEarlyChildhoodScreeningExitStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        ApiResponse<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorDelete>> DeletesEarlyChildhoodScreeningExitStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Differs from the deletion and key-change queries only by the nullable int descriptor-id
        /// filter, which sits before snapshotIdentifier. A caller passing arguments by position
        /// must fill that slot, or snapshotIdentifier will not line up.
        /// </summary>
        List<MnEarlyChildhoodScreeningExitStatusDescriptor> GetEarlyChildhoodScreeningExitStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreeningExitStatusDescriptorId = null, string snapshotIdentifier  = null);
        ApiResponse<List<MnEarlyChildhoodScreeningExitStatusDescriptor>> GetEarlyChildhoodScreeningExitStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreeningExitStatusDescriptorId = null, string snapshotIdentifier  = null);
        /// <summary>
        /// The id here is a string, unlike the nullable int filter on the list query, so the two
        /// are not interchangeable. ifNoneMatch comes before snapshotIdentifier, so naming the
        /// argument avoids mixing them up.
        /// </summary>
        MnEarlyChildhoodScreeningExitStatusDescriptor GetEarlyChildhoodScreeningExitStatusDescriptorsById(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        ApiResponse<MnEarlyChildhoodScreeningExitStatusDescriptor> GetEarlyChildhoodScreeningExitStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Same parameter list and order as the deletion query, but the result element is the
        /// key-change record type.
        /// </summary>
        List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorKeyChange> KeyChangesEarlyChildhoodScreeningExitStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        ApiResponse<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorKeyChange>> KeyChangesEarlyChildhoodScreeningExitStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Create takes only the model, with no separate id argument, whereas replace below takes
        /// the id apart from the body.
        /// </summary>
        void PostEarlyChildhoodScreeningExitStatusDescriptor(MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor);
        ApiResponse<Object> PostEarlyChildhoodScreeningExitStatusDescriptorWithHttpInfo(MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor);
        /// <summary>
        /// ifMatch is optional and last, so a record can be replaced by id and model alone.
        /// </summary>
        void PutEarlyChildhoodScreeningExitStatusDescriptor(string id, MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor, string ifMatch  = null);
        ApiResponse<Object> PutEarlyChildhoodScreeningExitStatusDescriptorWithHttpInfo(string id, MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor, string ifMatch  = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region mirrors each synchronous signature one for one. Operations with
        /// no result return a bare Task, and the others return Task of the exact type their
        /// synchronous twin returns.
        /// </summary>
        System.Threading.Tasks.Task DeleteEarlyChildhoodScreeningExitStatusDescriptorByIdAsync(string id, string ifMatch  = null);
        /// <summary>
        /// The suffix order here is Async followed by WithHttpInfo, which matters when searching
        /// for or overriding these members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEarlyChildhoodScreeningExitStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch  = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorDelete>> DeletesEarlyChildhoodScreeningExitStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorDelete>>> DeletesEarlyChildhoodScreeningExitStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Awaiting yields the same list type as the synchronous list query, with the descriptor-id
        /// filter in the same position.
        /// </summary>
        System.Threading.Tasks.Task<List<MnEarlyChildhoodScreeningExitStatusDescriptor>> GetEarlyChildhoodScreeningExitStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreeningExitStatusDescriptorId = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnEarlyChildhoodScreeningExitStatusDescriptor>>> GetEarlyChildhoodScreeningExitStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? earlyChildhoodScreeningExitStatusDescriptorId = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Parameter order matches the synchronous get-by-id: string id, then ifNoneMatch, then
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<MnEarlyChildhoodScreeningExitStatusDescriptor> GetEarlyChildhoodScreeningExitStatusDescriptorsByIdAsync(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<MnEarlyChildhoodScreeningExitStatusDescriptor>> GetEarlyChildhoodScreeningExitStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch  = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorKeyChange>> KeyChangesEarlyChildhoodScreeningExitStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnEarlyChildhoodScreeningExitStatusDescriptorKeyChange>>> KeyChangesEarlyChildhoodScreeningExitStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier  = null);
        /// <summary>
        /// Returns a bare Task, so completion is the only signal; the WithHttpInfo twin below
        /// exposes the envelope.
        /// </summary>
        System.Threading.Tasks.Task PostEarlyChildhoodScreeningExitStatusDescriptorAsync(MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEarlyChildhoodScreeningExitStatusDescriptorAsyncWithHttpInfo(MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor);
        /// <summary>
        /// Keeps the synchronous order: id, model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutEarlyChildhoodScreeningExitStatusDescriptorAsync(string id, MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor, string ifMatch  = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEarlyChildhoodScreeningExitStatusDescriptorAsyncWithHttpInfo(string id, MnEarlyChildhoodScreeningExitStatusDescriptor earlyChildhoodScreeningExitStatusDescriptor, string ifMatch  = null);
        #endregion Asynchronous Operations
    }
}
