/*
 * Declares the client contract for WiCountDateReceivingServiceDescriptor records, with the same
 * twenty-eight-member layout as the cost-rate and count-date-name interfaces. Fourteen synchronous
 * members are followed by their fourteen async counterparts, and each operation is present as a
 * body-only call and a WithHttpInfo call. Reads fetch one record by string id or a filtered list,
 * while the Deletes and KeyChanges reads return TrackedChanges entries instead of the descriptor
 * itself. Writes send a descriptor through Post or Put, and deletes go by id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Because it extends IApiAccessor, any reference of this type also exposes that interface's
    /// members, and implementers must provide both sets.
    /// </summary>
    public interface ICountDateReceivingServiceDescriptorsApi : IApiAccessor
    {
        void DeleteCountDateReceivingServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The WithHttpInfo twin of the delete returns ApiResponse&lt;Object&gt; rather than void,
        /// giving the caller the wrapper to inspect.
        /// </summary>
        ApiResponse<Object> DeleteCountDateReceivingServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesWiCountDateReceivingServiceDescriptorDelete entries, not
        /// descriptors, and unlike the main list read has no id filter. Its parameters run offset,
        /// limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier.
        /// </summary>
        List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete> DeletesCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>> DeletesCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id filter countDateReceivingServiceDescriptorId sits sixth, before
        /// snapshotIdentifier. A positional call written for the Deletes read would therefore pass
        /// a string into an int? slot and fail to compile, while named arguments avoid the
        /// mismatch.
        /// </summary>
        List<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one WiCountDateReceivingServiceDescriptor for a string id; ifNoneMatch and
        /// snapshotIdentifier are both optional.
        /// </summary>
        WiCountDateReceivingServiceDescriptor GetCountDateReceivingServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the same filters as the Deletes read but returns
        /// TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange entries.
        /// </summary>
        List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange> KeyChangesCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>> KeyChangesCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post sends a whole descriptor with no id argument; Put is the signature that takes an
        /// id.
        /// </summary>
        void PostCountDateReceivingServiceDescriptor(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        ApiResponse<Object> PostCountDateReceivingServiceDescriptorWithHttpInfo(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        /// <summary>
        /// Put adds the target id before the descriptor and an optional ifMatch after it; swapping
        /// the first two arguments fails to compile because their types differ.
        /// </summary>
        void PutCountDateReceivingServiceDescriptor(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCountDateReceivingServiceDescriptorWithHttpInfo(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members return Task or Task&lt;T&gt; for the same arguments as the synchronous
        /// member with the matching name; a caller must await them, or the outcome of the call is
        /// not observed.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountDateReceivingServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCountDateReceivingServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>> DeletesCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorDelete>>> DeletesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its synchronous twin, this takes seven optional arguments, each nullable or a
        /// string with a null default.
        /// </summary>
        System.Threading.Tasks.Task<List<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<WiCountDateReceivingServiceDescriptor>>> GetCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// C# compiles default parameter values into each call site, so changing a default or
        /// adding an optional parameter here requires rebuilding dependents, not just this library.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>> KeyChangesCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange>>> KeyChangesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async Post and Put return a plain Task, or Task&lt;ApiResponse&lt;Object&gt;&gt; in
        /// their WithHttpInfo forms, so no descriptor comes back from either.
        /// </summary>
        System.Threading.Tasks.Task PostCountDateReceivingServiceDescriptorAsync(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCountDateReceivingServiceDescriptorAsyncWithHttpInfo(WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        System.Threading.Tasks.Task PutCountDateReceivingServiceDescriptorAsync(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCountDateReceivingServiceDescriptorAsyncWithHttpInfo(string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
    }
}
