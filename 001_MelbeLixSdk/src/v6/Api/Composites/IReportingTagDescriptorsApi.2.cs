/*
 * Defines the client contract for reporting tag descriptor resources. It offers seven operations:
 * delete by id, delete listing, listing, get by id, key-change listing, create and replace. Each
 * operation has a payload-only form and an ApiResponse-wrapped WithHttpInfo form, and each of
 * those has an Async counterpart returning a Task. IApiAccessor is inherited, so implementers take
 * on its members too. Nothing here holds state or requires calls in a particular order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Holds 28 members, 14 synchronous followed by 14 asynchronous in the same order. Any change
    /// to one signature should be repeated in its three sibling forms.
    /// </summary>
    public interface IReportingTagDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, while its WithHttpInfo partner returns ApiResponse&lt;Object&gt; so
        /// callers can still examine the response. The optional ifMatch defaults to null.
        /// </summary>
        void DeleteReportingTagDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteReportingTagDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset, limit and totalCount are nullable with null defaults, and the change-version
        /// bounds are long? rather than int?. Named arguments let a caller set one filter alone,
        /// e.g. minChangeVersion: 100.
        /// </summary>
        List<TrackedChangesRalvoBexReportingTagDescriptorDelete> DeletesReportingTagDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only listing with an extra int? reportingTagDescriptorId filter. It returns
        /// RalvoBexReportingTagDescriptor items, whereas the delete and key-change listings return
        /// TrackedChanges wrappers.
        /// </summary>
        List<RalvoBexReportingTagDescriptor> GetReportingTagDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, unlike the int? filter on the listing, and both ifNoneMatch and
        /// snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexReportingTagDescriptor GetReportingTagDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange> KeyChangesReportingTagDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create call takes just the model. The replace call that follows also takes the
        /// string id and an optional ifMatch.
        /// </summary>
        void PostReportingTagDescriptor(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        ApiResponse<Object> PostReportingTagDescriptorWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        void PutReportingTagDescriptor(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
        ApiResponse<Object> PutReportingTagDescriptorWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members repeat the synchronous ones as Tasks. Task stands in for void and
        /// Task&lt;T&gt; for a returned T, so Task&lt;ApiResponse&lt;Object&gt;&gt; pairs with the
        /// void WithHttpInfo forms.
        /// </summary>
        System.Threading.Tasks.Task DeleteReportingTagDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteReportingTagDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>>> DeletesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReportingTagDescriptor>>> GetReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as the async delete listing; only the element type of the returned list
        /// differs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>>> KeyChangesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostReportingTagDescriptorAsync(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostReportingTagDescriptorAsyncWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        System.Threading.Tasks.Task PutReportingTagDescriptorAsync(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutReportingTagDescriptorAsyncWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);
    }
}
