/*
 * Declares the client calls for assessment status descriptors, following the same seven operations
 * as the other two descriptor interfaces. Each operation appears in plain and WithHttpInfo form,
 * first synchronously and then again returning Task, so there are 28 members to implement. The
 * models here are named MnAssessmentStatusDescriptor and TrackedChangesMn…, not the
 * RalvoBex-prefixed names the period and reporting method interfaces use. Code shared across the
 * three interfaces must therefore name these types explicitly.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Client;
    using Models.Descriptors;


    /// <summary>
    /// Inherits IApiAccessor, so implementers must also provide its members alongside the
    /// operations below.
    /// </summary>
    public interface IAssessmentStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Deletes one status descriptor by string id. The optional ifMatch defaults to null, and
        /// the method returns nothing.
        /// </summary>
        void DeleteAssessmentStatusDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAssessmentStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists TrackedChangesMnAssessmentStatusDescriptorDelete records. All six arguments are
        /// nullable and default to null, so calling it with no arguments at all compiles.
        /// </summary>
        List<TrackedChangesMnAssessmentStatusDescriptorDelete> DeletesAssessmentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentStatusDescriptorDelete>> DeletesAssessmentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The status-specific filter assessmentStatusDescriptorId is an int? in seventh position,
        /// ahead of snapshotIdentifier.
        /// </summary>
        List<MnAssessmentStatusDescriptor> GetAssessmentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentStatusDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns the same list wrapped in
        /// ApiResponse&lt;List&lt;MnAssessmentStatusDescriptor&gt;&gt; for callers that need more
        /// than the bare list.
        /// </summary>
        ApiResponse<List<MnAssessmentStatusDescriptor>> GetAssessmentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentStatusDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches one MnAssessmentStatusDescriptor by string id. ifNoneMatch and
        /// snapshotIdentifier are optional and null by default.
        /// </summary>
        MnAssessmentStatusDescriptor GetAssessmentStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MnAssessmentStatusDescriptor> GetAssessmentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares its six-argument signature with the deletes call. Only the element type changes,
        /// to key-change records.
        /// </summary>
        List<TrackedChangesMnAssessmentStatusDescriptorKeyChange> KeyChangesAssessmentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnAssessmentStatusDescriptorKeyChange>> KeyChangesAssessmentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the model, while the put below also takes an id.
        /// </summary>
        void PostAssessmentStatusDescriptor(MnAssessmentStatusDescriptor assessmentStatusDescriptor);

        ApiResponse<object> PostAssessmentStatusDescriptorWithHttpInfo(MnAssessmentStatusDescriptor assessmentStatusDescriptor);

        /// <summary>
        /// Argument order is id, then model, then the optional ifMatch.
        /// </summary>
        void PutAssessmentStatusDescriptor(string id, MnAssessmentStatusDescriptor assessmentStatusDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentStatusDescriptorWithHttpInfo(string id, MnAssessmentStatusDescriptor assessmentStatusDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Asynchronous members copy the synchronous parameter lists and defaults exactly. Void
        /// operations return Task and the rest return Task&lt;T&gt;.
        /// </summary>
        Task DeleteAssessmentStatusDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesMnAssessmentStatusDescriptorDelete>> DeletesAssessmentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnAssessmentStatusDescriptorDelete>>> DeletesAssessmentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async list getter keeps assessmentStatusDescriptorId seventh, so positional calls
        /// line up with the synchronous form.
        /// </summary>
        Task<List<MnAssessmentStatusDescriptor>> GetAssessmentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MnAssessmentStatusDescriptor>>> GetAssessmentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<MnAssessmentStatusDescriptor> GetAssessmentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MnAssessmentStatusDescriptor>> GetAssessmentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesMnAssessmentStatusDescriptorKeyChange>> KeyChangesAssessmentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnAssessmentStatusDescriptorKeyChange>>> KeyChangesAssessmentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostAssessmentStatusDescriptorAsync(MnAssessmentStatusDescriptor assessmentStatusDescriptor);

        Task<ApiResponse<object>> PostAssessmentStatusDescriptorAsyncWithHttpInfo(MnAssessmentStatusDescriptor assessmentStatusDescriptor);

        /// <summary>
        /// Asynchronous put with the same id, model and optional ifMatch. It returns a plain Task,
        /// and its WithHttpInfo partner below returns Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PutAssessmentStatusDescriptorAsync(string id, MnAssessmentStatusDescriptor assessmentStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentStatusDescriptorAsyncWithHttpInfo(string id, MnAssessmentStatusDescriptor assessmentStatusDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
