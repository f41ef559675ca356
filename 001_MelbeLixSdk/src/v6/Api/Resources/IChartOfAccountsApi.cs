/*
 * Declares seven chart-of-account operations: delete by id, list deletions, list records, get by
 * id, list key changes, post and put. Each operation comes in four forms: a synchronous call that
 * returns only the payload, a synchronous WithHttpInfo call that returns the payload inside
 * ApiResponse, and Task-returning versions of both. The members share no state and need no call
 * order. Every optional parameter defaults to null, so a caller passes only what it needs. Any
 * implementing class must supply all twenty-eight members, so changing one signature here means
 * changing every implementation and caller to match.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well as the members
    /// below.
    /// </summary>
    public interface IChartOfAccountsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. A caller that needs the response details must use the WithHttpInfo
        /// form. id is required; ifMatch may be left null.
        /// </summary>
        void DeleteChartOfAccountById (string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void form, but the payload inside ApiResponse is typed
        /// only as Object.
        /// </summary>
        ApiResponse<Object> DeleteChartOfAccountByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// The DeletesChartOfAccounts and KeyChangesChartOfAccounts methods take the same six
        /// optional parameters in the same order, so one set of paging and change-version values
        /// can be passed to either. Only the element type of the returned list tells the two apart.
        /// </summary>
        List<TrackedChangesRalvoBexChartOfAccountDelete> DeletesChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexChartOfAccountDelete>> DeletesChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Starts with the same five paging and change-version parameters as the tracked-change
        /// lists. Then come thirteen resource-specific optional values, with id and
        /// snapshotIdentifier last, twenty in all. Most neighbouring parameters share a type, so a
        /// positional call that skips a slot binds silently to the wrong one. For example, a string
        /// meant for fundCode lands in functionCode if balanceSheetCode is skipped. Named arguments
        /// avoid this.
        /// </summary>
        List<RalvoBexChartOfAccount> GetChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexChartOfAccount>> GetChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch, where the delete and put methods take ifMatch. id is the only
        /// required argument.
        /// </summary>
        RalvoBexChartOfAccount GetChartOfAccountsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexChartOfAccount> GetChartOfAccountsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list as DeletesChartOfAccounts but returns
        /// TrackedChangesRalvoBexChartOfAccountKeyChange elements.
        /// </summary>
        List<TrackedChangesRalvoBexChartOfAccountKeyChange> KeyChangesChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexChartOfAccountKeyChange>> KeyChangesChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only write that takes neither an id nor an ifMatch value. The whole record travels
        /// in chartOfAccount.
        /// </summary>
        void PostChartOfAccount (RalvoBexChartOfAccount chartOfAccount);

        ApiResponse<Object> PostChartOfAccountWithHttpInfo (RalvoBexChartOfAccount chartOfAccount);

        /// <summary>
        /// id and the record are separate arguments. Nothing in the signature requires them to
        /// agree.
        /// </summary>
        void PutChartOfAccount (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);

        ApiResponse<Object> PutChartOfAccountWithHttpInfo (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);

        /// <summary>
        /// Each async member matches its synchronous counterpart in parameter names, order and
        /// defaults. Only the return type changes, to Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteChartOfAccountByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteChartOfAccountByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexChartOfAccountDelete>> DeletesChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexChartOfAccountDelete>>> DeletesChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Must keep exactly the parameter order of GetChartOfAccounts. Otherwise a caller moving
        /// between the sync and async forms with positional arguments would bind values
        /// differently.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexChartOfAccount>> GetChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexChartOfAccount>>> GetChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexChartOfAccount> GetChartOfAccountsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexChartOfAccount>> GetChartOfAccountsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexChartOfAccountKeyChange>> KeyChangesChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexChartOfAccountKeyChange>>> KeyChangesChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostChartOfAccountAsync (RalvoBexChartOfAccount chartOfAccount);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostChartOfAccountAsyncWithHttpInfo (RalvoBexChartOfAccount chartOfAccount);

        /// <summary>
        /// Returns a plain Task, so completion is the only result.
        /// PutChartOfAccountAsyncWithHttpInfo is the form that yields the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutChartOfAccountAsync (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutChartOfAccountAsyncWithHttpInfo (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);
    }
}
