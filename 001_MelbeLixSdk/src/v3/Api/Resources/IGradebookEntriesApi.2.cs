/*
 * Declares the client contract for RalvoBexGradebookEntry, with the same six operations as its
 * sibling interfaces, each in four forms. The forms are synchronous or asynchronous, returning
 * either the bare payload or an ApiResponse wrapper. Its filtered list has by far the widest
 * parameter list in this set. Because the four list forms must stay identical, any change to that
 * list has to be copied into all four.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// IApiAccessor's members are inherited here, so an implementer must supply them alongside the
    /// gradebook operations.
    /// </summary>
    public interface IGradebookEntriesApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, and ifMatch may be omitted, in which case null is passed.
        /// </summary>
        void DeleteGradebookEntryById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradebookEntryByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and a change-version window, with no gradebook fields as filters, and
        /// returns a list of the same model type.
        /// </summary>
        List<RalvoBexGradebookEntry> DeletesGradebookEntries (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradebookEntry>> DeletesGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes eighteen parameters, all nullable with null defaults. These are five control
        /// values (offset, limit, two change versions, totalCount) and thirteen field filters
        /// mixing DateTime?, int? and string. A positional call reaching periodSequence would have
        /// to fill thirteen slots before it. Named arguments such as GetGradebookEntries(schoolId:
        /// 100, limit: 50) avoid that and survive reordering.
        /// </summary>
        List<RalvoBexGradebookEntry> GetGradebookEntries (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        ApiResponse<List<RalvoBexGradebookEntry>> GetGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        /// <summary>
        /// The single-entry read takes ifNoneMatch, unlike delete and replace, which take ifMatch.
        /// </summary>
        RalvoBexGradebookEntry GetGradebookEntriesById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradebookEntry> GetGradebookEntriesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes only the model; replace below also requires the id as its first argument.
        /// </summary>
        void PostGradebookEntry (RalvoBexGradebookEntry gradebookEntry);
        ApiResponse<Object> PostGradebookEntryWithHttpInfo (RalvoBexGradebookEntry gradebookEntry);
        void PutGradebookEntry (string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        ApiResponse<Object> PutGradebookEntryWithHttpInfo (string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        Task DeleteGradebookEntryByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradebookEntryByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradebookEntry>> DeletesGradebookEntriesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntry>>> DeletesGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The asynchronous list repeats the same eighteen parameters in the same order. A filter
        /// added to one list form must appear in all four, or callers moving between forms will not
        /// compile.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradebookEntry>> GetGradebookEntriesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexGradebookEntry>>> GetGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string gradingPeriodDescriptor = null, int? periodSequence = null, string gradebookEntryTypeDescriptor = null, string description = null, DateTime? dueDate = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexGradebookEntry> GetGradebookEntriesByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradebookEntry>> GetGradebookEntriesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostGradebookEntryAsync (RalvoBexGradebookEntry gradebookEntry);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradebookEntryAsyncWithHttpInfo (RalvoBexGradebookEntry gradebookEntry);
        /// <summary>
        /// Keeps the order id, model, optional ifMatch, so positional asynchronous callers line up
        /// with the synchronous form.
        /// </summary>
        Task PutGradebookEntryAsync (string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradebookEntryAsyncWithHttpInfo (string id, RalvoBexGradebookEntry gradebookEntry, string ifMatch = null);
    }
}
