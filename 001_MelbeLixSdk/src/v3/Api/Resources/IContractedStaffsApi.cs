/*
 * Defines what a client offers for contracted staff records: removing one by id, listing
 * deletions, querying with filters, reading one by id, creating and replacing. Each operation has
 * synchronous and Task-returning asynchronous forms, and each is paired with a WithHttpInfo
 * variant that wraps the plain result type in ApiResponse<T>. Only the id and entity arguments are
 * required; the rest default to null.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so a reference typed as IContractedStaffsApi also exposes that
    /// interface's members.
    /// </summary>
    public interface IContractedStaffsApi : IApiAccessor
    {

        void DeleteContractedStaffById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteContractedStaffByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes paging and change-version bounds only, and returns the matching
        /// RalvoBexContractedStaff items as a list.
        /// </summary>
        System.Collections.Generic.List<RalvoBexContractedStaff> DeletesContractedStaffs(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexContractedStaff>> DeletesContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The filters mix types: asOfDate is a nullable DateTime, amountToDate a nullable double,
        /// and fiscalYear and educationOrganizationId nullable ints. A call such as
        /// GetContractedStaffs(educationOrganizationId: 255, limit: 50) leaves every other argument
        /// null, and null, the default, is distinct from 0 or 0.0.
        /// </summary>
        System.Collections.Generic.List<RalvoBexContractedStaff> GetContractedStaffs(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexContractedStaff>> GetContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);

        /// <summary>
        /// Needs the string id and returns a single RalvoBexContractedStaff; ifNoneMatch is the
        /// only optional argument.
        /// </summary>
        RalvoBexContractedStaff GetContractedStaffsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexContractedStaff> GetContractedStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post has no id parameter and returns nothing; callers needing more than completion use
        /// PostContractedStaffWithHttpInfo.
        /// </summary>
        void PostContractedStaff(RalvoBexContractedStaff contractedStaff);

        ApiResponse<Object> PostContractedStaffWithHttpInfo(RalvoBexContractedStaff contractedStaff);

        /// <summary>
        /// The id is passed separately from the entity, and ifMatch is optional.
        /// </summary>
        void PutContractedStaff(string id, RalvoBexContractedStaff contractedStaff, string ifMatch = null);

        ApiResponse<Object> PutContractedStaffWithHttpInfo(string id, RalvoBexContractedStaff contractedStaff, string ifMatch = null);

        /// <summary>
        /// The async members that follow repeat the synchronous signatures in the same order, each
        /// result type wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteContractedStaffByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContractedStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexContractedStaff>> DeletesContractedStaffsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexContractedStaff>>> DeletesContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexContractedStaff>> GetContractedStaffsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexContractedStaff>>> GetContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);

        System.Threading.Tasks.Task<RalvoBexContractedStaff> GetContractedStaffsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexContractedStaff>> GetContractedStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostContractedStaffAsync(RalvoBexContractedStaff contractedStaff);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostContractedStaffAsyncWithHttpInfo(RalvoBexContractedStaff contractedStaff);

        System.Threading.Tasks.Task PutContractedStaffAsync(string id, RalvoBexContractedStaff contractedStaff, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutContractedStaffAsyncWithHttpInfo(string id, RalvoBexContractedStaff contractedStaff, string ifMatch = null);

    }

}
