/*
 * Declares the full set of client calls for assessment period descriptors: delete one by id, list
 * deleted entries, list descriptors, fetch one by id, list key changes, post and put. Each of
 * these seven operations has a plain method and a WithHttpInfo twin. The fourteen are then
 * repeated in the asynchronous region, giving 28 members in all. The plain form hands back only
 * the payload, or nothing. Its twin returns ApiResponse around the same payload type, or
 * ApiResponse<object> where the plain form is void. An implementing class must supply every one of
 * them as well as the members of IApiAccessor.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Client;
    using Models.Descriptors;


    /// <summary>
    /// Members are paired strictly by name: X, XWithHttpInfo, XAsync and XAsyncWithHttpInfo. Adding
    /// or changing one operation therefore means editing four signatures so the set stays matched,
    /// and every implementing class must follow.
    /// </summary>
    public interface IAssessmentPeriodDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The id is a plain string and ifMatch is an optional string that defaults to null.
        /// Nothing is returned, so a caller that needs the response details should call the
        /// WithHttpInfo twin below instead.
        /// </summary>
        void DeleteAssessmentPeriodDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAssessmentPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChanges delete records rather than descriptors. Offset and limit are
        /// int?, the two change-version bounds are long? and totalCount is bool?, all null by
        /// default. A caller can therefore pass, for example, only minChangeVersion: 100 by name
        /// and leave the other five arguments unset.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete> DeletesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>> DeletesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This is the only list call with a typed filter, assessmentPeriodDescriptorId, an int?
        /// placed seventh, between totalCount and snapshotIdentifier. Callers passing arguments by
        /// position must keep that order.
        /// </summary>
        List<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches a single descriptor by its string id. Both ifNoneMatch and snapshotIdentifier
        /// are optional strings left null unless given.
        /// </summary>
        RalvoBexAssessmentPeriodDescriptor GetAssessmentPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes exactly the same six arguments, in the same order, as the deletes call above. Only
        /// the element type differs: TrackedChanges key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange> KeyChangesAssessmentPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>> KeyChangesAssessmentPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The body is the only argument and no id is taken, unlike the put call below. The return
        /// is void, so use PostAssessmentPeriodDescriptorWithHttpInfo when the response is needed.
        /// </summary>
        void PostAssessmentPeriodDescriptor(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);

        ApiResponse<object> PostAssessmentPeriodDescriptorWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);

        /// <summary>
        /// Put needs both the id and the full descriptor model, with the optional ifMatch last.
        /// </summary>
        void PutAssessmentPeriodDescriptor(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentPeriodDescriptorWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Every asynchronous member repeats the synchronous signature above, with the same
        /// parameters and the same null defaults. Void operations become Task and the others become
        /// Task&lt;T&gt;, so the caller awaits the returned task to get the payload or the
        /// ApiResponse.
        /// </summary>
        Task DeleteAssessmentPeriodDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>> DeletesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorDelete>>> DeletesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessmentPeriodDescriptor>>> GetAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentPeriodDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same id, ifNoneMatch and snapshotIdentifier arguments as the synchronous
        /// GetAssessmentPeriodDescriptorsById, with the descriptor delivered through Task&lt;T&gt;.
        /// </summary>
        Task<RalvoBexAssessmentPeriodDescriptor> GetAssessmentPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessmentPeriodDescriptor>> GetAssessmentPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>> KeyChangesAssessmentPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentPeriodDescriptorKeyChange>>> KeyChangesAssessmentPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostAssessmentPeriodDescriptorAsync(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);

        Task<ApiResponse<object>> PostAssessmentPeriodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor);

        Task PutAssessmentPeriodDescriptorAsync(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentPeriodDescriptor assessmentPeriodDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
