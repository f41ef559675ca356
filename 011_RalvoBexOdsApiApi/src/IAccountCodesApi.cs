/*
 * Declares the client operations for account codes: delete by id, list deleted records, list with
 * filters, fetch by id, create and replace. Each comes as a blocking call, a blocking call wrapped
 * in ApiResponse, and async Task versions of both. Unlike the descriptor interfaces, the list call
 * here takes twelve optional arguments that combine paging, change-version bounds and several
 * field filters.
 */
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry that contract alongside these methods.
    /// </summary>
    public interface IAccountCodesApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and ifMatch is optional. The void return hides the response, so the
        /// WithHttpInfo form is needed to read it.
        /// </summary>
        void DeleteAccountCodeById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAccountCodeByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Unlike the list call, this takes no field filters and no totalCount, only paging,
        /// change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesAccountCodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAccountCodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The filters mix types. accountClassificationDescriptor, accountCodeNumber,
        /// accountCodeDescription and id are strings, while fiscalYear and educationOrganizationId
        /// are int?. The string id filter has the same type as the id taken by the by-id calls. All
        /// twelve arguments are optional and positional, so adding or moving one shifts every
        /// caller that does not use named arguments.
        /// </summary>
        List<RalvoBexAccountCode> GetAccountCodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccountCode>> GetAccountCodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns one account code rather than a list, and is the only read here that takes
        /// ifNoneMatch.
        /// </summary>
        RalvoBexAccountCode GetAccountCodesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAccountCode> GetAccountCodesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the body, while replace also takes an id and an optional ifMatch.
        /// </summary>
        void PostAccountCode(RalvoBexAccountCode accountCode);

        ApiResponse<object> PostAccountCodeWithHttpInfo(RalvoBexAccountCode accountCode);

        void PutAccountCode(string id, RalvoBexAccountCode accountCode, string ifMatch = null);

        ApiResponse<object> PutAccountCodeWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = null);

        /// <summary>
        /// Async counterpart of the delete. It returns a plain Task because the blocking form is
        /// void.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccountCodeByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccountCodeByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAccountCodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAccountCodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Repeats the blocking list call's twelve arguments in the same order and with the same
        /// null defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAccountCode>> GetAccountCodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAccountCode>>> GetAccountCodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexAccountCode> GetAccountCodesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccountCode>> GetAccountCodesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostAccountCodeAsync(RalvoBexAccountCode accountCode);

        System.Threading.Tasks.Task<ApiResponse<object>> PostAccountCodeAsyncWithHttpInfo(RalvoBexAccountCode accountCode);

        System.Threading.Tasks.Task PutAccountCodeAsync(string id, RalvoBexAccountCode accountCode, string ifMatch = null);

        /// <summary>
        /// Final replace form. It returns Task&lt;ApiResponse&lt;object&gt;&gt; because a replace
        /// carries no typed result.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccountCodeAsyncWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = null);
    }
}
