/*
 * Declares the course operations an implementing client has to provide, as signatures only, so
 * nothing here shows how a request is built or sent. The operations cover deleting one course by
 * id, listing deletes and key changes, listing courses with filters, reading one by id, creating
 * and updating. The WithHttpInfo forms return the same type as the plain form wrapped in
 * ApiResponse, or ApiResponse<Object> where the plain form is void. Because the interface extends
 * IApiAccessor, an implementer must satisfy that contract as well, and any signature change here
 * must be repeated in every implementing class.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on courses, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ICoursesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required and ifMatch defaults to null. Defaults declared on an interface
        /// apply to calls made through ICoursesApi, while an implementing class's own defaults
        /// apply to calls made through the class type, so the two sets should be kept equal.
        /// </summary>
        void DeletecourseById (string id, string ifMatch = null);
        /// <summary>
        /// Where the plain form is void, this form still hands back an ApiResponse&lt;Object&gt;,
        /// so the caller gets a response object even though no typed payload is declared.
        /// </summary>
        ApiResponse<Object> DeletecourseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// DeletesCourses and KeyChangesCourses take the same six optional parameters in the same
        /// order. Declaring them as int?, long? and bool? lets null stand for an argument that was
        /// not given, kept apart from an offset of 0 or a totalCount of false.
        /// </summary>
        List<TrackedChangesRalvoBexCourseDelete> DeletesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The five course filters sit between totalCount and snapshotIdentifier. Since every
        /// parameter is optional, a positional call such as GetCourses(0, 25) sets offset and
        /// limit, and inserting a new parameter mid-list would silently shift the meaning of
        /// existing positional calls.
        /// </summary>
        List<RalvoBexCourse> GetCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCourse for the required id; ifNoneMatch and snapshotIdentifier
        /// default to null.
        /// </summary>
        RalvoBexCourse GetCoursesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourse> GetCoursesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCourseKeyChange> KeyChangesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Postcourse takes only the course body, while Putcourse takes the target id first,
        /// separately from the body, plus an optional ifMatch.
        /// </summary>
        void Postcourse (RalvoBexCourse course);
        ApiResponse<Object> PostcourseWithHttpInfo (RalvoBexCourse course);
        void Putcourse (string id, RalvoBexCourse course, string ifMatch = null);
        ApiResponse<Object> PutcourseWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the parameters and defaults of its sync form, so a call can move
        /// between the two without changing its arguments.
        /// </summary>
        System.Threading.Tasks.Task DeletecourseByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>> DeletesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCourse>> GetCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourse>>> GetCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCourse> GetCoursesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourse>> GetCoursesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>> KeyChangesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostcourseAsync (RalvoBexCourse course);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseAsyncWithHttpInfo (RalvoBexCourse course);
        System.Threading.Tasks.Task PutcourseAsync (string id, RalvoBexCourse course, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseAsyncWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
