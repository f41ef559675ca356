/*
 * Declares the calls for assessment reporting method descriptors in the same seven-operation shape
 * as the period and status interfaces beside it: delete by id, list deleted entries, list
 * descriptors, get by id, list key changes, post and put. Every operation has a plain method and a
 * WithHttpInfo method, and the group is written twice, once synchronously and once returning Task.
 * The only argument that sets it apart from its neighbours is the typed filter
 * assessmentReportingMethodDescriptorId on the list getters. Models come from Models.Descriptors,
 * and ApiResponse comes from the Client namespace.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Client;
    using Models.Descriptors;


    /// <summary>
    /// Inherits IApiAccessor, so an implementation must also provide that interface's members. A
    /// change to any signature here has to be mirrored in its sync or async partner and in its
    /// WithHttpInfo partner to keep the four forms aligned.
    /// </summary>
    public interface IAssessmentReportingMethodDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Removes by a string id. The optional ifMatch follows it and stays null unless the caller
        /// supplies one.
        /// </summary>
        void DeleteAssessmentReportingMethodDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the plain form has no payload. The wrapper is
        /// the only way this interface exposes the outcome of the delete.
        /// </summary>
        ApiResponse<object> DeleteAssessmentReportingMethodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Yields TrackedChanges delete entries for reporting method descriptors. The six arguments
        /// are nullable and null by default: offset and limit as int?, the min and max change
        /// versions as long?, totalCount as bool?, and snapshotIdentifier as string.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete> DeletesAssessmentReportingMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> DeletesAssessmentReportingMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds assessmentReportingMethodDescriptorId as an int? between totalCount and
        /// snapshotIdentifier. Named arguments avoid having to fill in the five earlier nulls just
        /// to filter by id.
        /// </summary>
        List<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Gets one reporting method descriptor by its string id. The optional ifNoneMatch and
        /// snapshotIdentifier are strings and default to null.
        /// </summary>
        RalvoBexAssessmentReportingMethodDescriptor GetAssessmentReportingMethodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same six-argument list as the deletes call, returning TrackedChanges key-change records
        /// instead.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange> KeyChangesAssessmentReportingMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> KeyChangesAssessmentReportingMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates from the model alone with no id argument. Nothing is returned, so callers that
        /// need the response must use the WithHttpInfo form.
        /// </summary>
        void PostAssessmentReportingMethodDescriptor(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        ApiResponse<object> PostAssessmentReportingMethodDescriptorWithHttpInfo(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        /// <summary>
        /// Put needs both the string id and the model, with ifMatch optional and last. The id and
        /// the model travel as separate arguments.
        /// </summary>
        void PutAssessmentReportingMethodDescriptor(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        ApiResponse<object> PutAssessmentReportingMethodDescriptorWithHttpInfo(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// The asynchronous region mirrors the synchronous members one for one, with identical
        /// parameter lists and defaults. Each returns Task or Task&lt;T&gt;, which must be awaited
        /// to obtain the result.
        /// </summary>
        Task DeleteAssessmentReportingMethodDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentReportingMethodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>> DeletesAssessmentReportingMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorDelete>>> DeletesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The typed id filter keeps its seventh position here too, matching the synchronous list
        /// getter.
        /// </summary>
        Task<List<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessmentReportingMethodDescriptor>>> GetAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentReportingMethodDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexAssessmentReportingMethodDescriptor> GetAssessmentReportingMethodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessmentReportingMethodDescriptor>> GetAssessmentReportingMethodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>> KeyChangesAssessmentReportingMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentReportingMethodDescriptorKeyChange>>> KeyChangesAssessmentReportingMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostAssessmentReportingMethodDescriptorAsync(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        Task<ApiResponse<object>> PostAssessmentReportingMethodDescriptorAsyncWithHttpInfo(RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor);

        /// <summary>
        /// Asynchronous put: the same id, model and optional ifMatch as the synchronous
        /// PutAssessmentReportingMethodDescriptor, returning a plain Task.
        /// </summary>
        Task PutAssessmentReportingMethodDescriptorAsync(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutAssessmentReportingMethodDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentReportingMethodDescriptor assessmentReportingMethodDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
