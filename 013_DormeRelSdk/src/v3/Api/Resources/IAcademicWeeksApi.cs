/*
 * Declares create, replace, delete, read and deleted-record listing for academic week resources.
 * Each operation has plain, WithHttpInfo and Async forms. Operations with no result model return
 * void, or a bare Task when asynchronous, and their WithHttpInfo forms return ApiResponse<Object>.
 * Reads take paging, change-version and field filters, all optional and defaulting to null. Writes
 * take a RalvoBexAcademicWeek body, and replace and delete take an id and an optional ifMatch.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// The System import is needed for Object and DateTime in the signatures below.
    /// </summary>
    public interface IAcademicWeeksApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete has no result, so the plain form is void. id is required and ifMatch is optional,
        /// defaulting to null.
        /// </summary>
        void DeleteAcademicWeekById(string id, string ifMatch = default(string));

        /// <summary>
        /// With no model to return, the wrapper carries Object as its type argument.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteAcademicWeekByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Lists DeletedResource entries with offset, limit, change-version bounds and
        /// snapshotIdentifier. The change-version bounds are nullable longs, not ints, and there
        /// are none of GetAcademicWeeks' field filters.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Resources.DeletedResource> DeletesAcademicWeeks(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Resources.DeletedResource>> DeletesAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));
        /// <summary>
        /// There are twelve optional parameters. Note the mixed types: schoolId is int? while id is
        /// string, beginDate and endDate are DateTime?, and totalCount is bool?. A positional call
        /// like GetAcademicWeeks(0, 25, null, null, true) sets offset 0, limit 25 and totalCount
        /// true, so named arguments are easier to keep correct here.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek> GetAcademicWeeks(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The by-id read takes ifNoneMatch and snapshotIdentifier. Unlike the staff and student
        /// by-id calls, it has no fields argument.
        /// </summary>
        DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek GetAcademicWeeksById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Create takes only the body, with no id or ifMatch, unlike Put and Delete.
        /// </summary>
        void PostAcademicWeek(DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek);

        DormeRel.Sdk.Client.ApiResponse<Object> PostAcademicWeekWithHttpInfo(DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek);
        /// <summary>
        /// The parameter order is id, then body, then the optional ifMatch. The body comes before
        /// ifMatch because C# requires optional parameters to come last.
        /// </summary>
        void PutAcademicWeek(string id, DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));

        DormeRel.Sdk.Client.ApiResponse<Object> PutAcademicWeekWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));

        /// <summary>
        /// A void synchronous method becomes a non-generic Task in its asynchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteAcademicWeekByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Resources.DeletedResource>> DeletesAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Resources.DeletedResource>>> DeletesAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Carries the same twelve optional filters as GetAcademicWeeks, in the same order and with
        /// the same defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek>> GetAcademicWeeksAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string weekIdentifier = default(string), int? schoolId = default(int?), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), string id = default(string), int? totalInstructionalDays = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task PostAcademicWeekAsync(DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostAcademicWeekAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek);

        /// <summary>
        /// The asynchronous replace mirrors PutAcademicWeek, and awaiting it produces no value.
        /// </summary>
        System.Threading.Tasks.Task PutAcademicWeekAsync(string id, DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutAcademicWeekAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Resources.RalvoBexAcademicWeek academicWeek, string ifMatch = default(string));
    }
}
