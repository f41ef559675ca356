/*
 * Declares the client contract for payroll records, with the same six-operation, four-form layout
 * as the other interfaces. Its list query differs most: its filters mix DateTime?, string, int?
 * and double? types. That makes argument order and nullability matter more when calling or
 * implementing it. Every form of an operation keeps one shared parameter list.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, adding 24 methods to whatever that base contract requires.
    /// </summary>
    public interface IPayrollsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null.
        /// </summary>
        void DeletePayrollById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePayrollByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same five optional arguments as every other Deletes method here. None of the
        /// payroll field filters applies.
        /// </summary>
        List<RalvoBex.OdsApi.Model.DeletedResource> DeletesPayrolls(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesPayrollsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirteen optional arguments of mixed types: asOfDate is DateTime?, amountToDate is
        /// double?, educationOrganizationId and fiscalYear are int?, and accountIdentifier,
        /// staffUniqueId, id and snapshotIdentifier are strings. All default to null, so a filter
        /// left out is passed as null rather than zero or an empty string.
        /// </summary>
        List<RalvoBex.OdsApi.Model.RalvoBexPayroll> GetPayrolls(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexPayroll>> GetPayrollsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required string id, plus ifNoneMatch and snapshotIdentifier, which may be null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexPayroll GetPayrollsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.OdsApi.Model.RalvoBexPayroll> GetPayrollsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record, with no id or ifMatch.
        /// </summary>
        void PostPayroll(RalvoBex.OdsApi.Model.RalvoBexPayroll payroll);
        ApiResponse<Object> PostPayrollWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexPayroll payroll);
        /// <summary>
        /// id and the record are required. ifMatch is optional and comes last.
        /// </summary>
        void PutPayroll(string id, RalvoBex.OdsApi.Model.RalvoBexPayroll payroll, string ifMatch = null);
        ApiResponse<Object> PutPayrollWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexPayroll payroll, string ifMatch = null);
        /// <summary>
        /// The async methods mirror the sync ones above with identical parameters and defaults.
        /// Their results are wrapped in Task.
        /// </summary>
        Task DeletePayrollByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePayrollByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesPayrollsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesPayrollsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same thirteen optional arguments as GetPayrolls, in the same order and with the same
        /// nullable types.
        /// </summary>
        Task<List<RalvoBex.OdsApi.Model.RalvoBexPayroll>> GetPayrollsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexPayroll>>> GetPayrollsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Model.RalvoBexPayroll> GetPayrollsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.OdsApi.Model.RalvoBexPayroll>> GetPayrollsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostPayrollAsync(RalvoBex.OdsApi.Model.RalvoBexPayroll payroll);
        Task<ApiResponse<Object>> PostPayrollAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexPayroll payroll);
        /// <summary>
        /// Parameters match PutPayroll. The result is Task instead of void.
        /// </summary>
        Task PutPayrollAsync(string id, RalvoBex.OdsApi.Model.RalvoBexPayroll payroll, string ifMatch = null);
        Task<ApiResponse<Object>> PutPayrollAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexPayroll payroll, string ifMatch = null);
    }
}
