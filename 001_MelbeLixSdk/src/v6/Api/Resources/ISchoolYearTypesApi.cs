/*
 * Declares the client-side contract for school-year-type resources as five operations: delete by
 * id, filtered list, get by id, create and replace. Each operation exists as a plain call, as a
 * WithHttpInfo call returning ApiResponse<T>, and as Async versions of both. Void operations pair
 * with ApiResponse<object>, and every optional argument is nullable with a null default.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers provide the 20 members below plus those of IApiAccessor.
    /// </summary>
    public interface ISchoolYearTypesApi : IApiAccessor
    {
        void DeleteSchoolYearTypeById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSchoolYearTypeByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Between totalCount and snapshotIdentifier, the list query takes schoolYear as int?,
        /// currentSchoolYear as bool?, and id and schoolYearDescription as strings. For example,
        /// GetSchoolYearTypes(currentSchoolYear: true) leaves the other nine arguments null.
        /// </summary>
        List<RalvoBexSchoolYearType> GetSchoolYearTypes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolYearType>> GetSchoolYearTypesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier are optional; the
        /// WithHttpInfo twin returns the same object inside ApiResponse.
        /// </summary>
        RalvoBexSchoolYearType GetSchoolYearTypesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolYearType> GetSchoolYearTypesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSchoolYearType(RalvoBexSchoolYearType schoolYearType);
        ApiResponse<object> PostSchoolYearTypeWithHttpInfo(RalvoBexSchoolYearType schoolYearType);
        /// <summary>
        /// Put needs the id and the body, with ifMatch optional, whereas Post above takes the body
        /// alone.
        /// </summary>
        void PutSchoolYearType(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
        ApiResponse<object> PutSchoolYearTypeWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
        /// <summary>
        /// These are Async mirrors of the members above with identical parameters; a bare Task
        /// corresponds to a void call and carries no result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolYearTypeByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolYearTypeByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSchoolYearType>> GetSchoolYearTypesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolYearType>>> GetSchoolYearTypesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSchoolYearType> GetSchoolYearTypesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolYearType>> GetSchoolYearTypesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostSchoolYearTypeAsync(RalvoBexSchoolYearType schoolYearType);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolYearTypeAsyncWithHttpInfo(RalvoBexSchoolYearType schoolYearType);

        System.Threading.Tasks.Task PutSchoolYearTypeAsync(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolYearTypeAsyncWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
    }
}
