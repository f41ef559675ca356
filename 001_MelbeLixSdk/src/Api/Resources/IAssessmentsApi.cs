/*
 * Declares the client contract for the assessment resource as eight operations, each offered in
 * four shapes: a synchronous call returning the payload, a synchronous WithHttpInfo call returning
 * the same result wrapped in ApiResponse, and Task-returning versions of both. The plain and
 * WithHttpInfo forms of an operation take identical parameter lists. Collection, partition and
 * tracked-change reads share a long change-version window, while single-item reads and writes are
 * keyed by a string id. Every optional argument is nullable and defaults to null, so a caller
 * supplies only what it needs.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the item's string id plus an optional ifMatch string and returns nothing; a caller
        /// that wants a result object uses the ApiResponse-returning form below.
        /// </summary>
        void DeleteAssessmentById(string id, string ifMatch = null);

        /// <summary>
        /// Same arguments as the void form; because there is no payload type to carry, the result
        /// is typed ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> DeleteAssessmentByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists tracked deletions with six optional arguments: offset and limit, a
        /// minChangeVersion and maxChangeVersion range as long values, a totalCount flag and
        /// useSnapshot. Unlike GetAssessments it takes no assessment field filters.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentDelete> DeletesAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Keeps the parameter list of DeletesAssessments. Inserting or reordering a parameter in
        /// either method breaks every implementer, and shifting same-typed neighbours such as the
        /// two int? paging values would compile but silently change what positional callers send.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentDelete>> DeletesAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Declares two paging styles side by side, offset/limit and pageToken/pageSize, followed
        /// by the change-version range, totalCount and the full set of assessment field filters.
        /// How the two paging styles combine is left to the implementation. The leading underscore
        /// in _namespace is there because namespace is a reserved C# keyword. With this many
        /// optional arguments of repeating types, call it with named arguments.
        /// </summary>
        List<RalvoBexAssessment> GetAssessments(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        /// <summary>
        /// Takes the same twenty-four arguments in the same order as GetAssessments. Keep the two
        /// lists in step when adding a filter, or the pair will no longer be interchangeable for
        /// callers.
        /// </summary>
        ApiResponse<List<RalvoBexAssessment>> GetAssessmentsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        /// <summary>
        /// Single-item read by string id. ifNoneMatch and useSnapshot are optional and default to
        /// null, so only the id is required.
        /// </summary>
        RalvoBexAssessment GetAssessmentsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexAssessment> GetAssessmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Swaps the paging arguments for a single int? number. It keeps the change-version range
        /// and the same field filters as GetAssessments, minus paging and totalCount. It returns
        /// InlineResponse200, the same type the balance sheet dimension partition call returns.
        /// </summary>
        InlineResponse200 GetAssessmentsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        ApiResponse<InlineResponse200> GetAssessmentsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        /// <summary>
        /// Same six-argument shape as DeletesAssessments. The only difference is the element type
        /// of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentKeyChange> KeyChangesAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexAssessmentKeyChange>> KeyChangesAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body and no id. Compare PutAssessment, which passes the id separately
        /// from the body.
        /// </summary>
        void PostAssessment(RalvoBexAssessment assessment);

        ApiResponse<object> PostAssessmentWithHttpInfo(RalvoBexAssessment assessment);

        /// <summary>
        /// The order is id, body, then ifMatch. Only ifMatch has a default, so the id and the body
        /// must always be supplied.
        /// </summary>
        void PutAssessment(string id, RalvoBexAssessment assessment, string ifMatch = null);

        ApiResponse<object> PutAssessmentWithHttpInfo(string id, RalvoBexAssessment assessment, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each async method repeats its synchronous namesake's parameters and defaults exactly. It
        /// wraps the same return type in Task, or returns a bare Task where the synchronous form is
        /// void.
        /// </summary>
        Task DeleteAssessmentByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteAssessmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns Task&lt;List&lt;...&gt;&gt; rather than a list, so the caller must await it
        /// before reading the tracked deletions.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAssessmentDelete>> DeletesAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentDelete>>> DeletesAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Optional-parameter defaults are taken from the declaration the caller compiles against.
        /// Changing a default here therefore changes what callers typed as IAssessmentsApi send,
        /// even if the implementing class declares a different default.
        /// </summary>
        Task<List<RalvoBexAssessment>> GetAssessmentsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        Task<ApiResponse<List<RalvoBexAssessment>>> GetAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        /// <summary>
        /// Async counterpart of GetAssessmentsById. The id is still the only required argument.
        /// </summary>
        Task<RalvoBexAssessment> GetAssessmentsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexAssessment>> GetAssessmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Must track any filter added to GetAssessmentsPartitions so that the sync and async
        /// partition calls accept the same arguments.
        /// </summary>
        Task<InlineResponse200> GetAssessmentsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        Task<ApiResponse<InlineResponse200>> GetAssessmentsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentIdentifier = null, string _namespace = null, long? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, bool? useSnapshot = null, string assessmentIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode = null, string identificationCode = null);

        Task<List<TrackedChangesRalvoBexAssessmentKeyChange>> KeyChangesAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentKeyChange>>> KeyChangesAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Awaiting the returned Task is the only way for the caller to observe completion, because
        /// there is no payload.
        /// </summary>
        Task PostAssessmentAsync(RalvoBexAssessment assessment);

        Task<ApiResponse<object>> PostAssessmentAsyncWithHttpInfo(RalvoBexAssessment assessment);

        /// <summary>
        /// Keeps the id, body, ifMatch order of PutAssessment, and ifMatch again defaults to null.
        /// </summary>
        Task PutAssessmentAsync(string id, RalvoBexAssessment assessment, string ifMatch = null);

        /// <summary>
        /// Last of the four Put shapes. Its result type, Task&lt;ApiResponse&lt;object&gt;&gt;,
        /// matches the other write and delete operations' async WithHttpInfo forms.
        /// </summary>
        Task<ApiResponse<object>> PutAssessmentAsyncWithHttpInfo(string id, RalvoBexAssessment assessment, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
