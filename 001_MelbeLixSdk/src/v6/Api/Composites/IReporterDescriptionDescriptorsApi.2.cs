/*
 * Declares the contract for a client of reporter description descriptor resources. It covers seven
 * operations, and each one comes in four forms. The plain form returns only the payload, or
 * nothing for void operations. The WithHttpInfo form returns that payload wrapped in ApiResponse,
 * and the Async and AsyncWithHttpInfo forms return Tasks of those same two results. Because the
 * interface extends IApiAccessor, an implementer must also satisfy that interface. The interface
 * sets no shared state and no call order, so a caller picks whichever form suits each call.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementing class must provide all 28 members, so adding one here breaks every
    /// implementer. Keep the four forms of an operation on one parameter list so they stay
    /// interchangeable.
    /// </summary>
    public interface IReporterDescriptionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form and its WithHttpInfo partner take identical arguments. The
        /// ApiResponse&lt;Object&gt; of the partner is the only way to inspect the response of an
        /// operation with no payload. ifMatch defaults to null and may be omitted.
        /// </summary>
        void DeleteReporterDescriptionDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Listings share offset and limit for paging plus a minChangeVersion/maxChangeVersion pair
        /// typed long?, so bounds beyond the int range are accepted. Every filter is nullable with
        /// a null default, so a caller names only what it needs, e.g.
        /// DeletesReporterDescriptionDescriptors(limit: 25).
        /// </summary>
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete> DeletesReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This listing differs from the delete and key-change listings in two ways. It adds an
        /// int? reporterDescriptionDescriptorId filter, and it yields the model type itself rather
        /// than a tracked-change wrapper. The filter is int? while the by-id methods take a string
        /// id, so the two identifiers are not interchangeable at the type level.
        /// </summary>
        List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as the delete listing but yields key-change records
        /// instead of delete records.
        /// </summary>
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange> KeyChangesReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, while Put below needs both the string id and the model plus
        /// an optional ifMatch; neither returns a payload in its plain form.
        /// </summary>
        void PostReporterDescriptionDescriptor(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        ApiResponse<Object> PostReporterDescriptionDescriptorWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        void PutReporterDescriptionDescriptor(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutReporterDescriptionDescriptorWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half mirrors the sync half in order and parameters. A bare Task replaces each
        /// void, and Task&lt;T&gt; wraps each sync result type, e.g.
        /// Task&lt;List&lt;RalvoBexReporterDescriptionDescriptor&gt;&gt; for
        /// GetReporterDescriptionDescriptors.
        /// </summary>
        System.Threading.Tasks.Task DeleteReporterDescriptionDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>>> KeyChangesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostReporterDescriptionDescriptorAsync(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task PutReporterDescriptionDescriptorAsync(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
    }
}
