/*
 * Defines the client contract for student records: listing with filters, reading one by id,
 * creating, replacing, deleting, and listing deleted students. Each of the six operations comes in
 * four forms with one shared parameter list: payload-only synchronous, ApiResponse-wrapped
 * WithHttpInfo, and asynchronous Task versions of both. Callers depend on parameter order as much
 * as on names, since every optional parameter can also be passed by position.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Also carries the IApiAccessor members, which any implementation must provide alongside these
    /// twenty-four methods.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// A void result; the ApiResponse&lt;Object&gt; from DeleteStudentByIdWithHttpInfo is the
        /// way to see what the call returned.
        /// </summary>
        void DeleteStudentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses the same int? offset and limit as GetStudents, but the only other inputs are
        /// the long? change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twenty-five nullable parameters, all defaulting to null, make named arguments the
        /// practical way to call it: GetStudents(limit: 25, offset: 50) leaves twenty-three at
        /// null. multipleBirthStatus is bool?, so null means the caller gave no value, which
        /// differs from passing false. The id filter here is separate from GetStudentsById below,
        /// and most filters are adjacent strings, so a positional call or a reordering of this list
        /// can shift values into the wrong filter without a compile error.
        /// </summary>
        List<RalvoBexStudent> GetStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record reads take ifNoneMatch, not the ifMatch used by delete and put.
        /// </summary>
        RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the RalvoBexStudent body; PutStudent below takes the id separately
        /// from the body, and the signatures do not tie the two together.
        /// </summary>
        void PostStudent(RalvoBexStudent student);
        ApiResponse<Object> PostStudentWithHttpInfo(RalvoBexStudent student);
        void PutStudent(string id, RalvoBexStudent student, string ifMatch = null);
        ApiResponse<Object> PutStudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        /// <summary>
        /// From here each asynchronous method repeats a synchronous one above with identical
        /// parameters, returning Task where the synchronous form is void and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same twenty-five parameters in the same order as GetStudents, so an edit to
        /// either list must be copied to this one, its WithHttpInfo twin and the synchronous pair.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentAsync(RalvoBexStudent student);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAsyncWithHttpInfo(RalvoBexStudent student);
        System.Threading.Tasks.Task PutStudentAsync(string id, RalvoBexStudent student, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
    }
}
