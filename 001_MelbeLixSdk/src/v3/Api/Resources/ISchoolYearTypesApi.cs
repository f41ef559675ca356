/*
 * Declares the contract for school year type operations: delete by id, a filtered list query,
 * fetch by id, post and put. That makes five operations, each offered in four forms (plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo), for 20 members. The WithHttpInfo forms wrap the
 * result in ApiResponse<T>, and the void operations use ApiResponse<Object>.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Also carries the members of IApiAccessor.
    /// </summary>
    public interface ISchoolYearTypesApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional. The void form hides response details, which the WithHttpInfo twin
        /// returns.
        /// </summary>
        void DeleteSchoolYearTypeById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteSchoolYearTypeByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Nine nullable parameters default to null. totalCount and currentSchoolYear are both
        /// bool?, in positions five and seven with the int? schoolYear between them. A positional
        /// call such as (null, null, null, null, true) sets only totalCount, so named arguments
        /// help keep the two apart.
        /// </summary>
        List<RalvoBexSchoolYearType> GetSchoolYearTypes(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null);

        ApiResponse<List<RalvoBexSchoolYearType>> GetSchoolYearTypesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null);
        /// <summary>
        /// Returns one RalvoBexSchoolYearType. ifNoneMatch defaults to null.
        /// </summary>
        RalvoBexSchoolYearType GetSchoolYearTypesById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSchoolYearType> GetSchoolYearTypesByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, while Put takes the id as a separate first argument.
        /// </summary>
        void PostSchoolYearType(RalvoBexSchoolYearType schoolYearType);

        ApiResponse<Object> PostSchoolYearTypeWithHttpInfo(RalvoBexSchoolYearType schoolYearType);
        void PutSchoolYearType(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

        ApiResponse<Object> PutSchoolYearTypeWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
        Task DeleteSchoolYearTypeByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteSchoolYearTypeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same nine parameters and order as the synchronous GetSchoolYearTypes.
        /// </summary>
        Task<List<RalvoBexSchoolYearType>> GetSchoolYearTypesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null);

        Task<ApiResponse<List<RalvoBexSchoolYearType>>> GetSchoolYearTypesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null);
        Task<RalvoBexSchoolYearType> GetSchoolYearTypesByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexSchoolYearType>> GetSchoolYearTypesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSchoolYearTypeAsync(RalvoBexSchoolYearType schoolYearType);

        Task<ApiResponse<Object>> PostSchoolYearTypeAsyncWithHttpInfo(RalvoBexSchoolYearType schoolYearType);
        Task PutSchoolYearTypeAsync(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

        Task<ApiResponse<Object>> PutSchoolYearTypeAsyncWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
    }
}
