/*
 * Declares the client contract for visa entries, using RalvoBex-prefixed entry and change-history
 * types. It has seven operations: delete by id, list deletions, list entries, get by id, list key
 * changes, create and replace. Each operation appears as a plain call, a WithHttpInfo call
 * returning ApiResponse, and Task-returning Async counterparts of both. The list calls share
 * offset, limit, change-version bounds, totalCount and snapshotIdentifier, all nullable and
 * optional.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Besides these 28 members, an implementation must also satisfy IApiAccessor.
    /// </summary>
    public interface IVisaDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch that defaults to null, and returns nothing.
        /// </summary>
        void DeleteVisaDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteVisaDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexVisaDescriptorDelete> DeletesVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// visaDescriptorId is an int? filter, while GetVisaDescriptorsById and the delete and put
        /// calls take a string id. Passing a numeric id to those calls needs a conversion such as
        /// ToString().
        /// </summary>
        List<RalvoBexVisaDescriptor> GetVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? visaDescriptorId = default, string snapshotIdentifier = null);

        /// <summary>
        /// The only single-entry call that takes ifNoneMatch and snapshotIdentifier. It returns one
        /// RalvoBexVisaDescriptor rather than a list.
        /// </summary>
        RalvoBexVisaDescriptor GetVisaDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records. The signature matches DeletesVisaDescriptors except for the
        /// element type, so swapping the two calls compiles only if the result type changes too.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorKeyChange> KeyChangesVisaDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        void PostVisaDescriptor(RalvoBexVisaDescriptor visaDescriptor);

        ApiResponse<object> PostVisaDescriptorWithHttpInfo(RalvoBexVisaDescriptor visaDescriptor);

        /// <summary>
        /// Put takes the id first and the body second, whereas Post takes the body alone. ifMatch
        /// remains optional.
        /// </summary>
        void PutVisaDescriptor(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        ApiResponse<object> PutVisaDescriptorWithHttpInfo(string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous members mirror the synchronous ones with identical parameter lists and
        /// null defaults. The suffix order is Async then WithHttpInfo.
        /// </summary>
        Task DeleteVisaDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteVisaDescriptorByIdAsyncWithHttpInfo(string id,
            string ifMatch = null);

        Task<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>>> DeletesVisaDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            string snapshotIdentifier = null);

        /// <summary>
        /// As in the synchronous form, visaDescriptorId comes just before snapshotIdentifier, so
        /// positional callers pass seven arguments to reach the snapshot value.
        /// </summary>
        Task<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsAsync(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, int? visaDescriptorId = default,
            string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexVisaDescriptor>>> GetVisaDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default,
            long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default,
            int? visaDescriptorId = default, string snapshotIdentifier = null);

        Task<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdAsync(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexVisaDescriptor>> GetVisaDescriptorsByIdAsyncWithHttpInfo(string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsAsync(
            int? offset = default, int? limit = default, long? minChangeVersion = default,
            long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>>> KeyChangesVisaDescriptorsAsyncWithHttpInfo(int? offset = default,
            int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default,
            bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a plain Task, so awaiting it shows only completion or an exception, with no
        /// payload.
        /// </summary>
        Task PostVisaDescriptorAsync(RalvoBexVisaDescriptor visaDescriptor);

        Task<ApiResponse<object>> PostVisaDescriptorAsyncWithHttpInfo(
            RalvoBexVisaDescriptor visaDescriptor);

        Task PutVisaDescriptorAsync(string id,
            RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        /// <summary>
        /// Ends the asynchronous set. Its parameters and the null default for ifMatch match
        /// PutVisaDescriptorWithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> PutVisaDescriptorAsyncWithHttpInfo(string id,
            RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
    }
}
