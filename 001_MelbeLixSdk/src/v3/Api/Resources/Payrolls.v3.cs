/*
 * Sets out the payroll client contract as a partial interface over RalvoBexPayroll, with
 * synchronous members first and Task-based members in a second block merged into the same type.
 * Each of the six operations has a plain and a WithHttpInfo version, the latter returning
 * ApiResponse. Reads and deletes by id take a string id, and list calls take nullable paging and
 * change-version bounds. Both blocks extend IApiAccessor, so an implementing class owes every
 * member of each.
 */
using RestSharp;
using Polly;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IPayrollsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void DeletePayrollById(string id, string ifMatch = null);
    
    /// <summary>
    /// Wraps the delete result in ApiResponse&lt;Object&gt; instead of returning nothing. The
    /// optional ifMatch is null when omitted.
    /// </summary>
    ApiResponse<Object> DeletePayrollByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexPayroll> DeletesPayrolls(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// Takes only the four nullable bounds, with no payroll filters. Calling it bare passes null
    /// for offset, limit, minChangeVersion and maxChangeVersion.
    /// </summary>
    ApiResponse<List<RalvoBexPayroll>> DeletesPayrollsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    List<RalvoBexPayroll> GetPayrolls(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, DateTime? asOfDate = default, string accountIdentifier = default, int? educationOrganizationId = default, int? fiscalYear = default, string staffUniqueId = default, double? amountToDate = default, string id = default);
    
    /// <summary>
    /// Has twelve optional parameters. educationOrganizationId and fiscalYear are adjacent int?
    /// values, so swapping them in a positional call compiles silently. amountToDate is double?, so
    /// an integer argument converts to it implicitly.
    /// </summary>
    ApiResponse<List<RalvoBexPayroll>> GetPayrollsWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, DateTime? asOfDate = default, string accountIdentifier = default, int? educationOrganizationId = default, int? fiscalYear = default, string staffUniqueId = default, double? amountToDate = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    RalvoBexPayroll GetPayrollsById(string id, string ifNoneMatch = null);
    
    /// <summary>
    /// Takes ifNoneMatch, which is null by default, and wraps a single RalvoBexPayroll rather than
    /// a list.
    /// </summary>
    ApiResponse<RalvoBexPayroll> GetPayrollsByIdWithHttpInfo(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PostPayroll(RalvoBexPayroll payroll);
    
    /// <summary>
    /// Takes just the model. The Object payload means no typed payroll returns inside the wrapper.
    /// </summary>
    ApiResponse<Object> PostPayrollWithHttpInfo(RalvoBexPayroll payroll);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    void PutPayroll(string id, RalvoBexPayroll payroll, string ifMatch = null);
    
    /// <summary>
    /// Takes the id and the model as separate arguments. The ifMatch default here is bound per
    /// declaration, separately from PutPayroll.
    /// </summary>
    ApiResponse<Object> PutPayrollWithHttpInfo(string id, RalvoBexPayroll payroll, string ifMatch = null);
    
  }
}

namespace MelbeLix.Sdk.v3.Api.Resources
{
  public partial interface IPayrollsApi : IApiAccessor
  {
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task DeletePayrollByIdAsync(string id, string ifMatch = null);
    
    /// <summary>
    /// The Task-returning twin of DeletePayrollByIdWithHttpInfo, with the same parameters. Its
    /// ifMatch default is declared independently.
    /// </summary>
    Task<ApiResponse<Object>> DeletePayrollByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexPayroll>> DeletesPayrollsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <summary>
    /// The awaitable version of DeletesPayrollsWithHttpInfo. It returns ApiResponse over a
    /// RalvoBexPayroll list and takes the same null-by-default bounds.
    /// </summary>
    Task<ApiResponse<List<RalvoBexPayroll>>> DeletesPayrollsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<List<RalvoBexPayroll>> GetPayrollsAsync(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, DateTime? asOfDate = default, string accountIdentifier = default, int? educationOrganizationId = default, int? fiscalYear = default, string staffUniqueId = default, double? amountToDate = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<List<RalvoBexPayroll>>> GetPayrollsAsyncWithHttpInfo(int? offset = default, int? limit = default, int? minChangeVersion = default, int? maxChangeVersion = default, bool? totalCount = default, DateTime? asOfDate = default, string accountIdentifier = default, int? educationOrganizationId = default, int? fiscalYear = default, string staffUniqueId = default, double? amountToDate = default, string id = default);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<RalvoBexPayroll> GetPayrollsByIdAsync(string id, string ifNoneMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<RalvoBexPayroll>> GetPayrollsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PostPayrollAsync(RalvoBexPayroll payroll);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PostPayrollAsyncWithHttpInfo(RalvoBexPayroll payroll);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task PutPayrollAsync(string id, RalvoBexPayroll payroll, string ifMatch = null);
    
    /// <exception cref="Client.ApiException">Thrown when Api call fails</exception>
    Task<ApiResponse<Object>> PutPayrollAsyncWithHttpInfo(string id, RalvoBexPayroll payroll, string ifMatch = null);
    
  }
}
