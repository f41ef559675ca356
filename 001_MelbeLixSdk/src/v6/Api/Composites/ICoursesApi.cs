/*
 * Declares the client contract for course records, with the same seven operations and the same
 * four-way split (sync or Task, plain or WithHttpInfo) as the transcript interface beside it, so
 * code written against one maps member for member onto the other. The payloads are RalvoBexCourse,
 * and the tracked-change entries use the course-specific delete and key-change types. The filtered
 * listing takes 26 optional parameters, including a DateTime? and a bool?, which is why System is
 * imported here.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Members are independent calls that share no state. Only id and body arguments are required
    /// anywhere; every other argument defaults to null.
    /// </summary>
    public interface ICoursesApi : IApiAccessor 
    {
        /// <summary>
        /// id comes first and ifMatch is optional, the same shape as DeleteCourseTranscriptById, so
        /// a helper that takes (id, ifMatch) can target either interface.
        /// </summary>
        void DeleteCourseById (string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier
        /// appear in this order on DeletesCourses, GetCourses and KeyChangesCourses. For example,
        /// DeletesCourses(0, 100) binds offset to 0 and limit to 100 and leaves the rest null.
        /// </summary>
        List<TrackedChangesRalvoBexCourseDelete> DeletesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// dateCourseAdopted is DateTime? and highSchoolCourseRequirement is bool?, so a filter
        /// that is left out is null, which is different from false or DateTime.MinValue. The id
        /// filter sits in the middle of the list, so pass it as id: "X" rather than by position.
        /// </summary>
        List<RalvoBexCourse> GetCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is the same as GetCourses, in the same order; only the return is
        /// wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This read takes the same three parameters as GetCourseTranscriptsById: a required id, an
        /// optional ifNoneMatch and an optional snapshotIdentifier.
        /// </summary>
        RalvoBexCourse GetCoursesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourse> GetCoursesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The entries are TrackedChangesRalvoBexCourseKeyChange, a different type from the delete
        /// feed even though the arguments match.
        /// </summary>
        List<TrackedChangesRalvoBexCourseKeyChange> KeyChangesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only input; unlike PutCourse, there is no id or ifMatch argument.
        /// </summary>
        void PostCourse (RalvoBexCourse course);
        ApiResponse<object> PostCourseWithHttpInfo (RalvoBexCourse course);
        /// <summary>
        /// id and the body are separate arguments, and nothing in the signature ties them together;
        /// ifMatch is optional.
        /// </summary>
        void PutCourse (string id, RalvoBexCourse course, string ifMatch = null);
        ApiResponse<object> PutCourseWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The async region repeats all 14 synchronous members, with void becoming Task and T
        /// becoming Task&lt;T&gt;; none of them accepts a CancellationToken.
        /// </summary>
        Task DeleteCourseByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCourseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>> DeletesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This keeps the 26 parameters of GetCourses in the same order. Because every filter is
        /// optional, adding one to only some of the four listing signatures still compiles for
        /// existing callers, so keep all four aligned.
        /// </summary>
        Task<List<RalvoBexCourse>> GetCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCourse>>> GetCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null);
        Task<RalvoBexCourse> GetCoursesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCourse>> GetCoursesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>> KeyChangesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This awaitable version of PostCourse still takes only the body.
        /// </summary>
        Task PostCourseAsync (RalvoBexCourse course);
        Task<ApiResponse<object>> PostCourseAsyncWithHttpInfo (RalvoBexCourse course);
        Task PutCourseAsync (string id, RalvoBexCourse course, string ifMatch = null);
        Task<ApiResponse<object>> PutCourseAsyncWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
