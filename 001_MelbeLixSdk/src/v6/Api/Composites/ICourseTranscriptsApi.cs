/*
 * Declares the client contract for reading, creating, replacing and deleting course transcript
 * records, and for listing their tracked deletions and key changes. Each of the seven operations
 * appears four times: a synchronous call that returns the payload alone, a synchronous
 * WithHttpInfo call that wraps it in ApiResponse, and the matching pair that returns Task. Members
 * share no state and need no call order. Every parameter other than an id or a body defaults to
 * null, so callers pass only what they need.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementations must also satisfy IApiAccessor. Each synchronous signature has an async twin
    /// with the same parameter list, so a change made to one should be made to the other as well.
    /// </summary>
    public interface ICourseTranscriptsApi : IApiAccessor 
    {
        /// <summary>
        /// Only id is required; ifMatch may be left out. The method returns nothing, so use
        /// DeleteCourseTranscriptByIdWithHttpInfo when the response wrapper is needed.
        /// </summary>
        void DeleteCourseTranscriptById (string id, string ifMatch = null);
        /// <summary>
        /// The wrapper is typed ApiResponse&lt;object&gt; because the plain delete returns void, so
        /// there is no payload type to put inside it.
        /// </summary>
        ApiResponse<object> DeleteCourseTranscriptByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? and the change-version bounds are long?, so leaving one out
        /// passes null rather than zero. These six parameters appear in the same order on
        /// KeyChangesCourseTranscripts, so one paging and version window can drive both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All 32 parameters are optional, and many neighbours share a type (runs of string, or
        /// pairs of double?), so positional calls can bind to the wrong one. For example,
        /// GetCourseTranscripts(0, 25, null, null, null, "X") puts "X" into
        /// courseAttemptResultDescriptor, not courseCode. Named arguments such as courseCode: "X"
        /// avoid this and keep working if the order changes.
        /// </summary>
        List<RalvoBexCourseTranscript> GetCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is the same as GetCourseTranscripts; only the return differs, with
        /// the list wrapped in ApiResponse. A filter added to either one belongs on both, and on
        /// both async forms.
        /// </summary>
        ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required here, whereas it is only an optional filter on GetCourseTranscripts. This
        /// method returns one RalvoBexCourseTranscript, not a list.
        /// </summary>
        RalvoBexCourseTranscript GetCourseTranscriptsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The arguments match DeletesCourseTranscripts, but the entries are typed
        /// TrackedChangesRalvoBexCourseTranscriptKeyChange, so the two feeds cannot share one
        /// result list.
        /// </summary>
        List<TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only input. Unlike PutCourseTranscript, there is no separate id or
        /// ifMatch argument.
        /// </summary>
        void PostCourseTranscript (RalvoBexCourseTranscript courseTranscript);
        ApiResponse<object> PostCourseTranscriptWithHttpInfo (RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// id and the body are required, and ifMatch is optional. id is passed apart from the body,
        /// so nothing in this signature keeps the two in agreement.
        /// </summary>
        void PutCourseTranscript (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        ApiResponse<object> PutCourseTranscriptWithHttpInfo (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The async region matches the 14 synchronous members one for one: void becomes Task and T
        /// becomes Task&lt;T&gt;. None of them takes a CancellationToken.
        /// </summary>
        Task DeleteCourseTranscriptByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the same 32-parameter list as GetCourseTranscripts, in the same order, so the
        /// named-argument advice above applies to awaited calls too.
        /// </summary>
        Task<List<RalvoBexCourseTranscript>> GetCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the synchronous by-id read, only id is required, and the result is a single record
        /// inside Task.
        /// </summary>
        Task<RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This returns a Task with no result, matching the void PostCourseTranscript; awaiting it
        /// is how a caller observes completion.
        /// </summary>
        Task PostCourseTranscriptAsync (RalvoBexCourseTranscript courseTranscript);
        Task<ApiResponse<object>> PostCourseTranscriptAsyncWithHttpInfo (RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// id, the body and the optional ifMatch keep the same order as PutCourseTranscript, so the
        /// same arguments can be moved between the sync and async calls.
        /// </summary>
        Task PutCourseTranscriptAsync (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        Task<ApiResponse<object>> PutCourseTranscriptAsyncWithHttpInfo (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
