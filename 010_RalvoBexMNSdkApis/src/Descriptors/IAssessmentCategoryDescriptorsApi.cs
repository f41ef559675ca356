/*
 * Defines the calls a client makes against assessment category descriptor records: delete one by
 * id, list deletions and key changes, list or fetch records, create, and replace, all typed with
 * RalvoBex-prefixed models. Each of those seven operations appears in four forms, for 28 members:
 * a plain call, a WithHttpInfo call that wraps the payload in ApiResponse, and Task-returning
 * async versions of both. Every optional parameter defaults to null, and no member accepts a
 * CancellationToken.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Because it extends IApiAccessor, an implementation must satisfy that interface's members as
    /// well as the 28 declared here.
    /// </summary>
    public interface IAssessmentCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes a string id, while the listing filters on an int?
        /// assessmentCategoryDescriptorId, so the two are separate values that cannot be swapped
        /// without conversion.
        /// </summary>
        void DeleteAssessmentCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Yields removal records of a TrackedChanges delete type, not descriptor models, so they
        /// cannot be passed to Put or Post. minChangeVersion and maxChangeVersion are independent
        /// nullable longs, and nothing in the signature stops min from exceeding max.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete> DeletesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds assessmentCategoryDescriptorId just before snapshotIdentifier. Positional callers
        /// therefore line up the trailing arguments differently here than in the change queries.
        /// </summary>
        List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, not the ifMatch used by delete and put; both optional strings default
        /// to null.
        /// </summary>
        RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange> KeyChangesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns nothing, so the caller learns nothing about the created record from this form;
        /// the WithHttpInfo form below is the one that yields an ApiResponse&lt;object&gt;.
        /// </summary>
        void PostAssessmentCategoryDescriptor(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);

        ApiResponse<object> PostAssessmentCategoryDescriptorWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// The id and the model arrive separately, and nothing in the signature ties them together,
        /// so the caller must keep them consistent.
        /// </summary>
        void PutAssessmentCategoryDescriptor(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        /// <summary>
        /// Each async member copies its sync twin's parameters and defaults, returning Task for
        /// void operations and Task&lt;T&gt; otherwise, so both sides must be changed together.
        /// </summary>
        Task DeleteAssessmentCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>> KeyChangesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentCategoryDescriptorAsync(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);

        Task<ApiResponse<object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        Task PutAssessmentCategoryDescriptorAsync(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
