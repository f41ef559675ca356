/*
 * Declares a twenty-four-member contract for modified-term descriptor records. It returns
 * List<DeletedResource> for the deleted-entry query and the model type for the list, single fetch,
 * create and replace operations. Each operation exists as a blocking call, a blocking WithHttpInfo
 * call returning ApiResponse<T>, and a Task form of each. All nullable parameters default to null,
 * so callers supply only what they need, and nothing in the signatures ties one call to another.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the modified-term lookup codes. Unlike the other three interfaces, its model
    /// type is WiModifiedTermDescriptor, not an RalvoBex-prefixed type.
    /// </summary>
    public interface IModifiedTermDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and ifMatch is optional. The void return gives the caller no response
        /// to inspect; the WithHttpInfo form below does.
        /// </summary>
        void DeleteModifiedTermDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteModifiedTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Five optional filters: offset and limit as int? and the change-version bounds as long?.
        /// There is no totalCount here.
        /// </summary>
        List<DeletedResource> DeletesModifiedTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesModifiedTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional parameters. totalCount is a bool? placed before modifiedTermDescriptorId,
        /// so GetModifiedTermDescriptors(limit: 50, modifiedTermDescriptorId: 3) needs named
        /// arguments to skip the ones in between.
        /// </summary>
        List<WiModifiedTermDescriptor> GetModifiedTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modifiedTermDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modifiedTermDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one WiModifiedTermDescriptor. The string id here and the int? id filter on the
        /// list query are different parameter types.
        /// </summary>
        WiModifiedTermDescriptor GetModifiedTermDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiModifiedTermDescriptor> GetModifiedTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone; a response is available only through
        /// PostModifiedTermDescriptorWithHttpInfo.
        /// </summary>
        void PostModifiedTermDescriptor(WiModifiedTermDescriptor modifiedTermDescriptor);
        ApiResponse<object> PostModifiedTermDescriptorWithHttpInfo(WiModifiedTermDescriptor modifiedTermDescriptor);
        /// <summary>
        /// A replace needs both the string id and the model, with ifMatch optional and last.
        /// </summary>
        void PutModifiedTermDescriptor(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
        ApiResponse<object> PutModifiedTermDescriptorWithHttpInfo(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms start here and keep the blocking order and parameters, so adding a
        /// parameter to one operation means changing all four of its forms.
        /// </summary>
        Task DeleteModifiedTermDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteModifiedTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesModifiedTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesModifiedTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this gives the same List&lt;WiModifiedTermDescriptor&gt; as the blocking list
        /// call, with the same seven optional inputs.
        /// </summary>
        Task<List<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modifiedTermDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<WiModifiedTermDescriptor>>> GetModifiedTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? modifiedTermDescriptorId = null, string snapshotIdentifier = null);
        Task<WiModifiedTermDescriptor> GetModifiedTermDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostModifiedTermDescriptorAsync(WiModifiedTermDescriptor modifiedTermDescriptor);
        Task<ApiResponse<object>> PostModifiedTermDescriptorAsyncWithHttpInfo(WiModifiedTermDescriptor modifiedTermDescriptor);
        Task PutModifiedTermDescriptorAsync(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutModifiedTermDescriptorAsyncWithHttpInfo(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
    }
}
