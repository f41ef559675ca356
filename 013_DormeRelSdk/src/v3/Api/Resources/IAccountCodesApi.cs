/*
 * Declares the operations an account code client must offer: delete one by id, list deleted
 * entries, list with filters, fetch one by id, create, and update by id. Each operation appears
 * four times: a plain form, a WithHttpInfo form whose result is wrapped in ApiResponse, and
 * Task-returning async versions of both. The interface holds no state and requires no call order.
 * Every parameter after the required id or model is optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means every implementation must also supply that interface's members.
    /// Adding a member here breaks each class that implements this interface.
    /// </summary>
    public interface IAccountCodesApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs anything back has to use the WithHttpInfo form
        /// below. Both forms take the same parameters in the same order.
        /// </summary>
        void DeleteAccountCodeById(string id, string ifMatch = null);
    
        ApiResponse<Object> DeleteAccountCodeByIdWithHttpInfo(string id, string ifMatch = null);
    
        /// <summary>
        /// Returns List&lt;DeletedResource&gt;, a type shared by the Deletes methods of all four
        /// interfaces, rather than the account code model. There is no totalCount parameter here,
        /// unlike GetAccountCodes. The change-version bounds are long? while offset and limit are
        /// int?.
        /// </summary>
        List<DeletedResource> DeletesAccountCodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        ApiResponse<List<DeletedResource>> DeletesAccountCodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Twelve optional parameters, five of them strings, with fiscalYear and
        /// educationOrganizationId as adjacent int? values. Positional calls can bind a value to
        /// the wrong parameter without a compile error, so named arguments are the dependable form,
        /// e.g. GetAccountCodes(offset: 50, limit: 25).
        /// </summary>
        List<RalvoBexAccountCode> GetAccountCodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccountCode>> GetAccountCodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Optional-parameter defaults declared on an interface method are compiled into each call
        /// site. A call made through IAccountCodesApi therefore passes null for ifNoneMatch,
        /// whatever default an implementation declares.
        /// </summary>
        RalvoBexAccountCode GetAccountCodesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        ApiResponse<RalvoBexAccountCode> GetAccountCodesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        /// <summary>
        /// Takes only the model, unlike PutAccountCode, which takes a separate id string alongside
        /// it.
        /// </summary>
        void PostAccountCode(RalvoBexAccountCode accountCode);
    
        ApiResponse<Object> PostAccountCodeWithHttpInfo(RalvoBexAccountCode accountCode);
    
        void PutAccountCode(string id, RalvoBexAccountCode accountCode, string ifMatch = null);
    
        ApiResponse<Object> PutAccountCodeWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = null);
    
        /// <summary>
        /// The async forms copy the sync signatures exactly, with Task in place of void and
        /// Task&lt;T&gt; in place of T. Moving a call to async therefore changes only the method
        /// name and adds await.
        /// </summary>
        Task DeleteAccountCodeByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeleteAccountCodeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        Task<List<DeletedResource>> DeletesAccountCodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountCodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
    
        Task<List<RalvoBexAccountCode>> GetAccountCodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAccountCode>>> GetAccountCodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string accountClassificationDescriptor = null, string accountCodeNumber = null, int? fiscalYear = null, int? educationOrganizationId = null, string accountCodeDescription = null, string id = null, string snapshotIdentifier = null);
    
        Task<RalvoBexAccountCode> GetAccountCodesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task<ApiResponse<RalvoBexAccountCode>> GetAccountCodesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    
        Task PostAccountCodeAsync(RalvoBexAccountCode accountCode);
    
        Task<ApiResponse<Object>> PostAccountCodeAsyncWithHttpInfo(RalvoBexAccountCode accountCode);
    
        Task PutAccountCodeAsync(string id, RalvoBexAccountCode accountCode, string ifMatch = null);
    
        Task<ApiResponse<Object>> PutAccountCodeAsyncWithHttpInfo(string id, RalvoBexAccountCode accountCode, string ifMatch = null);
    }
}
