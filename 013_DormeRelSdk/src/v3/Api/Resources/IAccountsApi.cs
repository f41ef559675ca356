/*
 * Declares the operations an account client must offer: delete by id, list deleted entries,
 * filtered listing, fetch by id, create, and update by id. Every operation has a plain method, a
 * WithHttpInfo method wrapped in ApiResponse, and Task-based async forms of each, twenty-four
 * members in total. Nothing here holds state or fixes an order of calls. All parameters beyond the
 * required id or model default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Through IApiAccessor, implementers take on that interface's members too.
    /// </summary>
    public interface IAccountsApi : IApiAccessor
    {
        void DeleteAccountById(string id, string ifMatch = null);
    
        ApiResponse<Object> DeleteAccountByIdWithHttpInfo(string id, string ifMatch = null);
    
        List<DeletedResource> DeletesAccounts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        ApiResponse<List<DeletedResource>> DeletesAccountsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Eleven optional parameters. fiscalYear comes before educationOrganizationId here, while
        /// IActualsApi lists them the other way round. Both are int?, so copying a positional call
        /// between the two compiles but swaps the values; named arguments avoid this.
        /// </summary>
        List<RalvoBexAccount> GetAccounts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccount>> GetAccountsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
    
        RalvoBexAccount GetAccountsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        ApiResponse<RalvoBexAccount> GetAccountsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Takes the model alone; PutAccount pairs a model with an explicit id.
        /// </summary>
        void PostAccount(RalvoBexAccount account);
    
        ApiResponse<Object> PostAccountWithHttpInfo(RalvoBexAccount account);
    
        void PutAccount(string id, RalvoBexAccount account, string ifMatch = null);
    
        ApiResponse<Object> PutAccountWithHttpInfo(string id, RalvoBexAccount account, string ifMatch = null);
    
        Task DeleteAccountByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeleteAccountByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        /// <summary>
        /// Mirrors DeletesAccounts asynchronously, with the same five optional parameters and no
        /// totalCount.
        /// </summary>
        Task<List<DeletedResource>> DeletesAccountsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<List<RalvoBexAccount>> GetAccountsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAccount>>> GetAccountsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
    
        Task<RalvoBexAccount> GetAccountsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<RalvoBexAccount>> GetAccountsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task PostAccountAsync(RalvoBexAccount account);
    
        Task<ApiResponse<Object>> PostAccountAsyncWithHttpInfo(RalvoBexAccount account);
    
        Task PutAccountAsync(string id, RalvoBexAccount account, string ifMatch = null);
    
        Task<ApiResponse<Object>> PutAccountAsyncWithHttpInfo(string id, RalvoBexAccount account, string ifMatch = null);
    }
}
