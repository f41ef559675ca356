/*
 * Declares the client contract for tribal affiliation entries as seven operations, each in plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo forms, 28 members in all. The list operations take
 * optional offset, limit, change-version bounds, totalCount and snapshotIdentifier, and the entry
 * list adds an int? tribalAffiliationDescriptorId filter. The single-entry operations key on a
 * string id. Nothing in the contract keeps state or requires one call before another.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for tribal affiliation entries. It has the same operation set as the
    /// transportation category contract, but its entry and change-history types carry the RalvoBex
    /// prefix instead of Mn.
    /// </summary>
    public interface ITribalAffiliationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id returns nothing. A caller that needs the response details uses the
        /// WithHttpInfo overload, which takes the same two arguments.
        /// </summary>
        void DeleteTribalAffiliationDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteTribalAffiliationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The element type here is the deletion change-history type for this entry kind, distinct
        /// from the key-change type returned by KeyChangesTribalAffiliationDescriptors. The two
        /// results cannot share one typed list without conversion.
        /// </summary>
        List<TrackedChangesRalvoBexTribalAffiliationDescriptorDelete> DeletesTribalAffiliationDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Wraps the same list as DeletesTribalAffiliationDescriptors in ApiResponse, with
        /// identical parameters and null defaults.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexTribalAffiliationDescriptorDelete>> DeletesTribalAffiliationDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// minChangeVersion and maxChangeVersion are long?, while offset and limit are int?. A
        /// change-version bound such as 3000000000 therefore fits here, but the same number could
        /// not be passed as an offset because it exceeds int.MaxValue.
        /// </summary>
        List<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? tribalAffiliationDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? tribalAffiliationDescriptorId = default, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a single entry rather than a list. ifNoneMatch and snapshotIdentifier are both
        /// optional and default to null, so GetTribalAffiliationDescriptorsById(id) is a valid
        /// call.
        /// </summary>
        RalvoBexTribalAffiliationDescriptor GetTribalAffiliationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as the deletion list. Only the element type differs, so swapping the
        /// two calls also requires changing the result variable's type.
        /// </summary>
        List<TrackedChangesRalvoBexTribalAffiliationDescriptorKeyChange> KeyChangesTribalAffiliationDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTribalAffiliationDescriptorKeyChange>> KeyChangesTribalAffiliationDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes the body alone, while Put below needs the string id as a separate first
        /// argument and optionally ifMatch.
        /// </summary>
        void PostTribalAffiliationDescriptor(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);

        ApiResponse<object> PostTribalAffiliationDescriptorWithHttpInfo(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);

        void PutTribalAffiliationDescriptor(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);

        ApiResponse<object> PutTribalAffiliationDescriptorWithHttpInfo(string id, RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task-returning members mirror the synchronous ones with identical parameters and
        /// defaults. Awaiting this one yields no value, so completion or a thrown exception is the
        /// only outcome a caller sees.
        /// </summary>
        Task DeleteTribalAffiliationDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteTribalAffiliationDescriptorByIdAsyncWithHttpInfo(string id,
            string ifMatch = null);

        Task<List<TrackedChangesRalvoBexTribalAffiliationDescriptorDelete>> DeletesTribalAffiliationDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexTribalAffiliationDescriptorDelete>>> DeletesTribalAffiliationDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            string snapshotIdentifier = null);

        /// <summary>
        /// The async entry list keeps tribalAffiliationDescriptorId in sixth position, just before
        /// snapshotIdentifier, as in the synchronous form.
        /// </summary>
        Task<List<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsAsync(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, int? tribalAffiliationDescriptorId = default,
            string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexTribalAffiliationDescriptor>>> GetTribalAffiliationDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            int? tribalAffiliationDescriptorId = default, string snapshotIdentifier = null);

        Task<RalvoBexTribalAffiliationDescriptor> GetTribalAffiliationDescriptorsByIdAsync(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexTribalAffiliationDescriptor>> GetTribalAffiliationDescriptorsByIdAsyncWithHttpInfo(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexTribalAffiliationDescriptorKeyChange>> KeyChangesTribalAffiliationDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexTribalAffiliationDescriptorKeyChange>>> KeyChangesTribalAffiliationDescriptorsAsyncWithHttpInfo(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, string snapshotIdentifier = null);

        Task PostTribalAffiliationDescriptorAsync(RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);

        Task<ApiResponse<object>> PostTribalAffiliationDescriptorAsyncWithHttpInfo(
            RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor);

        Task PutTribalAffiliationDescriptorAsync(string id,
            RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);

        /// <summary>
        /// Final asynchronous pair. Like PutTribalAffiliationDescriptorWithHttpInfo, it yields
        /// ApiResponse&lt;object&gt; and takes ifMatch as its only optional argument.
        /// </summary>
        Task<ApiResponse<object>> PutTribalAffiliationDescriptorAsyncWithHttpInfo(string id,
            RalvoBexTribalAffiliationDescriptor tribalAffiliationDescriptor, string ifMatch = null);
    }
}
