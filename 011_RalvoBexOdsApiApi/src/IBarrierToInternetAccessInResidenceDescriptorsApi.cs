/*
 * Defines what a client for barrier to internet access in residence descriptors must offer:
 * fetching one by string id or as a filtered, paged list, creating, replacing and deleting one,
 * and listing deleted entries. Each of those six operations appears four times: a synchronous
 * value-returning method, a synchronous WithHttpInfo method returning ApiResponse, and a
 * Task-returning version of both. That gives 24 methods, alongside whatever IApiAccessor requires.
 * Adding or reordering a parameter here breaks every implementing class and any caller that passes
 * arguments by position.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBarrierToInternetAccessInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete returns void here and ApiResponse&lt;Object&gt; in the WithHttpInfo form, so the
        /// plain form hands the caller no result value.
        /// </summary>
        void DeleteBarrierToInternetAccessInResidenceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteBarrierToInternetAccessInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-version window is given by two independent long? bounds; either, both or
        /// neither may be set. snapshotIdentifier is the final optional argument.
        /// </summary>
        List<DeletedResource> DeletesBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletes listing only by the bool? totalCount flag and the int?
        /// barrierToInternetAccessInResidenceDescriptorId filter. Both sit between the
        /// change-version bounds and snapshotIdentifier, so a caller moving from one listing to the
        /// other must shift its positional arguments.
        /// </summary>
        List<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. The string id is required, while
        /// ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexBarrierToInternetAccessInResidenceDescriptor GetBarrierToInternetAccessInResidenceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the body alone and returns void, so no identifier comes back from this
        /// form.
        /// </summary>
        void PostBarrierToInternetAccessInResidenceDescriptor(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        ApiResponse<Object> PostBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// Replace needs the id and the body as separate arguments; ifMatch is the only optional
        /// one.
        /// </summary>
        void PutBarrierToInternetAccessInResidenceDescriptor(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members mirror the synchronous ones above in order, parameters and defaults.
        /// They return Task where the synchronous form is void and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>>> GetBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostBarrierToInternetAccessInResidenceDescriptorAsync(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        Task<ApiResponse<Object>> PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        Task PutBarrierToInternetAccessInResidenceDescriptorAsync(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// Optional-parameter defaults declared on an interface are compiled into each call made
        /// through it. Changing the null default on ifMatch here therefore changes what callers
        /// pass, not what implementations receive when called directly.
        /// </summary>
        Task<ApiResponse<Object>> PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
    }
}
