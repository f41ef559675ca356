/*
 * Declares the contract for RalvoBexAccountCode resources, with the same six operations and four
 * call forms used for academic weeks. The operations are delete by id, a Deletes listing limited
 * by offset, limit and change-version bounds, a filtered list, a lookup by id, Post and Put. Only
 * the list filters differ, covering descriptor, code number, fiscal year, education organization,
 * description and id.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IAccountCodesApi : IApiAccessor
    {
        /// <summary>
        /// The void delete and its WithHttpInfo twin take identical arguments; only the return
        /// differs, nothing versus ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteAccountCodeById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteAccountCodeByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// The minChangeVersion and maxChangeVersion parameters are int? and independently
        /// optional, so either bound can be passed alone.
        /// </summary>
        List<RalvoBexAccountCode> DeletesAccountCodes(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexAccountCode>> DeletesAccountCodesWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// Of the eleven optional filters, fiscalYear and educationOrganizationId are int?,
        /// totalCount is bool?, and the rest are strings, including
        /// accountClassificationDescriptor. All default to null, so an unset filter differs from 0
        /// or false.
        /// </summary>
        List<RalvoBexAccountCode> GetAccountCodes(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string accountClassificationDescriptor = default(string), string accountCodeNumber = default(string), int? fiscalYear = default(int?), int? educationOrganizationId = default(int?), string accountCodeDescription = default(string), string id = default(string));
        ApiResponse<List<RalvoBexAccountCode>> GetAccountCodesWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string accountClassificationDescriptor = default(string), string accountCodeNumber = default(string), int? fiscalYear = default(int?), int? educationOrganizationId = default(int?), string accountCodeDescription = default(string), string id = default(string));

        /// <summary>
        /// Single-record read with a required string id and an optional ifNoneMatch, returning one
        /// RalvoBexAccountCode rather than a list.
        /// </summary>
        RalvoBexAccountCode GetAccountCodesById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexAccountCode> GetAccountCodesByIdWithHttpInfo(string id, string ifNoneMatch = default(string));

        /// <summary>
        /// Post has no id parameter, so any identifier for a new record can only travel inside
        /// accountCode.
        /// </summary>
        void PostAccountCode(RalvoBexAccountCode accountCode);
        ApiResponse<object> PostAccountCodeWithHttpInfo(RalvoBexAccountCode accountCode);

        /// <summary>
        /// Put takes the id separately from the body, plus an optional ifMatch. The id argument and
        /// any id inside accountCode are distinct inputs.
        /// </summary>
        void PutAccountCode(string id, RalvoBexAccountCode accountCode, string ifMatch = default(string));
        ApiResponse<object> PutAccountCodeWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = default(string));

        Task DeleteAccountCodeByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<object>> DeleteAccountCodeByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        Task<List<RalvoBexAccountCode>> DeletesAccountCodesAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexAccountCode>>> DeletesAccountCodesAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// Keep the Async parameter lists identical to the direct ones. Several of the eleven
        /// filters share a type, so reordering one form alone would compile yet silently swap
        /// values for positional callers, for example accountClassificationDescriptor and
        /// accountCodeNumber.
        /// </summary>
        Task<List<RalvoBexAccountCode>> GetAccountCodesAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string accountClassificationDescriptor = default(string), string accountCodeNumber = default(string), int? fiscalYear = default(int?), int? educationOrganizationId = default(int?), string accountCodeDescription = default(string), string id = default(string));
        Task<ApiResponse<List<RalvoBexAccountCode>>> GetAccountCodesAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), string accountClassificationDescriptor = default(string), string accountCodeNumber = default(string), int? fiscalYear = default(int?), int? educationOrganizationId = default(int?), string accountCodeDescription = default(string), string id = default(string));

        Task<RalvoBexAccountCode> GetAccountCodesByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexAccountCode>> GetAccountCodesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));

        Task PostAccountCodeAsync(RalvoBexAccountCode accountCode);
        Task<ApiResponse<object>> PostAccountCodeAsyncWithHttpInfo(RalvoBexAccountCode accountCode);

        Task PutAccountCodeAsync(string id, RalvoBexAccountCode accountCode, string ifMatch = default(string));
        Task<ApiResponse<object>> PutAccountCodeAsyncWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = default(string));
    }
}
