/*
 * Declares the contract for a client over student assessment records: eight operations, each in
 * four shapes that differ only in how the result comes back. A plain call returns the decoded
 * model or nothing. A WithHttpInfo call wraps the same value in ApiResponse. The Async and
 * AsyncWithHttpInfo calls return those two shapes as tasks. Every parameter except an id or a
 * record body is nullable with a null default, so callers name only the values they want to
 * supply, and the interface sets no order between calls.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.Models.Resources;

namespace RalvoBex.NorlaNix.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must meet that contract as well as the student
    /// assessment members below.
    /// </summary>
    public interface IStudentAssessmentsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns void, so a caller who needs anything from the response must use
        /// the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentAssessmentById (String id, String ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the line above; Object is the type argument because this
        /// operation has no model to decode.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentByIdWithHttpInfo (String id, String ifMatch = null);
        /// <summary>
        /// Shares its parameter list with KeyChangesStudentAssessments. Offset and limit are int?,
        /// but the change-version bounds are long?, so a version such as 3000000000, past
        /// Int32.MaxValue, fits only in the bounds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentDelete> DeletesStudentAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentDelete>> DeletesStudentAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes two paging pairs, offset with limit and pageToken with pageSize, plus
        /// change-version bounds, a totalCount flag and one optional filter per record field. The
        /// filter is named _namespace because namespace is a C# keyword and cannot be a bare
        /// parameter name. A call with no arguments passes null for every one of them.
        /// </summary>
        List<RalvoBexStudentAssessment> GetStudentAssessments (int? offset = null, int? limit = null, String pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameters as GetStudentAssessments, in the same order. Keep the two lists
        /// and their async twins aligned, since callers that pass arguments by position depend on
        /// that order.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAssessment>> GetStudentAssessmentsWithHttpInfo (int? offset = null, int? limit = null, String pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads a single record by id. Id has no default and must be passed, while ifNoneMatch and
        /// useSnapshot may be left out.
        /// </summary>
        RalvoBexStudentAssessment GetStudentAssessmentsById (String id, String ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentAssessment> GetStudentAssessmentsByIdWithHttpInfo (String id, String ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Reuses the filter list of GetStudentAssessments but drops offset, limit, pageToken,
        /// pageSize and totalCount, taking an int? number first instead. It returns the
        /// InlineResponse200 model rather than a list of records.
        /// </summary>
        InlineResponse200 GetStudentAssessmentsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStudentAssessmentsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexStudentAssessmentKeyChange items. These are a different
        /// model from the delete items of DeletesStudentAssessments, even though both calls accept
        /// the same arguments.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentKeyChange> KeyChangesStudentAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>> KeyChangesStudentAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the record body and no id, unlike PutStudentAssessment, which passes the id
        /// separately from the body.
        /// </summary>
        void PostStudentAssessment (RalvoBexStudentAssessment studentAssessment);
        ApiResponse<Object> PostStudentAssessmentWithHttpInfo (RalvoBexStudentAssessment studentAssessment);
        /// <summary>
        /// Id comes first and the body second, and both are required; ifMatch is the only optional
        /// argument. Like the delete and post calls, the plain form returns void.
        /// </summary>
        void PutStudentAssessment (String id, RalvoBexStudentAssessment studentAssessment, String ifMatch = null);
        ApiResponse<Object> PutStudentAssessmentWithHttpInfo (String id, RalvoBexStudentAssessment studentAssessment, String ifMatch = null);
        /// <summary>
        /// The async counterparts start here, in the same order as the synchronous members above.
        /// Each returns a Task or Task&lt;T&gt; of what its synchronous twin returns. The Task type
        /// is written with the full System.Threading.Tasks name because that namespace is not
        /// imported.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentAssessmentByIdAsync (String id, String ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAssessmentByIdAsyncWithHttpInfo (String id, String ifMatch = null);
        /// <summary>
        /// Takes the same six optional arguments as the synchronous DeletesStudentAssessments, and
        /// awaiting it yields the same list type.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentAssessmentDelete>> DeletesStudentAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentDelete>>> DeletesStudentAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors GetStudentAssessments argument for argument. A change to its filters must
        /// therefore be made in all four Get signatures and all four partitions signatures that
        /// share them.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentAssessment>> GetStudentAssessmentsAsync (int? offset = null, int? limit = null, String pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentAssessment>>> GetStudentAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, String pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexStudentAssessment> GetStudentAssessmentsByIdAsync (String id, String ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentAssessment>> GetStudentAssessmentsByIdAsyncWithHttpInfo (String id, String ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Yields InlineResponse200 when awaited, the same model the synchronous partitions call
        /// returns.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentAssessmentsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentAssessmentsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, String studentAssessmentIdentifier = null, String assessmentIdentifier = null, String _namespace = null, String studentUniqueId = null, long? reportedSchoolId = null, int? schoolYear = null, String administrationEnvironmentDescriptor = null, String eventCircumstanceDescriptor = null, String whenAssessedGradeLevelDescriptor = null, String administrationLanguageDescriptor = null, String platformTypeDescriptor = null, String reasonNotTestedDescriptor = null, String retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, String eventDescription = null, String id = null, String reportedSchoolIdentifier = null, String serialNumber = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>> KeyChangesStudentAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>>> KeyChangesStudentAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this task yields no value; the AsyncWithHttpInfo form on the next line yields
        /// ApiResponse&lt;Object&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PostStudentAssessmentAsync (RalvoBexStudentAssessment studentAssessment);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAssessmentAsyncWithHttpInfo (RalvoBexStudentAssessment studentAssessment);
        /// <summary>
        /// The last of the eight operations. As with the synchronous PutStudentAssessment, id and
        /// the body have no defaults, so every implementation receives both.
        /// </summary>
        System.Threading.Tasks.Task PutStudentAssessmentAsync (String id, RalvoBexStudentAssessment studentAssessment, String ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAssessmentAsyncWithHttpInfo (String id, RalvoBexStudentAssessment studentAssessment, String ifMatch = null);
    }
}
