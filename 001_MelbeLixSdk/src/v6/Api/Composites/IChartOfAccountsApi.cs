/*
 * Declares the client contract for chart-of-account records, with the same seven operations as the
 * descriptor interfaces: delete by id, list, fetch by id, tracked deletes, tracked key changes,
 * create and replace. Each operation has plain and WithHttpInfo forms, synchronous and Task-based,
 * and each WithHttpInfo form wraps the plain return type in ApiResponse. What sets it apart is the
 * list query, which takes fifteen more filters after offset, limit, the two change-version bounds
 * and totalCount, all nullable and null by default.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IChartOfAccountsApi : IApiAccessor
    {

        /// <summary>
        /// Deletion is keyed by a required string id with an optional ifMatch; the void form
        /// discards any response, so the WithHttpInfo form below is the one to use when the
        /// response itself matters.
        /// </summary>
        void DeleteChartOfAccountById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteChartOfAccountByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only the six shared parameters and no account filters, so narrowing by fiscal year
        /// or by any code is available only on GetChartOfAccounts.
        /// </summary>
        List<TrackedChangesRalvoBexChartOfAccountDelete> DeletesChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexChartOfAccountDelete>> DeletesChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Twenty optional parameters: fiscalYear and educationOrganizationId are int?, and the
        /// remaining filters, including every code, accountName, id and snapshotIdentifier, are
        /// strings. Because the string filters sit side by side, swapping two positional arguments
        /// such as functionCode and fundCode still compiles and the compiler will not catch it, so
        /// pass them by name, e.g. GetChartOfAccounts(limit: 50, fundCode: "10") leaves the other
        /// eighteen null. Inserting a parameter anywhere before snapshotIdentifier shifts every
        /// positional caller.
        /// </summary>
        List<RalvoBexChartOfAccount> GetChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Must keep the exact parameter order of GetChartOfAccounts and of the two async list
        /// members, since a caller switching between forms with positional arguments relies on the
        /// positions matching.
        /// </summary>
        ApiResponse<List<RalvoBexChartOfAccount>> GetChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a required string, whereas on the list query id is an optional filter;
        /// ifNoneMatch and snapshotIdentifier are adjacent optional strings, best passed by name.
        /// </summary>
        RalvoBexChartOfAccount GetChartOfAccountsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexChartOfAccount> GetChartOfAccountsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexChartOfAccountKeyChange> KeyChangesChartOfAccounts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexChartOfAccountKeyChange>> KeyChangesChartOfAccountsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes the model alone; replacement below adds a required string id before the
        /// model and an optional ifMatch after it.
        /// </summary>
        void PostChartOfAccount (RalvoBexChartOfAccount chartOfAccount);

        ApiResponse<Object> PostChartOfAccountWithHttpInfo (RalvoBexChartOfAccount chartOfAccount);

        void PutChartOfAccount (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);

        ApiResponse<Object> PutChartOfAccountWithHttpInfo (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);
        System.Threading.Tasks.Task DeleteChartOfAccountByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteChartOfAccountByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexChartOfAccountDelete>> DeletesChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexChartOfAccountDelete>>> DeletesChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the synchronous list query parameter for parameter, defaults included, so a
        /// change to one list signature has to be repeated in all four list members or the four
        /// forms stop lining up.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexChartOfAccount>> GetChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexChartOfAccount>>> GetChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountIdentifier = null, int? fiscalYear = null, int? educationOrganizationId = null, string balanceSheetCode = null, string functionCode = null, string fundCode = null, string objectCode = null, string operationalUnitCode = null, string programCode = null, string projectCode = null, string sourceCode = null, string accountTypeDescriptor = null, string accountName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexChartOfAccount> GetChartOfAccountsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexChartOfAccount>> GetChartOfAccountsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexChartOfAccountKeyChange>> KeyChangesChartOfAccountsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexChartOfAccountKeyChange>>> KeyChangesChartOfAccountsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostChartOfAccountAsync (RalvoBexChartOfAccount chartOfAccount);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostChartOfAccountAsyncWithHttpInfo (RalvoBexChartOfAccount chartOfAccount);
        System.Threading.Tasks.Task PutChartOfAccountAsync (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutChartOfAccountAsyncWithHttpInfo (string id, RalvoBexChartOfAccount chartOfAccount, string ifMatch = null);
    }
}
