/*
 * Declares the client calls for RalvoBexLocalAccount objects in the same seven-operation,
 * four-shape pattern: sync or async, each either bare or wrapped in ApiResponse by the
 * WithHttpInfo forms. Deletes and KeyChanges return TrackedChanges lists and share one nullable
 * paging and change-version parameter set. Get adds account-specific filters after that set. No
 * state is held or ordering required at this level.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers supply all 28 members. A signature change here must be matched in each
    /// implementing class and in each caller passing arguments by position.
    /// </summary>
    public interface ILocalAccountsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the string id. ifMatch may be omitted and then defaults to null.
        /// </summary>
        void DeleteLocalAccountById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocalAccountByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexLocalAccountDelete> DeletesLocalAccounts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalAccountDelete>> DeletesLocalAccountsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional arguments, with the shared paging and change-version ones first.
        /// Adjacent arguments of one type, such as fiscalYear and educationOrganizationId, or
        /// accountName, id and snapshotIdentifier, let a positional call that slips one place still
        /// compile with a value in the wrong filter. For example, GetLocalAccounts(0, 25) sets only
        /// offset and limit.
        /// </summary>
        List<RalvoBexLocalAccount> GetLocalAccounts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string chartOfAccountIdentifier = null, int? chartOfAccountEducationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLocalAccount>> GetLocalAccountsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string chartOfAccountIdentifier = null, int? chartOfAccountEducationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a required string and one RalvoBexLocalAccount comes back. The list call
        /// above accepts id only as one optional filter among many and returns a list.
        /// </summary>
        RalvoBexLocalAccount GetLocalAccountsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLocalAccount> GetLocalAccountsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no account filters, only the shared paging, change-version, totalCount and
        /// snapshotIdentifier arguments.
        /// </summary>
        List<TrackedChangesRalvoBexLocalAccountKeyChange> KeyChangesLocalAccounts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalAccountKeyChange>> KeyChangesLocalAccountsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post needs only the model. Put needs the id string and the model, with ifMatch optional
        /// and placed last.
        /// </summary>
        void PostLocalAccount(RalvoBexLocalAccount localAccount);
        ApiResponse<Object> PostLocalAccountWithHttpInfo(RalvoBexLocalAccount localAccount);
        void PutLocalAccount(string id, RalvoBexLocalAccount localAccount, string ifMatch = null);
        ApiResponse<Object> PutLocalAccountWithHttpInfo(string id, RalvoBexLocalAccount localAccount, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async forms return Task, or Task&lt;ApiResponse&lt;Object&gt;&gt; for the WithHttpInfo
        /// variant, where the sync forms return void or ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalAccountByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalAccountByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalAccountDelete>> DeletesLocalAccountsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalAccountDelete>>> DeletesLocalAccountsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its thirteen parameters must stay in the same order and with the same defaults as the
        /// synchronous GetLocalAccounts, or positional callers switching between the two will bind
        /// differently.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLocalAccount>> GetLocalAccountsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string chartOfAccountIdentifier = null, int? chartOfAccountEducationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalAccount>>> GetLocalAccountsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string chartOfAccountIdentifier = null, int? chartOfAccountEducationOrganizationId = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocalAccount> GetLocalAccountsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalAccount>> GetLocalAccountsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalAccountKeyChange>> KeyChangesLocalAccountsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalAccountKeyChange>>> KeyChangesLocalAccountsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocalAccountAsync(RalvoBexLocalAccount localAccount);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalAccountAsyncWithHttpInfo(RalvoBexLocalAccount localAccount);
        System.Threading.Tasks.Task PutLocalAccountAsync(string id, RalvoBexLocalAccount localAccount, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalAccountAsyncWithHttpInfo(string id, RalvoBexLocalAccount localAccount, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
