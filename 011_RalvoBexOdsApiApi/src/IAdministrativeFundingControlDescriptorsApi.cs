/*
 * Lists the operations a client offers for administrative funding control descriptors: single
 * delete, a deletions listing, a records listing, single read, create and replace. Each operation
 * comes in four shapes: blocking or Task-based, each returning either the bare result or an
 * ApiResponse built around it. The optional arguments differ by operation. ifMatch appears only on
 * delete and replace, ifNoneMatch only on the single read, and snapshotIdentifier only on the
 * three reading calls. Implementations inherit IApiAccessor, and the interface holds no state of
 * its own.
 */
using System;
using System.Collections.Generic;
using Polly;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
namespace RalvoBex.OdsApi.Api
{
    public interface IAdministrativeFundingControlDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Takes no snapshotIdentifier, unlike the reading calls; only id and the optional ifMatch
        /// are passed.
        /// </summary>
        void DeleteAdministrativeFundingControlDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Uses the same argument set as GetAdministrativeFundingControlDescriptors, minus
        /// totalCount and the numeric id, so the two listings can be paged with the same offset,
        /// limit and change-version values.
        /// </summary>
        List<DeletedResource> DeletesAdministrativeFundingControlDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesAdministrativeFundingControlDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id argument is an int? while GetAdministrativeFundingControlDescriptorsById takes a
        /// string. A value read from one call cannot be handed to the other without conversion.
        /// </summary>
        List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch is the only conditional argument on the reading calls and is found only on
        /// this single read and its twins.
        /// </summary>
        RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Neither create form returns the stored descriptor. The void form gives no value, and the
        /// WithHttpInfo form types its payload as Object.
        /// </summary>
        void PostAdministrativeFundingControlDescriptor (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PostAdministrativeFundingControlDescriptorWithHttpInfo (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// Like delete, it takes ifMatch, and it is the only call that needs both a string id and a
        /// descriptor body.
        /// </summary>
        void PutAdministrativeFundingControlDescriptor (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PutAdministrativeFundingControlDescriptorWithHttpInfo (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAdministrativeFundingControlDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Awaiting the task gives the DeletedResource list directly. The WithHttpInfo twin on the
        /// next line gives the same list inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAdministrativeFundingControlDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameters and defaults are the same as in the blocking
        /// GetAdministrativeFundingControlDescriptorsById, and the Task&lt;T&gt; wraps a single
        /// descriptor.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAdministrativeFundingControlDescriptorAsync (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo (RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// The plain Task result holds no value, so a caller who needs the response must await
        /// PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task PutAdministrativeFundingControlDescriptorAsync (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last of the 24 members, and its parameters (id, body, optional ifMatch)
        /// match those of the other three replace forms.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo (string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
    }
}
