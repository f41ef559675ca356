/*
 * Declares the client contract for payroll resources: six operations in four forms each
 * (payload-only or ApiResponse-wrapped, synchronous or Task-based), 24 members in total. Filters,
 * paging, change-version bounds and the ifMatch and ifNoneMatch values are all optional and
 * nullable, while ids and bodies are required.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;
using Polly.Timeout;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must provide every member here plus those inherited from IApiAccessor.
    /// </summary>
    public interface IPayrollsApi : IApiAccessor
    {
        /// <summary>
        /// Void result; callers needing the response use DeletePayrollByIdWithHttpInfo.
        /// </summary>
        void DeletePayrollById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePayrollByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts only offset, limit and the two change-version bounds, and returns a list of
        /// RalvoBexPayroll.
        /// </summary>
        List<RalvoBexPayroll> DeletesPayrolls(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPayroll>> DeletesPayrollsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has twelve optional parameters of mixed types: asOfDate is DateTime?,
        /// educationOrganizationId and fiscalYear are int?, amountToDate is double?, and the
        /// identifiers are strings. Any left out stays null. Because several neighbours share a
        /// type, positional calls can bind a value to the wrong filter without a compile error.
        /// </summary>
        List<RalvoBexPayroll> GetPayrolls(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);
        ApiResponse<List<RalvoBexPayroll>> GetPayrollsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);
        /// <summary>
        /// Takes a required id and an optional ifNoneMatch, and returns a single RalvoBexPayroll
        /// despite the plural name.
        /// </summary>
        RalvoBexPayroll GetPayrollsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPayroll> GetPayrollsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Body only; the id-bearing update is PutPayroll.
        /// </summary>
        void PostPayroll(RalvoBexPayroll payroll);
        ApiResponse<Object> PostPayrollWithHttpInfo(RalvoBexPayroll payroll);
        /// <summary>
        /// id and payroll are required; ifMatch alone has a default.
        /// </summary>
        void PutPayroll(string id, RalvoBexPayroll payroll, string ifMatch = null);
        ApiResponse<Object> PutPayrollWithHttpInfo(string id, RalvoBexPayroll payroll, string ifMatch = null);
        /// <summary>
        /// The asynchronous members that follow repeat the synchronous signatures one for one.
        /// </summary>
        System.Threading.Tasks.Task DeletePayrollByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePayrollByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexPayroll>> DeletesPayrollsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPayroll>>> DeletesPayrollsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same twelve parameters, types and defaults as GetPayrolls.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPayroll>> GetPayrollsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPayroll>>> GetPayrollsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexPayroll> GetPayrollsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPayroll>> GetPayrollsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPayrollAsync(RalvoBexPayroll payroll);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPayrollAsyncWithHttpInfo(RalvoBexPayroll payroll);
        /// <summary>
        /// Returns a plain Task; the next member gives the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutPayrollAsync(string id, RalvoBexPayroll payroll, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPayrollAsyncWithHttpInfo(string id, RalvoBexPayroll payroll, string ifMatch = null);
    }
}
