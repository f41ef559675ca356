/*
 * Declares the client operations for account type descriptors on top of IApiAccessor: delete by
 * id, list deleted entries, list with paging and filters, fetch by id, create and update. Each
 * operation has blocking and Task forms, and each of those has a WithHttpInfo variant returning
 * ApiResponse<T>, with Object as the payload type where the plain form is void. Parameter names
 * keep the accountTypeDescriptor stem while payloads are typed
 * RalvoBexXFinanceAccountTypeDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the account type code list. Unlike the sibling contracts, its model type is
    /// RalvoBexXFinanceAccountTypeDescriptor rather than a name built from the resource, so code that
    /// derives one from the other needs a special case here.
    /// </summary>
    public interface IAccountTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and defaults to null; the only required argument is the string id.
        /// </summary>
        void DeleteAccountTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccountTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This query lists removals as DeletedResource entries and accepts no totalCount or
        /// accountTypeDescriptorId, so its fifth positional slot is snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// For example, GetAccountTypeDescriptors(null, 100, 5L) sets limit to 100 and
        /// minChangeVersion to 5. It leaves maxChangeVersion, totalCount, accountTypeDescriptorId
        /// and snapshotIdentifier null.
        /// </summary>
        List<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is a fetch by string id. ifNoneMatch and snapshotIdentifier are independent
        /// optional arguments, and either may be left null.
        /// </summary>
        RalvoBexXFinanceAccountTypeDescriptor GetAccountTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both create and update take the model under the parameter name accountTypeDescriptor,
        /// which matters to callers that use named arguments.
        /// </summary>
        void PostAccountTypeDescriptor(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        ApiResponse<Object> PostAccountTypeDescriptorWithHttpInfo(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        /// <summary>
        /// The string id and the model are both required, and ifMatch follows them as the only
        /// optional argument.
        /// </summary>
        void PutAccountTypeDescriptor(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccountTypeDescriptorWithHttpInfo(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms match the blocking signatures exactly, including the null defaults.
        /// </summary>
        Task DeleteAccountTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexXFinanceAccountTypeDescriptor>>> GetAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async fetch keeps the string id as its only required argument, as the blocking form
        /// does.
        /// </summary>
        Task<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAccountTypeDescriptorAsync(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        Task<ApiResponse<Object>> PostAccountTypeDescriptorAsyncWithHttpInfo(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        /// <summary>
        /// The async update keeps ifMatch last and optional, as in the blocking form.
        /// </summary>
        Task PutAccountTypeDescriptorAsync(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    }
}
