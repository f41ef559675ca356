/*
 * Declares the contract for reading and writing student records, with seven operations, each in a
 * plain form and a WithHttpInfo form, blocking and Task-returning, for 28 members in all.
 * WithHttpInfo forms return ApiResponse around the plain form's result type, or around object for
 * delete, post and put. The listing read takes a long set of optional person filters after the
 * shared paging and change-version parameters. Deleted records and key changes are read through
 * separate members that take only paging and the version window.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 28 members and also satisfy IApiAccessor, which this interface
    /// extends.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete by id takes an optional ifMatch defaulting to null and returns nothing. Its
        /// WithHttpInfo partner returns ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteStudentById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes takes six nullable arguments, all defaulting to null, and has no per-student
        /// filters.
        /// </summary>
        List<TrackedChangesRalvoBexStudentDelete> DeletesStudents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Listing takes 25 optional parameters: offset, limit, minChangeVersion, maxChangeVersion
        /// and totalCount, then 19 student filters, then snapshotIdentifier. The id here is one of
        /// the filters and is optional, unlike the required id of the by-id read. Filter order must
        /// stay fixed, because positional callers depend on it and several neighbours share the
        /// string type. Swapping firstName and lastSurname, for example, would still compile but
        /// bind values to the wrong filter.
        /// </summary>
        List<RalvoBexStudent> GetStudents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = default(DateTime?), string birthInternationalProvince = null, DateTime? dateEnteredUS = default(DateTime?), string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = default(bool?), string personalTitlePrefix = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = default(DateTime?), string birthInternationalProvince = null, DateTime? dateEnteredUS = default(DateTime?), string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = default(bool?), string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one student rather than a list, with ifNoneMatch and snapshotIdentifier both
        /// defaulting to null.
        /// </summary>
        RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as Deletes, so one version window can page through both
        /// feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentKeyChange> KeyChangesStudents(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the student alone. Put below takes the id separately along with an optional
        /// ifMatch.
        /// </summary>
        void PostStudent(RalvoBexStudent student);
        ApiResponse<object> PostStudentWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// The id and the student body are passed separately, and ifMatch comes last, defaulting to
        /// null.
        /// </summary>
        void PutStudent(string id, RalvoBexStudent student, string ifMatch = null);
        ApiResponse<object> PutStudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async members repeat the blocking signatures one for one. Delete, post and put return a
        /// bare Task, and the AsyncWithHttpInfo forms return Task of ApiResponse. A change to any
        /// blocking signature has to be repeated here by hand.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>> DeletesStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// This has the same 25-parameter order as the blocking listing, including the optional id
        /// filter, so the same ordering rule applies.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = default(DateTime?), string birthInternationalProvince = null, DateTime? dateEnteredUS = default(DateTime?), string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = default(bool?), string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = default(DateTime?), string birthInternationalProvince = null, DateTime? dateEnteredUS = default(DateTime?), string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = default(bool?), string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>> KeyChangesStudentsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The async Post, like the blocking one, takes only the student and yields a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostStudentAsync(RalvoBexStudent student);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentAsyncWithHttpInfo(RalvoBexStudent student);
        System.Threading.Tasks.Task PutStudentAsync(string id, RalvoBexStudent student, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
