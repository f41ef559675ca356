/*
 * Declares what callers can do with RalvoBexSchoolCategoryDescriptor records: delete by id, list
 * deletions, list, fetch by id, list key changes, create, and replace. Each operation has four
 * forms, covering blocking versus Task-based and bare result versus ApiResponse-wrapped. The
 * list-style queries accept offset, limit, a minChangeVersion and maxChangeVersion pair,
 * totalCount, and snapshotIdentifier, all optional. Writes take the model, plus a string id and
 * optional ifMatch for replace.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry both contracts. The 28 members here follow
    /// the same layout as the other descriptor interfaces.
    /// </summary>
    public interface ISchoolCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional, defaulting to null. The void result leaves the
        /// caller only exceptions or the WithHttpInfo form for feedback.
        /// </summary>
        void DeleteSchoolCategoryDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteSchoolCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// The element type is TrackedChangesRalvoBexSchoolCategoryDescriptorDelete, not the
        /// descriptor model itself. Every filter defaults to null when left out.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete> DeletesSchoolCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>> DeletesSchoolCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Has one more parameter than the deletes and key-changes queries:
        /// schoolCategoryDescriptorId, an int? sitting sixth, just before snapshotIdentifier. Named
        /// arguments avoid shifting snapshotIdentifier into that slot by mistake.
        /// </summary>
        List<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolCategoryDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolCategoryDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// The string id here differs in type from the int? schoolCategoryDescriptorId list filter.
        /// ifNoneMatch and snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexSchoolCategoryDescriptor GetSchoolCategoryDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Same six-parameter query shape as the deletes query, but it yields
        /// TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange> KeyChangesSchoolCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>> KeyChangesSchoolCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch, and returns nothing in this form.
        /// </summary>
        void PostSchoolCategoryDescriptor(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        ApiResponse<object> PostSchoolCategoryDescriptorWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        /// <summary>
        /// Replace takes id, then the model, then optional ifMatch. The WithHttpInfo twin returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void PutSchoolCategoryDescriptor(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = default);
        ApiResponse<object> PutSchoolCategoryDescriptorWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = default);
        /// <summary>
        /// From here on, each member repeats a sync member's parameters and defaults but returns a
        /// Task; void operations map to plain Task.
        /// </summary>
        Task DeleteSchoolCategoryDescriptorByIdAsync(string id, string ifMatch = default);
        Task<ApiResponse<object>> DeleteSchoolCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>> DeletesSchoolCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>>> DeletesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// The async list query keeps the same parameter order, including the extra
        /// schoolCategoryDescriptorId before snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolCategoryDescriptorId = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<RalvoBexSchoolCategoryDescriptor>>> GetSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? schoolCategoryDescriptorId = default, string snapshotIdentifier = default);
        Task<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<ApiResponse<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>> KeyChangesSchoolCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>>> KeyChangesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostSchoolCategoryDescriptorAsync(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        Task<ApiResponse<object>> PostSchoolCategoryDescriptorAsyncWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        Task PutSchoolCategoryDescriptorAsync(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = default);
        Task<ApiResponse<object>> PutSchoolCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = default);
    }
}
