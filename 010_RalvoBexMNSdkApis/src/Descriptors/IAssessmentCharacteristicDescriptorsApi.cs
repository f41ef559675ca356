/*
 * Declares the assessment characteristic descriptor client, typed by Mn-prefixed models. It covers
 * single-record delete, read, create and replace, a paged listing, and listings of deletion and
 * key-change history. Each of the seven operations has a plain form, a WithHttpInfo form wrapping
 * the payload in ApiResponse, and async Task versions of both, 28 members in all. Every filter and
 * precondition parameter is optional with a null default, so the minimal call supplies only an id,
 * a model, or nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for assessment characteristic lookup codes. Its models use the Mn prefix, unlike the
    /// category client, whose models use the RalvoBex prefix, so the types cannot be swapped between
    /// the two interfaces.
    /// </summary>
    public interface IAssessmentCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, while the list filter on GetAssessmentCharacteristicDescriptors is
        /// an int?, so a value taken from one needs conversion before use with the other.
        /// </summary>
        void DeleteAssessmentCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns deletion records of a TrackedChanges delete type, not
        /// MnAssessmentCharacteristicDescriptor instances, so the list reports removals and cannot
        /// be re-posted as models.
        /// </summary>
        List<TrackedChangesMnAssessmentCharacteristicDescriptorDelete> DeletesAssessmentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentCharacteristicDescriptorDelete>> DeletesAssessmentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// assessmentCharacteristicDescriptorId is the only parameter this listing adds over the
        /// change-history queries. minChangeVersion and maxChangeVersion are longs while offset and
        /// limit are ints, and every one may be null.
        /// </summary>
        List<MnAssessmentCharacteristicDescriptor> GetAssessmentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<MnAssessmentCharacteristicDescriptor>> GetAssessmentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch, unlike delete and put, which take ifMatch; both it and
        /// snapshotIdentifier default to null.
        /// </summary>
        MnAssessmentCharacteristicDescriptor GetAssessmentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MnAssessmentCharacteristicDescriptor> GetAssessmentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares the exact parameter list of the deletes query, so both can be called with the
        /// same paging and version window; only the record type returned differs.
        /// </summary>
        List<TrackedChangesMnAssessmentCharacteristicDescriptorKeyChange> KeyChangesAssessmentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentCharacteristicDescriptorKeyChange>> KeyChangesAssessmentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch, whereas Put below needs both an id and
        /// the model.
        /// </summary>
        void PostAssessmentCharacteristicDescriptor(MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor);

        ApiResponse<object> PostAssessmentCharacteristicDescriptorWithHttpInfo(MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor);
        /// <summary>
        /// The id argument and the model's own contents are passed separately, and nothing in the
        /// signature checks that they agree.
        /// </summary>
        void PutAssessmentCharacteristicDescriptor(string id, MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentCharacteristicDescriptorWithHttpInfo(string id, MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        /// <summary>
        /// Async forms keep each sync signature unchanged and wrap the result in Task, with void
        /// operations becoming plain Task. None takes a CancellationToken, so cancellation cannot
        /// be passed through these members.
        /// </summary>
        Task DeleteAssessmentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesMnAssessmentCharacteristicDescriptorDelete>> DeletesAssessmentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnAssessmentCharacteristicDescriptorDelete>>> DeletesAssessmentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<MnAssessmentCharacteristicDescriptor>> GetAssessmentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MnAssessmentCharacteristicDescriptor>>> GetAssessmentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        Task<MnAssessmentCharacteristicDescriptor> GetAssessmentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MnAssessmentCharacteristicDescriptor>> GetAssessmentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesMnAssessmentCharacteristicDescriptorKeyChange>> KeyChangesAssessmentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like every other async member returning the wrapper here, this one is named with Async
        /// before WithHttpInfo, so the suffix order is fixed across the interface.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesMnAssessmentCharacteristicDescriptorKeyChange>>> KeyChangesAssessmentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentCharacteristicDescriptorAsync(MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor);

        Task<ApiResponse<object>> PostAssessmentCharacteristicDescriptorAsyncWithHttpInfo(MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor);
        Task PutAssessmentCharacteristicDescriptorAsync(string id, MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentCharacteristicDescriptorAsyncWithHttpInfo(string id, MnAssessmentCharacteristicDescriptor assessmentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
