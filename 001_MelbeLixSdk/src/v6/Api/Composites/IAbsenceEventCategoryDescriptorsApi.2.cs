/*
 * Declares the calls for absence event category descriptor records: delete by id, list deletes,
 * list records, fetch one, list key changes, create and replace. Each of these seven operations
 * appears four times, synchronous or Task-based and with or without an ApiResponse wrapper, giving
 * twenty-eight members. Plain forms return the model, a list of models or nothing. The
 * WithHttpInfo forms return ApiResponse around the same payload, or ApiResponse<Object> where the
 * plain form is void. The listing calls share one ordered run of optional nullable filters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so any object typed as this interface also carries that interface's
    /// members alongside all twenty-eight calls declared here.
    /// </summary>
    public interface IAbsenceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the string id and an optional ifMatch that defaults to null; the void return
        /// leaves nothing to inspect, so a caller needing response details uses the WithHttpInfo
        /// form below.
        /// </summary>
        void DeleteAbsenceEventCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void delete; the payload type is Object because no model is declared
        /// for this result, so callers look at the wrapper itself rather than a typed payload.
        /// </summary>
        ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Six optional filters, all null by default: offset and limit as int?, minChangeVersion
        /// and maxChangeVersion as long?, totalCount as bool? and snapshotIdentifier as string.
        /// Unlike the record listing it has no descriptor-id filter.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete> DeletesAbsenceEventCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the deletes listing's filters plus absenceEventCategoryDescriptorId, an int?
        /// placed before snapshotIdentifier, so argument lists copied by position from the deletes
        /// or key-change calls no longer line up after totalCount; named arguments avoid this.
        /// </summary>
        List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? absenceEventCategoryDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? absenceEventCategoryDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one record by a string id, while the listing above filters on an int?
        /// descriptor id, so the two are separate parameters and not interchangeable here.
        /// ifNoneMatch and snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same filters in the same order as the deletes listing, returning the KeyChange item type
        /// instead of the Delete type.
        /// </summary>
        List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange> KeyChangesAbsenceEventCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model: no id and no ifMatch, unlike the replace call below.
        /// </summary>
        void PostAbsenceEventCategoryDescriptor(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        /// <summary>
        /// Replace takes the target id apart from the model body, plus an optional ifMatch
        /// defaulting to null; nothing in the signature ties the id to any field of the model.
        /// </summary>
        void PutAbsenceEventCategoryDescriptor(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Async forms mirror the synchronous ones parameter for parameter; this delete returns a
        /// non-generic Task, so awaiting it yields no value.
        /// </summary>
        Task DeleteAbsenceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async comes before WithHttpInfo in these names, so each async wrapper variant is the
        /// synchronous wrapper name with Async inserted ahead of that suffix.
        /// </summary>
        Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Resolves to the same list type as the synchronous deletes call, with the same filters
        /// and null defaults.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra descriptor-id filter in the same position as the synchronous listing.
        /// </summary>
        Task<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? absenceEventCategoryDescriptorId = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? absenceEventCategoryDescriptorId = default, string snapshotIdentifier = null);
        Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to the same KeyChange list as the synchronous call, with the same filter order.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>> KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Task-based create; like the synchronous Post it has no id or ifMatch parameter.
        /// </summary>
        Task PostAbsenceEventCategoryDescriptorAsync(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        /// <summary>
        /// Task-based replace with the same id, body and optional ifMatch as the synchronous Put.
        /// </summary>
        Task PutAbsenceEventCategoryDescriptorAsync(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    }
}
