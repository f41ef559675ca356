/*
 * Declares the client contract for course transcripts as seven operations: delete by id, list
 * deletions, list, get by id, list key changes, create and replace. Each operation has a plain
 * form and a WithHttpInfo form, and these sit in a synchronous region and an asynchronous region
 * that match one for one. The plain forms return the payload or nothing, and the WithHttpInfo
 * forms return it wrapped in ApiResponse. Implementers must also satisfy IApiAccessor. A change to
 * one signature must be repeated in its three sibling forms and in every implementing class.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// The operations on courseTranscripts, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ICourseTranscriptsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// ifMatch defaults to null, so at the call site omitting it and passing null explicitly
        /// produce the same call.
        /// </summary>
        void DeleteCourseTranscriptById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCourseTranscriptByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit come first, so DeletesCourseTranscripts(200, 50) asks for offset 200
        /// and limit 50, with no version bounds and totalCount left null.
        /// </summary>
        List<TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters include a string id beside courseCode, educationOrganizationId and
        /// studentUniqueId. This id is an optional list filter, separate from the required id of
        /// GetCourseTranscriptsById. Because id, courseCode and studentUniqueId are all strings, a
        /// positional call can put one in another's slot without a compile error, so pass them by
        /// name.
        /// </summary>
        List<RalvoBexCourseTranscript> GetCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-item read: id has no default and must be supplied, while ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexCourseTranscript GetCourseTranscriptsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the exact parameter list of DeletesCourseTranscripts; only the element type of
        /// the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes no id and no ifMatch; all its input is carried in courseTranscript.
        /// </summary>
        void PostCourseTranscript (RalvoBexCourseTranscript courseTranscript);
        ApiResponse<Object> PostCourseTranscriptWithHttpInfo (RalvoBexCourseTranscript courseTranscript);
        /// <summary>
        /// Replace takes id and courseTranscript as separate arguments, plus an optional ifMatch
        /// that defaults to null.
        /// </summary>
        void PutCourseTranscript (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        ApiResponse<Object> PutCourseTranscriptWithHttpInfo (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each member of this region pairs with the synchronous member of the same name without
        /// "Async" and keeps its parameter list and defaults. A plain Task carries no result, so
        /// use the WithHttpInfo twin to get the wrapper back.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseTranscriptByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same List&lt;RalvoBexCourseTranscript&gt; that the synchronous
        /// GetCourseTranscripts returns, and it takes the same filters in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCourseTranscript>> GetCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this plain Task either completes or rethrows the exception the task holds; no
        /// value comes back.
        /// </summary>
        System.Threading.Tasks.Task PostCourseTranscriptAsync (RalvoBexCourseTranscript courseTranscript);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseTranscriptAsyncWithHttpInfo (RalvoBexCourseTranscript courseTranscript);
        System.Threading.Tasks.Task PutCourseTranscriptAsync (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseTranscriptAsyncWithHttpInfo (string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
