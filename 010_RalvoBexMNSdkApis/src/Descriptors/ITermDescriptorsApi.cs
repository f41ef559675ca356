/*
 * Defines the client contract for term codes, with seven operations each offered in four forms.
 * These are a plain synchronous form, a synchronous WithHttpInfo form that wraps the result in
 * ApiResponse, and the asynchronous counterparts of both. Reads of many records return lists of
 * RalvoBexTermDescriptor, while deletions and key changes come back as their own tracked change
 * types. Every parameter except the id and model arguments is optional and defaults to null.
 */
using System.Collections.Generic;

using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor; with seven operations in four
    /// forms, it carries 28 members of its own.
    /// </summary>
    public interface ITermDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is the only optional argument. Because this form returns void, a caller that
        /// needs the response wrapper has to use the WithHttpInfo form below.
        /// </summary>
        void DeleteTermDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The six optional arguments come in a fixed order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, snapshotIdentifier. totalCount is a bool?, so leaving it
        /// out passes null, which is a value distinct from false.
        /// </summary>
        List<TrackedChangesRalvoBexTermDescriptorDelete> DeletesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// termDescriptorId comes before snapshotIdentifier, so a positional call must supply it,
        /// or null, before a snapshot identifier. A named call such as GetTermDescriptors(limit:
        /// 25, snapshotIdentifier: s) avoids the shift.
        /// </summary>
        List<RalvoBexTermDescriptor> GetTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTermDescriptor>> GetTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, whereas the collection filter above takes an int?.
        /// </summary>
        RalvoBexTermDescriptor GetTermDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTermDescriptor> GetTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key change records and takes the same argument list as DeletesTermDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexTermDescriptorKeyChange> KeyChangesTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostTermDescriptor(RalvoBexTermDescriptor termDescriptor);
        ApiResponse<object> PostTermDescriptorWithHttpInfo(RalvoBexTermDescriptor termDescriptor);
        /// <summary>
        /// Put requires both the id and the model, and ifMatch follows them as the last, optional
        /// argument.
        /// </summary>
        void PutTermDescriptor(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        ApiResponse<object> PutTermDescriptorWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        /// <summary>
        /// Async methods return Task for the void operations and Task&lt;T&gt; otherwise. The
        /// WithHttpInfo versions return Task&lt;ApiResponse&lt;...&gt;&gt;, so awaiting
        /// DeleteTermDescriptorByIdAsyncWithHttpInfo yields an ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteTermDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorDelete>> DeletesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorDelete>>> DeletesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the synchronous parameter order, with termDescriptorId sixth, so switching a call
        /// to async needs only the method name change and an await.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexTermDescriptor>> GetTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTermDescriptor>>> GetTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? termDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTermDescriptor> GetTermDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTermDescriptor>> GetTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTermDescriptorKeyChange>> KeyChangesTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTermDescriptorKeyChange>>> KeyChangesTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTermDescriptorAsync(RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTermDescriptorAsyncWithHttpInfo(RalvoBexTermDescriptor termDescriptor);
        System.Threading.Tasks.Task PutTermDescriptorAsync(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTermDescriptorAsyncWithHttpInfo(string id, RalvoBexTermDescriptor termDescriptor, string ifMatch = null);
    }
}
