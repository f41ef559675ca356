/*
 * Declares the contract for RalvoBexStudent records with the same six operations in four forms
 * each as the other resource interfaces, here with the widest list query: GetStudents takes 24
 * optional parameters. A call that names none of them passes null for every one. Dates are typed
 * System.DateTime? and multipleBirthStatus is bool?, while identifiers such as studentUniqueId and
 * personId are strings.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, like the other resource interfaces in this namespace.
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        #region Synchronous Methods

        /// <summary>
        /// Returns nothing. The WithHttpInfo form below takes the same id and optional ifMatch and
        /// returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteStudentById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only offset, limit and change-version bounds and cannot be narrowed by student
        /// fields. Results come back typed as RalvoBexStudent.
        /// </summary>
        List<RalvoBexStudent> DeletesStudents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same four bounds as DeletesStudents; only the result differs, wrapped as
        /// ApiResponse&lt;List&lt;RalvoBexStudent&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexStudent>> DeletesStudentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// There are 24 positional slots, 16 of them strings, so pass arguments by name:
        /// GetStudents(limit: 25, lastSurname: value) leaves the other 22 null. A positional call
        /// that supplies a surname has to count to slot 20. Any parameter inserted before that slot
        /// would quietly move the value into a different filter.
        /// </summary>
        List<RalvoBexStudent> GetStudents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, System.DateTime? birthDate = null, string birthInternationalProvince = null, System.DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, System.DateTime? birthDate = null, string birthInternationalProvince = null, System.DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        /// <summary>
        /// Takes the id as its own required argument and returns one record. GetStudents also
        /// accepts an id, but as one optional filter among 24, and it returns a list.
        /// </summary>
        RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the record; the update below adds a required id and an optional
        /// ifMatch.
        /// </summary>
        void PostStudent(RalvoBexStudent student);
        ApiResponse<object> PostStudentWithHttpInfo(RalvoBexStudent student);
        void PutStudent(string id, RalvoBexStudent student, string ifMatch = null);
        ApiResponse<object> PutStudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        #endregion Synchronous Methods
        #region Asynchronous Methods

        /// <summary>
        /// These are Task-returning twins of the synchronous members, with identical parameter
        /// lists. For delete, create and update, the plain forms complete with no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudent>> DeletesStudentsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> DeletesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Must list its 24 parameters in the same order and with the same defaults as GetStudents
        /// above. Otherwise the same positional call would fill different filters in the two forms.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, System.DateTime? birthDate = null, string birthInternationalProvince = null, System.DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, System.DateTime? birthDate = null, string birthInternationalProvince = null, System.DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentAsync(RalvoBexStudent student);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentAsyncWithHttpInfo(RalvoBexStudent student);
        System.Threading.Tasks.Task PutStudentAsync(string id, RalvoBexStudent student, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        #endregion Asynchronous Methods
       
    }
}
