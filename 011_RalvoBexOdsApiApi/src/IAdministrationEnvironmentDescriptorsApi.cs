/*
 * Gives callers one typed surface for administration environment descriptors: delete by id, page
 * through deletions, page through records, read one, create and replace. The blocking methods
 * return the payload directly or return void, while the matching Async methods return Task or
 * Task<T> with the same parameter lists and null defaults. Each operation also has a WithHttpInfo
 * variant whose ApiResponse wrapper carries the result, with Object used where there is no typed
 * body. The calls are independent of one another, so they can be made in any order.
 */
using System;
using System.Collections.Generic;
using Polly;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
namespace RalvoBex.OdsApi.Api
{
    public interface IAdministrationEnvironmentDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Delete is keyed by a string id, not by the int administrationEnvironmentDescriptorId
        /// that the listing call accepts. ifMatch may be omitted.
        /// </summary>
        void DeleteAdministrationEnvironmentDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> DeleteAdministrationEnvironmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while the change-version bounds are long?. A change version
        /// such as 3000000000 can therefore be passed, but the same number would not fit into
        /// offset, whose ceiling is 2147483647.
        /// </summary>
        List<DeletedResource> DeletesAdministrationEnvironmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesAdministrationEnvironmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so it has three states: true, false, and null when it is omitted.
        /// Every other argument here is likewise optional.
        /// </summary>
        List<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor. Unlike the listing calls it takes no paging or change-version
        /// arguments, only id, ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexAdministrationEnvironmentDescriptor GetAdministrationEnvironmentDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone with no id, and void means the caller learns nothing from
        /// the return value.
        /// </summary>
        void PostAdministrationEnvironmentDescriptor (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PostAdministrationEnvironmentDescriptorWithHttpInfo (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        /// <summary>
        /// Replacing requires id and body together, and the only optional argument is ifMatch,
        /// which defaults to null.
        /// </summary>
        void PutAdministrationEnvironmentDescriptor (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PutAdministrationEnvironmentDescriptorWithHttpInfo (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAdministrationEnvironmentDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> DeleteAdministrationEnvironmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAdministrationEnvironmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesAdministrationEnvironmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Because all seven arguments are optional, callers can use named arguments, for example
        /// limit: 50, without supplying offset or the change-version bounds that come before it.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>>> GetAdministrationEnvironmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAdministrationEnvironmentDescriptorAsync (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        /// <summary>
        /// The Task result wraps ApiResponse&lt;Object&gt;, so awaiting it gives the response
        /// wrapper without a typed descriptor.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PostAdministrationEnvironmentDescriptorAsyncWithHttpInfo (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        System.Threading.Tasks.Task PutAdministrationEnvironmentDescriptorAsync (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// The async replace has the same three parameters in the same order as
        /// PutAdministrationEnvironmentDescriptor, so a switch between the two needs no change to
        /// the arguments.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PutAdministrationEnvironmentDescriptorAsyncWithHttpInfo (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
    }
}
