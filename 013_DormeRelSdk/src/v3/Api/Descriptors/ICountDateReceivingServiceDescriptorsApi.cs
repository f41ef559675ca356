/*
 * Defines what a client for count date receiving service descriptors must offer: removal by string
 * id, and a paged listing of DeletedResource records. It also offers a paged, filterable listing
 * of WiCountDateReceivingServiceDescriptor models, a fetch of one model by id, creation and
 * replacement. Each of the six operations appears four times, crossing blocking or Task-returning
 * with a plain result or the ApiResponse wrapper of the WithHttpInfo forms. No member shares state
 * with another, no call order is required, and the type also has IApiAccessor's members.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using RestSharpMethod = RestSharp.Method;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface ICountDateReceivingServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// A blocking delete keyed by a string id, where the optional ifMatch defaults to null and
        /// the method reports no result.
        /// </summary>
        void DeleteCountDateReceivingServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete but returns an ApiResponse&lt;object&gt;
        /// instead of void. This is the only blocking way in this contract to see what the delete
        /// returned.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> DeleteCountDateReceivingServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource records rather than descriptor models. A call with no arguments
        /// leaves offset, limit, both change-version bounds and snapshotIdentifier all null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds two arguments the deletions listing lacks: the bool? totalCount flag and the int?
        /// countDateReceivingServiceDescriptorId filter. Because totalCount is nullable, false and
        /// not supplied are separate states for an implementer.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list wrapped in ApiResponse, so a caller can choose between the bare
        /// list and the wrapper without changing any argument.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one model by a string id, while the listing filter above is an int?. A caller
        /// holding one cannot pass it to the other without converting.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor GetCountDateReceivingServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id or ifMatch argument, and returns nothing.
        /// </summary>
        void PostCountDateReceivingServiceDescriptor(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PostCountDateReceivingServiceDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        /// <summary>
        /// Update needs the string id and the full model, in that order, followed by the optional
        /// ifMatch.
        /// </summary>
        void PutCountDateReceivingServiceDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PutCountDateReceivingServiceDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the twelve blocking calls are repeated as Task-returning methods with
        /// identical parameter lists and defaults. Awaiting the Task stands in for the blocking
        /// return.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountDateReceivingServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteCountDateReceivingServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor>>> GetCountDateReceivingServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCountDateReceivingServiceDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostCountDateReceivingServiceDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);
        System.Threading.Tasks.Task PutCountDateReceivingServiceDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The last async form is the update again, where awaiting the Task yields
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutCountDateReceivingServiceDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
    }
}
