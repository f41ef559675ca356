/*
 * Declares the client contract for student gradebook entries, using the same eight-operation,
 * four-form layout as the responsibility-association interface: delete by id, list deletions, list
 * records, get by id, partition lookup, list key changes, create and replace. Each operation has a
 * synchronous form, a WithHttpInfo form returning ApiResponse, and Task-based Async versions of
 * both, all four sharing one parameter list. The list and partition calls carry the widest
 * argument lists, with thirteen field filters given as nullable values that default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Requires every IApiAccessor member in addition to the thirty-two members declared here.
    /// </summary>
    public interface IStudentGradebookEntriesApi : IApiAccessor
    {
        /// <summary>
        /// The names mix singular and plural: delete, create and replace use Entry, while the reads
        /// use Entries, even for the by-id read.
        /// </summary>
        void DeleteStudentGradebookEntryById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentGradebookEntryByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists tracked deletions, paged by offset and limit and bounded by the two long?
        /// change-version values. Its argument list is identical to KeyChanges further down.
        /// </summary>
        List<TrackedChangesRalvoBexStudentGradebookEntryDelete> DeletesStudentGradebookEntries (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> DeletesStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes twenty-one optional parameters: four for paging in two styles (offset/limit and
        /// pageToken/pageSize), the change-version bounds, totalCount, thirteen field filters and
        /// useSnapshot. The namespace filter is spelled _namespace because namespace is a C#
        /// keyword. dateFulfilled is a DateTime? while timeFulfilled is a plain string, and
        /// numericGradeEarned and pointsEarned are double? while letterGradeEarned is a string.
        /// </summary>
        List<RalvoBexStudentGradebookEntry> GetStudentGradebookEntries (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch is accepted only by this by-id read and its counterparts, while ifMatch is
        /// limited to the delete-by-id and Put families.
        /// </summary>
        RalvoBexStudentGradebookEntry GetStudentGradebookEntriesById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Drops the list call's paging arguments, adds number, and keeps the same thirteen field
        /// filters, seventeen parameters in all. It returns the same InlineResponse200 type used by
        /// the other interface's partition call.
        /// </summary>
        InlineResponse200 GetStudentGradebookEntriesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStudentGradebookEntriesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares its parameter list with the Deletes call and differs only in the tracked-change
        /// element type it returns.
        /// </summary>
        List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange> KeyChangesStudentGradebookEntries (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> KeyChangesStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes the gradebook entry model alone, with no id or ifMatch argument.
        /// </summary>
        void PostStudentGradebookEntry (RalvoBexStudentGradebookEntry studentGradebookEntry);
        ApiResponse<Object> PostStudentGradebookEntryWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry);
        /// <summary>
        /// Replace passes the id apart from the model, with an optional ifMatch after it, and has
        /// no return value in this form.
        /// </summary>
        void PutStudentGradebookEntry (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;Object&gt;, like the delete-by-id and create wrappers, because none
        /// of these operations declares a payload type.
        /// </summary>
        ApiResponse<Object> PutStudentGradebookEntryWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        /// <summary>
        /// The asynchronous members from here on repeat the synchronous ones one for one, turning
        /// void into Task and T into Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentGradebookEntryByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentGradebookEntryByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>> DeletesStudentGradebookEntriesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryDelete>>> DeletesStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps all twenty-one list parameters in the same order as the synchronous form,
        /// including _namespace.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentGradebookEntry>>> GetStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the seventeen partition parameters of the synchronous form, in the same order and
        /// with the same null defaults.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentGradebookEntriesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentGradebookEntriesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string studentUniqueId = null, string assignmentLateStatusDescriptor = null, string competencyLevelDescriptor = null, string submissionStatusDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null, double? pointsEarned = null, string timeFulfilled = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>> KeyChangesStudentGradebookEntriesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentGradebookEntryKeyChange>>> KeyChangesStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The asynchronous create keeps the synchronous shape: the model only, completing as a
        /// bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostStudentGradebookEntryAsync (RalvoBexStudentGradebookEntry studentGradebookEntry);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentGradebookEntryAsyncWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry);
        /// <summary>
        /// The asynchronous replace keeps the order id, model, ifMatch, so only ifMatch can be
        /// omitted.
        /// </summary>
        System.Threading.Tasks.Task PutStudentGradebookEntryAsync (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
        /// <summary>
        /// The Async suffix comes before WithHttpInfo here as well, matching the naming in the
        /// responsibility-association interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentGradebookEntryAsyncWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null);
    }
}
