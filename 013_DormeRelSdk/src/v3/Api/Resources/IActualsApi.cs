/*
 * Declares the operations an actual client must offer: delete by id, list deleted entries,
 * filtered listing, fetch by id, create, and update by id. Each is offered synchronously and as a
 * Task, and each in a plain form and a WithHttpInfo form returning ApiResponse. The filters
 * include a date and a floating-point amount, unlike the account and account code interfaces. No
 * shared state or required call order is declared.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// As with the other resource interfaces, implementing this also means implementing
    /// IApiAccessor.
    /// </summary>
    public interface IActualsApi : IApiAccessor
    {
        void DeleteActualById(string id, string ifMatch = null);
    
        ApiResponse<Object> DeleteActualByIdWithHttpInfo(string id, string ifMatch = null);
    
        List<DeletedResource> DeletesActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        ApiResponse<List<DeletedResource>> DeletesActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Twelve optional parameters. Here educationOrganizationId precedes fiscalYear, the
        /// reverse of IAccountsApi and IAccountCodesApi, and both are int?, so a positional call
        /// written for those interfaces would compile and swap the values. asOfDate is DateTime?
        /// and amountToDate is double?, both defaulting to null.
        /// </summary>
        List<RalvoBexActual> GetActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexActual>> GetActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// The id string is required. ifNoneMatch and snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexActual GetActualsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        ApiResponse<RalvoBexActual> GetActualsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Accepts only the model; any id travels inside it, if at all.
        /// </summary>
        void PostActual(RalvoBexActual actual);
    
        ApiResponse<Object> PostActualWithHttpInfo(RalvoBexActual actual);
    
        /// <summary>
        /// Requires an id string as well as the model, and an optional ifMatch string.
        /// </summary>
        void PutActual(string id, RalvoBexActual actual, string ifMatch = null);
    
        ApiResponse<Object> PutActualWithHttpInfo(string id, RalvoBexActual actual, string ifMatch = null);
    
        /// <summary>
        /// Each async member has the same parameters as its sync twin and returns Task or
        /// Task&lt;T&gt;, so both sets must change together.
        /// </summary>
        Task DeleteActualByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeleteActualByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        Task<List<DeletedResource>> DeletesActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<List<DeletedResource>>> DeletesActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Same twelve parameters, in the same order, as GetActuals.
        /// </summary>
        Task<List<RalvoBexActual>> GetActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexActual>>> GetActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
    
        Task<RalvoBexActual> GetActualsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<RalvoBexActual>> GetActualsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task PostActualAsync(RalvoBexActual actual);
    
        Task<ApiResponse<Object>> PostActualAsyncWithHttpInfo(RalvoBexActual actual);
    
        Task PutActualAsync(string id, RalvoBexActual actual, string ifMatch = null);
    
        Task<ApiResponse<Object>> PutActualAsyncWithHttpInfo(string id, RalvoBexActual actual, string ifMatch = null);
    }
}
