/*
 * Lists the account type operations. Unlike the other descriptor contracts here, none of the
 * signatures mentions a type named after the methods. Every read, create and replace signature
 * uses RalvoBexXFinanceAccountTypeDescriptor, while deletion history stays on DeletedResource. All
 * parameters except id and the model are nullable with null defaults. That lets a caller set a
 * single filter by name, for example GetAccountTypeDescriptors(totalCount: true), and pass null
 * for the other six.
 */
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the account type code list. Its model type is
    /// RalvoBexXFinanceAccountTypeDescriptor rather than a type named after the methods, so a change
    /// to that model affects every operation here. As in the other descriptor interfaces, each
    /// operation has blocking, Task, payload-only and ApiResponse forms with matching parameters.
    /// </summary>
    public interface IAccountTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch may be omitted. A void result means only
        /// DeleteAccountTypeDescriptorByIdWithHttpInfo gives back a wrapper.
        /// </summary>
        void DeleteAccountTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAccountTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries. It has offset, limit, the two long? change-version
        /// bounds and snapshotIdentifier, but no totalCount and no descriptor id filter.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same paging and change-version filters as the deletion list, plus totalCount and an int?
        /// accountTypeDescriptorId before snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one record by string id. ifNoneMatch and snapshotIdentifier are optional and
        /// follow the id in that order.
        /// </summary>
        RalvoBexXFinanceAccountTypeDescriptor GetAccountTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. There is no id or ifMatch here, in contrast to
        /// PutAccountTypeDescriptor.
        /// </summary>
        void PostAccountTypeDescriptor(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        ApiResponse<object> PostAccountTypeDescriptorWithHttpInfo(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        /// <summary>
        /// Takes id, model and optional ifMatch in that order. Both forms accept the same
        /// arguments; the WithHttpInfo form returns ApiResponse&lt;object&gt;.
        /// </summary>
        void PutAccountTypeDescriptor(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutAccountTypeDescriptorWithHttpInfo(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms start here and follow the blocking members one for one, with Task
        /// replacing void and Task&lt;T&gt; wrapping each other result.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccountTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccountTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexXFinanceAccountTypeDescriptor>>> GetAccountTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexXFinanceAccountTypeDescriptor> GetAccountTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexXFinanceAccountTypeDescriptor>> GetAccountTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Asynchronous creation keeps the single required model argument of
        /// PostAccountTypeDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PostAccountTypeDescriptorAsync(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAccountTypeDescriptorAsyncWithHttpInfo(RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor);
        /// <summary>
        /// The last pair mirrors PutAccountTypeDescriptor and its WithHttpInfo form with identical
        /// parameters.
        /// </summary>
        System.Threading.Tasks.Task PutAccountTypeDescriptorAsync(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccountTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexXFinanceAccountTypeDescriptor accountTypeDescriptor, string ifMatch = null);
    }
}
