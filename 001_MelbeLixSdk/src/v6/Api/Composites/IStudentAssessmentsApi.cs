/*
 * Declares the client contract for student assessment records. It has the same seven-operation
 * shape as the registration client: delete by id, deleted-record listing, filtered listing, get by
 * id, key-change listing, create and update. Every operation comes in a blocking and an awaitable
 * form, and each of those also has a WithHttpInfo variant that returns an ApiResponse wrapper,
 * giving twenty-eight members in total. Argument lists match across the four variants of an
 * operation, and the signatures demand no ordering between calls. The filtered listing here is
 * wider, with twenty-six optional parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementations also owe IApiAccessor's members, because this interface extends it.
    /// </summary>
    public interface IStudentAssessmentsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing is returned. Callers needing the response object use
        /// DeleteStudentAssessmentByIdWithHttpInfo with the same id and optional ifMatch.
        /// </summary>
        void DeleteStudentAssessmentById(string id, string ifMatch = null);
        
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the plain delete has no typed result.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Every one of the six parameters is nullable with a null default, so an empty call passes
        /// null throughout. KeyChangesStudentAssessments uses the identical set.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentDelete> DeletesStudentAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Same arguments as DeletesStudentAssessments; the delete-record list arrives wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentDelete>> DeletesStudentAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes twenty-six optional parameters, so positional calls are impractical and named
        /// arguments are the practical route. For example, GetStudentAssessments(limit: 50,
        /// reportedSchoolId: 100) leaves the other twenty-four null. There are two DateTime?
        /// filters, administrationDate and administrationEndDate, while assessedMinutes and
        /// schoolYear are int?. The parameter is spelled _namespace because namespace is a C#
        /// keyword.
        /// </summary>
        List<RalvoBexStudentAssessment> GetStudentAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? reportedSchoolId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, string eventDescription = null, string id = null, string reportedSchoolIdentifier = null, string serialNumber = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same twenty-six parameters in the same order as GetStudentAssessments, with
        /// the list returned inside ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAssessment>> GetStudentAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? reportedSchoolId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, string eventDescription = null, string id = null, string reportedSchoolIdentifier = null, string serialNumber = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Requires only id. ifNoneMatch and snapshotIdentifier default to null, and a single
        /// assessment is returned rather than a list.
        /// </summary>
        RalvoBexStudentAssessment GetStudentAssessmentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The wrapped counterpart of GetStudentAssessmentsById, carrying one assessment inside
        /// ApiResponse.
        /// </summary>
        ApiResponse<RalvoBexStudentAssessment> GetStudentAssessmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Shares the six-parameter signature of the deletes listing but returns the KeyChange
        /// tracked-change type.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentKeyChange> KeyChangesStudentAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Arguments match KeyChangesStudentAssessments; the result is wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>> KeyChangesStudentAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The create operation takes only the assessment body, with no id or ifMatch, unlike the
        /// delete and update operations.
        /// </summary>
        void PostStudentAssessment(RalvoBexStudentAssessment studentAssessment);
        
        /// <summary>
        /// The body-only create, returning ApiResponse&lt;Object&gt; instead of void.
        /// </summary>
        ApiResponse<Object> PostStudentAssessmentWithHttpInfo(RalvoBexStudentAssessment studentAssessment);
        
        /// <summary>
        /// Both id and the body must be supplied, with id kept apart from the body object. ifMatch
        /// defaults to null.
        /// </summary>
        void PutStudentAssessment(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        
        /// <summary>
        /// Takes the same arguments as PutStudentAssessment and returns ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> PutStudentAssessmentWithHttpInfo(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);

        /// <summary>
        /// The awaitable members start here. Each mirrors a blocking member with identical
        /// parameters, with Task standing in for void and Task&lt;T&gt; for T.
        /// </summary>
        Task DeleteStudentAssessmentByIdAsync(string id, string ifMatch = null);
        
        Task<ApiResponse<Object>> DeleteStudentAssessmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<TrackedChangesRalvoBexStudentAssessmentDelete>> DeletesStudentAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentDelete>>> DeletesStudentAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The asynchronous listing keeps the twenty-six-parameter order of the blocking version,
        /// so named-argument calls move between the two without change.
        /// </summary>
        Task<List<RalvoBexStudentAssessment>> GetStudentAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? reportedSchoolId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, string eventDescription = null, string id = null, string reportedSchoolIdentifier = null, string serialNumber = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<RalvoBexStudentAssessment>>> GetStudentAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? reportedSchoolId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, int? assessedMinutes = null, string eventDescription = null, string id = null, string reportedSchoolIdentifier = null, string serialNumber = null, string snapshotIdentifier = null);
        
        Task<RalvoBexStudentAssessment> GetStudentAssessmentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<RalvoBexStudentAssessment>> GetStudentAssessmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        Task<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>> KeyChangesStudentAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentKeyChange>>> KeyChangesStudentAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The returned Task carries no value; awaiting it is how the caller learns the create
        /// finished.
        /// </summary>
        Task PostStudentAssessmentAsync(RalvoBexStudentAssessment studentAssessment);
        
        Task<ApiResponse<Object>> PostStudentAssessmentAsyncWithHttpInfo(RalvoBexStudentAssessment studentAssessment);
        
        /// <summary>
        /// The awaitable update takes the same required id and body and the optional ifMatch.
        /// </summary>
        Task PutStudentAssessmentAsync(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
        
        /// <summary>
        /// Closes the update operation's four variants with an awaitable ApiResponse&lt;Object&gt;.
        /// </summary>
        Task<ApiResponse<Object>> PutStudentAssessmentAsyncWithHttpInfo(string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null);
    }
}
