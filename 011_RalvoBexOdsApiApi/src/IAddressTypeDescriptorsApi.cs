/*
 * Defines the contract a client implements to work with address type descriptors through six
 * operations: remove one by string id, read the deletion list, list records with paging and
 * change-version bounds, read one by id, create and replace. Every operation is declared as a
 * pair, a result-only method and a WithHttpInfo method returning ApiResponse, and each pair exists
 * once as a blocking call and once as a Task. Code written against this interface can receive any
 * implementation of it, since the interface only adds method signatures to IApiAccessor.
 */
using System;
using System.Collections.Generic;
using Polly;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
namespace RalvoBex.OdsApi.Api
{
    public interface IAddressTypeDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        void DeleteAddressTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because a delete yields no typed body. Callers who
        /// only need the call to complete can use the void form above.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<Object> DeleteAddressTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        List<DeletedResource> DeletesAddressTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesAddressTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven arguments are optional, so a call with no arguments at all compiles.
        /// addressTypeDescriptorId is an int here, unlike the string id taken by the by-id, put and
        /// delete calls, so one cannot be passed where the other is expected.
        /// </summary>
        List<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAddressTypeDescriptor GetAddressTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation returns nothing typed, so a caller who needs the outcome must call
        /// PostAddressTypeDescriptorWithHttpInfo.
        /// </summary>
        void PostAddressTypeDescriptor (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PostAddressTypeDescriptorWithHttpInfo (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        /// <summary>
        /// The argument order is id, then body, then the optional ifMatch. Swapping id and body is
        /// caught by the compiler because their types differ, but id and ifMatch are both strings
        /// and can be swapped without any error.
        /// </summary>
        void PutAddressTypeDescriptor (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PutAddressTypeDescriptorWithHttpInfo (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAddressTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> DeleteAddressTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Awaiting the task yields the DeletedResource list. Both change-version bounds are long?,
        /// so values beyond the int range, such as 3000000000, can be passed.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAddressTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesAddressTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAddressTypeDescriptor>>> GetAddressTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? addressTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAddressTypeDescriptor> GetAddressTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async by-id call keeps ifNoneMatch and snapshotIdentifier optional, matching the
        /// blocking GetAddressTypeDescriptorsByIdWithHttpInfo argument for argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAddressTypeDescriptor>> GetAddressTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAddressTypeDescriptorAsync (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PostAddressTypeDescriptorAsyncWithHttpInfo (RalvoBexAddressTypeDescriptor addressTypeDescriptor);
        System.Threading.Tasks.Task PutAddressTypeDescriptorAsync (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PutAddressTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexAddressTypeDescriptor addressTypeDescriptor, string ifMatch = null);
    }
}
