/*
 * Declares the assessment format descriptor client contract, typed with Mn-prefixed models. It
 * covers deleting, fetching, creating and replacing a single record, paging through records, and
 * paging through deletion and key-change history. Seven operations each come in four shapes, plain
 * and WithHttpInfo, synchronous and Task-based, for 28 members. Optional parameters all default to
 * null, so a list query called with no arguments supplies no paging, version or snapshot values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementation must meet IApiAccessor's members in addition to these 28 signatures.
    /// </summary>
    public interface IAssessmentFormatDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id here differs in type from the int? assessmentFormatDescriptorId filter on
        /// the listing, so the two cannot be used interchangeably without conversion.
        /// </summary>
        void DeleteAssessmentFormatDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentFormatDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesMnAssessmentFormatDescriptorDelete records describing removals.
        /// offset and limit are ints, the change-version bounds are longs, and each is
        /// independently optional.
        /// </summary>
        List<TrackedChangesMnAssessmentFormatDescriptorDelete> DeletesAssessmentFormatDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentFormatDescriptorDelete>> DeletesAssessmentFormatDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletes and key-change queries only by the extra
        /// assessmentFormatDescriptorId filter, which sits between totalCount and
        /// snapshotIdentifier.
        /// </summary>
        List<MnAssessmentFormatDescriptor> GetAssessmentFormatDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentFormatDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<MnAssessmentFormatDescriptor>> GetAssessmentFormatDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentFormatDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional, and the by-id read is the only
        /// operation here that takes ifNoneMatch rather than ifMatch.
        /// </summary>
        MnAssessmentFormatDescriptor GetAssessmentFormatDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MnAssessmentFormatDescriptor> GetAssessmentFormatDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same parameter list as the deletes query, but the result is the key-change
        /// record type, not a descriptor model.
        /// </summary>
        List<TrackedChangesMnAssessmentFormatDescriptorKeyChange> KeyChangesAssessmentFormatDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentFormatDescriptorKeyChange>> KeyChangesAssessmentFormatDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model; unlike Put and delete, it has no id or ifMatch parameter.
        /// </summary>
        void PostAssessmentFormatDescriptor(MnAssessmentFormatDescriptor assessmentFormatDescriptor);

        ApiResponse<object> PostAssessmentFormatDescriptorWithHttpInfo(MnAssessmentFormatDescriptor assessmentFormatDescriptor);
        /// <summary>
        /// The id is passed apart from the model, and the signature does not require the two to
        /// match.
        /// </summary>
        void PutAssessmentFormatDescriptor(string id, MnAssessmentFormatDescriptor assessmentFormatDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentFormatDescriptorWithHttpInfo(string id, MnAssessmentFormatDescriptor assessmentFormatDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        /// <summary>
        /// Async members mirror the synchronous ones parameter for parameter and add no
        /// CancellationToken, so cancellation cannot be requested through them.
        /// </summary>
        Task DeleteAssessmentFormatDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentFormatDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesMnAssessmentFormatDescriptorDelete>> DeletesAssessmentFormatDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnAssessmentFormatDescriptorDelete>>> DeletesAssessmentFormatDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<MnAssessmentFormatDescriptor>> GetAssessmentFormatDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentFormatDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MnAssessmentFormatDescriptor>>> GetAssessmentFormatDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentFormatDescriptorId = null, string snapshotIdentifier = null);
        Task<MnAssessmentFormatDescriptor> GetAssessmentFormatDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MnAssessmentFormatDescriptor>> GetAssessmentFormatDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesMnAssessmentFormatDescriptorKeyChange>> KeyChangesAssessmentFormatDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesMnAssessmentFormatDescriptorKeyChange>>> KeyChangesAssessmentFormatDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentFormatDescriptorAsync(MnAssessmentFormatDescriptor assessmentFormatDescriptor);

        Task<ApiResponse<object>> PostAssessmentFormatDescriptorAsyncWithHttpInfo(MnAssessmentFormatDescriptor assessmentFormatDescriptor);
        Task PutAssessmentFormatDescriptorAsync(string id, MnAssessmentFormatDescriptor assessmentFormatDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentFormatDescriptorAsyncWithHttpInfo(string id, MnAssessmentFormatDescriptor assessmentFormatDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
