/*
 * Declares the synchronous and asynchronous contract for gradebook entry resources: single reads
 * and deletes by id, filtered listing, partition queries, lists of tracked deletes and key
 * changes, and create and replace calls. Each of the eight operations comes as four members: a
 * plain call, a WithHttpInfo call returning ApiResponse, and an Async version of each with the
 * same parameters, 32 members in all. Every optional parameter is nullable and defaults to null,
 * so callers name only the filters they want, and an omitted value stays distinct from 0, false or
 * an empty string. The list and partition calls share one long block of field filters whose order
 * positional callers depend on.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation also supplies that interface's members.
    /// </summary>
    public interface IGradebookEntriesApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional. The plain form returns nothing and the
        /// WithHttpInfo form returns ApiResponse&lt;Object&gt;, as PostGradebookEntry and
        /// PutGradebookEntry also do.
        /// </summary>
        void DeleteGradebookEntryById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradebookEntryByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes only the offset, limit, change version range, totalCount and useSnapshot
        /// parameters. None of the gradebook field filters apply here. Items are
        /// TrackedChangesRalvoBexGradebookEntryDelete.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryDelete> DeletesGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryDelete>> DeletesGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes 26 optional parameters. Seven paging and change tracking ones come first (offset,
        /// limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount), then
        /// eighteen field filters, then useSnapshot last. description, dueTime, title and several
        /// other filters are all strings, so positional calls misalign easily and named arguments
        /// are safer. Example: GetGradebookEntries(limit: 25, schoolId: 100, title: "Quiz") binds
        /// three parameters and leaves 23 null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexGradebookEntry> GetGradebookEntries(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);
        /// <summary>
        /// _namespace carries a leading underscore because namespace is a reserved word in C#, so
        /// named callers must write _namespace. Types differ among related filters. schoolId is
        /// long? while schoolYear is int?. dateAssigned and dueDate are DateTime? while dueTime is
        /// a string. maxPoints is double?.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntry>> GetGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);

        /// <summary>
        /// id is required, and ifNoneMatch and useSnapshot are optional. This read is the only call
        /// taking ifNoneMatch, while delete and replace take ifMatch.
        /// </summary>
        RalvoBexGradebookEntry GetGradebookEntriesById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexGradebookEntry> GetGradebookEntriesByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns InlineResponse200, not entries. number replaces the offset, limit, pageToken,
        /// pageSize and totalCount of GetGradebookEntries. It keeps the change version range, all
        /// eighteen field filters in the same order, and useSnapshot, so 22 parameters in all, and
        /// a filter given to one call can be passed unchanged to the other.
        /// </summary>
        InlineResponse200 GetGradebookEntriesPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetGradebookEntriesPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the same parameter list as DeletesGradebookEntries, with
        /// TrackedChangesRalvoBexGradebookEntryKeyChange as the item type.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryKeyChange> KeyChangesGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryKeyChange>> KeyChangesGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the entry body, with no id, ifMatch or useSnapshot.
        /// </summary>
        void PostGradebookEntry(RalvoBexGradebookEntry gradebookEntry);
        ApiResponse<Object> PostGradebookEntryWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);

        /// <summary>
        /// Needs both id and the body, with ifMatch optional. The signature passes id separately
        /// from the body.
        /// </summary>
        void PutGradebookEntry(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        ApiResponse<Object> PutGradebookEntryWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors a synchronous one with the same parameters and
        /// defaults. Operations returning nothing synchronously return a plain Task here, and their
        /// WithHttpInfo forms return Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradebookEntryByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradebookEntryByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryDelete>> DeletesGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryDelete>>> DeletesGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same 26 parameters in the same order as GetGradebookEntries. When a filter is
        /// added or removed, this member, the synchronous one and both WithHttpInfo forms all need
        /// the same change.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradebookEntry>> GetGradebookEntriesAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntry>>> GetGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexGradebookEntry> GetGradebookEntriesByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradebookEntry>> GetGradebookEntriesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Matches GetGradebookEntriesPartitions parameter for parameter, from number first to
        /// useSnapshot last.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetGradebookEntriesPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetGradebookEntriesPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, string gradingPeriodName = null, long? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, DateTime? dateAssigned = null, string description = null, DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryKeyChange>> KeyChangesGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradebookEntryKeyChange>>> KeyChangesGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a plain Task because the synchronous PostGradebookEntry returns nothing. The
        /// WithHttpInfo form is the one that yields the ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostGradebookEntryAsync(RalvoBexGradebookEntry gradebookEntry);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradebookEntryAsyncWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);

        /// <summary>
        /// Like the synchronous PutGradebookEntry, it needs both id and the body, and ifMatch may
        /// stay null.
        /// </summary>
        System.Threading.Tasks.Task PutGradebookEntryAsync(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradebookEntryAsyncWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
