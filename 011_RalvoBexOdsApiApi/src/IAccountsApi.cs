/*
 * Declares the contract for working with account records: removing one by its string id, listing
 * removed ones, listing or fetching current ones, and creating or replacing one. Every operation
 * comes in four forms, a plain call and a WithHttpInfo call, each in a blocking and a
 * Task-returning version. An implementation therefore has to keep all four in step when a
 * parameter changes. Optional parameters are all nullable with a null default, so a caller names
 * only the filters it wants.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IAccountsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response status or headers uses the
        /// WithHttpInfo twin, which returns ApiResponse&lt;Object&gt; for the same arguments.
        /// </summary>
        void DeleteAccountById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccountByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries, not accounts. It takes only paging, a change-version
        /// window and a snapshot identifier, none of the account filters that GetAccounts accepts.
        /// </summary>
        List<DeletedResource> DeletesAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filters follow the paging and change-version parameters in a fixed order. A positional
        /// call such as GetAccounts(0, 25) sets offset to 0 and limit to 25 and passes null for
        /// every other argument. Named arguments keep a value from shifting into the wrong slot.
        /// </summary>
        List<RalvoBexAccount> GetAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccount>> GetAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        RalvoBexAccount GetAccountsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccount> GetAccountsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAccount (RalvoBexAccount account);
        ApiResponse<Object> PostAccountWithHttpInfo (RalvoBexAccount account);
        /// <summary>
        /// Unlike PostAccount, replacing takes the string id separately from the account body, plus
        /// an optional ifMatch.
        /// </summary>
        void PutAccount (string id, RalvoBexAccount account, string ifMatch = null);
        ApiResponse<Object> PutAccountWithHttpInfo (string id, RalvoBexAccount account, string ifMatch = null);
        Task DeleteAccountByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAccount>> GetAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccount>>> GetAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexAccount> GetAccountsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccount>> GetAccountsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAccountAsync (RalvoBexAccount account);
        Task<ApiResponse<Object>> PostAccountAsyncWithHttpInfo (RalvoBexAccount account);
        Task PutAccountAsync (string id, RalvoBexAccount account, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountAsyncWithHttpInfo (string id, RalvoBexAccount account, string ifMatch = null);
    }
}
