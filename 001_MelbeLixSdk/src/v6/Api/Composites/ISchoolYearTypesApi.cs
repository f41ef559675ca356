/*
 * Declares five operations for RalvoBexSchoolYearType: Delete...ById, Get..., Get...ById, Post...
 * and Put.... Each is synchronous or Task-based and each has a WithHttpInfo form returning
 * ApiResponse, for 20 members in all. Unlike the two descriptor interfaces it has no Deletes or
 * KeyChanges operation, and its list read accepts four more filters.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites;

/// <summary>
/// An implementer supplies the IApiAccessor members plus the 20 declared here.
/// </summary>
public interface ISchoolYearTypesApi : MelbeLix.Sdk.Client.IApiAccessor
{
    void DeleteSchoolYearTypeById(string id, string ifMatch = null);
    ApiResponse<Object> DeleteSchoolYearTypeByIdWithHttpInfo(string id, string ifMatch = null);

    /// <summary>
    /// After totalCount come int? schoolYear, bool? currentSchoolYear, string id and string
    /// schoolYearDescription, with snapshotIdentifier last, all null by default. Here the id filter
    /// is a string, the same type as the id taken by GetSchoolYearTypesById, unlike the int?
    /// filters on the descriptor lists. Leaving currentSchoolYear null differs from passing false,
    /// because bool? keeps a third state.
    /// </summary>
    List<RalvoBexSchoolYearType> GetSchoolYearTypes(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolYear = default(int?), bool? currentSchoolYear = default(bool?), string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);
    ApiResponse<List<RalvoBexSchoolYearType>> GetSchoolYearTypesWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolYear = default(int?), bool? currentSchoolYear = default(bool?), string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);

    /// <summary>
    /// Same id, ifNoneMatch and snapshotIdentifier shape as the descriptor ById reads.
    /// </summary>
    RalvoBexSchoolYearType GetSchoolYearTypesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    ApiResponse<RalvoBexSchoolYearType> GetSchoolYearTypesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    void PostSchoolYearType(RalvoBexSchoolYearType schoolYearType);
    ApiResponse<Object> PostSchoolYearTypeWithHttpInfo(RalvoBexSchoolYearType schoolYearType);

    /// <summary>
    /// Takes the string id, then the model, then an optional ifMatch, in the same order as the
    /// descriptor Put methods.
    /// </summary>
    void PutSchoolYearType(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
    ApiResponse<Object> PutSchoolYearTypeWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);

    System.Threading.Tasks.Task DeleteSchoolYearTypeByIdAsync(string id, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolYearTypeByIdAsyncWithHttpInfo(string id, string ifMatch = null);

    /// <summary>
    /// Keeps all ten parameters in the same order as the synchronous list read, so a positional
    /// call converts by adding Async and awaiting the Task.
    /// </summary>
    System.Threading.Tasks.Task<List<RalvoBexSchoolYearType>> GetSchoolYearTypesAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolYear = default(int?), bool? currentSchoolYear = default(bool?), string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolYearType>>> GetSchoolYearTypesAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolYear = default(int?), bool? currentSchoolYear = default(bool?), string id = null, string schoolYearDescription = null, string snapshotIdentifier = null);

    System.Threading.Tasks.Task<RalvoBexSchoolYearType> GetSchoolYearTypesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolYearType>> GetSchoolYearTypesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    System.Threading.Tasks.Task PostSchoolYearTypeAsync(RalvoBexSchoolYearType schoolYearType);
    System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolYearTypeAsyncWithHttpInfo(RalvoBexSchoolYearType schoolYearType);

    System.Threading.Tasks.Task PutSchoolYearTypeAsync(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
    System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolYearTypeAsyncWithHttpInfo(string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null);
}
