/*
 * Declares the call surface a client must offer for course transcript records: delete by id, list
 * deleted records, list and filter records, fetch one by id, fetch partition data, list key
 * changes, create and replace. Every operation appears four times: a synchronous form, a
 * synchronous WithHttpInfo form that returns an ApiResponse wrapper, and asynchronous versions of
 * both. The four forms of one operation share the same parameter list and defaults, so a change to
 * one has to be repeated in the other three. No call here depends on another having been made
 * first, and the interface holds no state of its own.
 */
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Implementations must supply every member below as well as those of IApiAccessor. None of
    /// these members has a default body, so adding one breaks every existing implementation until
    /// it is written there too.
    /// </summary>
    public interface ICourseTranscriptsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. Because the method returns void, a caller learns nothing about the
        /// response from it; the WithHttpInfo twin on the next line returns
        /// ApiResponse&lt;object&gt; for callers that need that. ifMatch is optional and defaults
        /// to null.
        /// </summary>
        void DeleteCourseTranscriptById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the operation has no typed body; the object
        /// slot gives the wrapper a type argument even when there is nothing to deserialize.
        /// </summary>
        ApiResponse<object> DeleteCourseTranscriptByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit and narrows with a minChangeVersion to maxChangeVersion
        /// window held as long?, since change versions are 64-bit. Its parameter list is the same,
        /// name for name and in the same order, as KeyChangesCourseTranscripts, so a caller can
        /// build one argument set and use it with either. Only the element type differs.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers both offset and limit and pageToken and pageSize, so a caller can page by
        /// position or by token. Every filter is nullable with a null default and many share the
        /// string type, so positional calls can silently bind a value to the wrong filter. Named
        /// arguments keep callers correct when parameters are added or reordered here.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscripts(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        /// <summary>
        /// Takes exactly the same parameters as GetCourseTranscripts and returns the list wrapped
        /// in ApiResponse, giving the caller the response data along with the deserialized records.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        /// <summary>
        /// id is the only required argument. ifNoneMatch and useSnapshot default to null, so a
        /// plain GetCourseTranscriptsById(id) sends neither. The result is one
        /// RalvoBexCourseTranscript, not a list.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript GetCourseTranscriptsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the same filter set as GetCourseTranscripts, from minChangeVersion through
        /// identificationCode, without its paging and count arguments (offset, limit, pageToken,
        /// pageSize, totalCount). An int? number takes the first slot instead. A positional call
        /// copied from GetCourseTranscripts therefore lands on the wrong parameters. The result is
        /// a single InlineResponse200, not a list.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.InlineResponse200 GetCourseTranscriptsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetCourseTranscriptsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        /// <summary>
        /// Pages and filters just as DeletesCourseTranscripts does, but its records are typed
        /// TrackedChangesRalvoBexCourseTranscriptKeyChange, so results from the two calls cannot be
        /// mixed in one typed list.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch argument, unlike PutCourseTranscript. It
        /// returns nothing, so a caller who needs response details must use
        /// PostCourseTranscriptWithHttpInfo.
        /// </summary>
        void PostCourseTranscript(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript);
        ApiResponse<object> PostCourseTranscriptWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// The id goes as its own argument ahead of the model, and ifMatch is optional. The
        /// required arguments come first, so id and courseTranscript are always given positionally
        /// or by name before the optional one.
        /// </summary>
        void PutCourseTranscript(string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        /// <summary>
        /// Same arguments as PutCourseTranscript. The ApiResponse&lt;object&gt; return lets the
        /// caller read the response that the void form discards.
        /// </summary>
        ApiResponse<object> PutCourseTranscriptWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        /// <summary>
        /// The asynchronous half starts here. Each method mirrors the synchronous one of the same
        /// base name, with identical parameters and defaults, and returns Task where that one
        /// returns void. The suffix order is AsyncWithHttpInfo, with Async before WithHttpInfo,
        /// which matters when searching for or implementing a member by name.
        /// </summary>
        Task DeleteCourseTranscriptByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// None of the asynchronous members takes a cancellation token, so a caller cannot pass one
        /// through this interface.
        /// </summary>
        Task<ApiResponse<object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same element type as DeletesCourseTranscripts. Its parameters
        /// must stay in step with that method and with KeyChangesCourseTranscriptsAsync.
        /// </summary>
        Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries the full GetCourseTranscripts filter list. Any filter added to the synchronous
        /// form must also be added here and to both WithHttpInfo forms, or the paths stop matching.
        /// </summary>
        Task<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        /// <summary>
        /// Returns Task of a single record, with the same required id and optional ifNoneMatch and
        /// useSnapshot as the synchronous form.
        /// </summary>
        Task<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Starts with number and leaves out the paging and count arguments, just like
        /// GetCourseTranscriptsPartitions. Named arguments keep calls from shifting onto the wrong
        /// filter.
        /// </summary>
        Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetCourseTranscriptsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        Task<ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetCourseTranscriptsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null);
        /// <summary>
        /// Shares its parameter list with DeletesCourseTranscriptsAsync. Only the record type in
        /// the returned list differs.
        /// </summary>
        Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a bare Task with no result, so awaiting it tells the caller only that the call
        /// finished. PostCourseTranscriptAsyncWithHttpInfo returns the response wrapper instead.
        /// </summary>
        Task PostCourseTranscriptAsync(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript);
        Task<ApiResponse<object>> PostCourseTranscriptAsyncWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// Same argument order as PutCourseTranscript: id, then the model, then the optional
        /// ifMatch. Awaiting the bare Task yields no value.
        /// </summary>
        Task PutCourseTranscriptAsync(string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        /// <summary>
        /// Last of the four forms of the replace operation. It returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;, so awaiting it gives the response wrapper with an
        /// untyped body slot.
        /// </summary>
        Task<ApiResponse<object>> PutCourseTranscriptAsyncWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
    }
}
