/*
 * Declares the gradebook-entry operations: a heavily filtered listing, lookup by id, create,
 * replace, delete by id, and delete and key-change history. The seven operations each come in four
 * forms, blocking or Task and plain or wrapped in ApiResponse, for 28 members. The list call
 * carries far more optional filters than the other members, and its blocking and async forms must
 * keep identical parameter lists. Every optional parameter defaults to null.
 */
using RalvoBex.MN.Sdk.Apis.Resources;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// As with the other resource interfaces here, this extends IApiAccessor, so implementers owe
    /// those members too.
    /// </summary>
    public interface IGradebookEntriesApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is keyed only by id, with an optional ifMatch. Its void result means response
        /// metadata is available solely through the WithHttpInfo overload.
        /// </summary>
        void DeleteGradebookEntryById(string id, string ifMatch = null);
        ApiResponse<object> DeleteGradebookEntryByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Delete and key-change listings take only the shared paging and change-version block plus
        /// snapshotIdentifier. None of the gradebook-specific filters of the main listing appear
        /// here.
        /// </summary>
        List<TrackedChangesRalvoBexGradebookEntryDelete> DeletesGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradebookEntryDelete>> DeletesGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has 24 parameters in total: five paging values, eighteen filters, then
        /// snapshotIdentifier last. periodSequence, schoolId and schoolYear are adjacent int?
        /// values, so swapping two of them positionally compiles without error; named arguments
        /// avoid that. The filter named _namespace must be written that way in named-argument
        /// calls. dateAssigned and dueDate are DateTime? while dueTime is a string, so a time of
        /// day goes in as text. maxPoints is double?, so fractional values are accepted.
        /// </summary>
        List<RalvoBexGradebookEntry> GetGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, System.DateTime? dateAssigned = null, string description = null, System.DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradebookEntry>> GetGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, System.DateTime? dateAssigned = null, string description = null, System.DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id call takes none of the listing filters, only id plus the optional ifNoneMatch
        /// and snapshotIdentifier.
        /// </summary>
        RalvoBexGradebookEntry GetGradebookEntriesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradebookEntry> GetGradebookEntriesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records for gradebook entries, using the same parameter order as the
        /// delete listing above, so the two can be paged with the same arguments.
        /// </summary>
        List<TrackedChangesRalvoBexGradebookEntryKeyChange> KeyChangesGradebookEntries(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradebookEntryKeyChange>> KeyChangesGradebookEntriesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post sends the model alone. Put, two members below, needs the id separately plus an
        /// optional ifMatch. Both return nothing typed, and their WithHttpInfo forms wrap object.
        /// </summary>
        void PostGradebookEntry(RalvoBexGradebookEntry gradebookEntry);
        ApiResponse<object> PostGradebookEntryWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);
        void PutGradebookEntry(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        ApiResponse<object> PutGradebookEntryWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);

        /// <summary>
        /// The asynchronous members repeat the blocking signatures and defaults unchanged,
        /// returning Task for the void operations and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteGradebookEntryByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteGradebookEntryByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexGradebookEntryDelete>> DeletesGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGradebookEntryDelete>>> DeletesGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This parameter list must stay in the same order as the blocking listing, so code moving
        /// between the blocking and async forms with positional arguments keeps the same meaning.
        /// </summary>
        Task<List<RalvoBexGradebookEntry>> GetGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, System.DateTime? dateAssigned = null, string description = null, System.DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGradebookEntry>>> GetGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradebookEntryIdentifier = null, string _namespace = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string localCourseCode = null, string sectionIdentifier = null, string sessionName = null, string gradebookEntryTypeDescriptor = null, System.DateTime? dateAssigned = null, string description = null, System.DateTime? dueDate = null, string dueTime = null, string id = null, double? maxPoints = null, string sourceSectionIdentifier = null, string title = null, string snapshotIdentifier = null);
        Task<RalvoBexGradebookEntry> GetGradebookEntriesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGradebookEntry>> GetGradebookEntriesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexGradebookEntryKeyChange>> KeyChangesGradebookEntriesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexGradebookEntryKeyChange>>> KeyChangesGradebookEntriesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostGradebookEntryAsync(RalvoBexGradebookEntry gradebookEntry);
        Task<ApiResponse<object>> PostGradebookEntryAsyncWithHttpInfo(RalvoBexGradebookEntry gradebookEntry);
        Task PutGradebookEntryAsync(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        Task<ApiResponse<object>> PutGradebookEntryAsyncWithHttpInfo(string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
    }
}
