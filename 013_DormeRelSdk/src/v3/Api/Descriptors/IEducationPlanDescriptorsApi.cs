/*
 * Declares a client interface for a third descriptor resource: fetch, list, list DeletedResource
 * records, create, replace and delete by id. Each operation has blocking and Task-returning forms,
 * and each of those comes bare or as WithHttpInfo wrapping the result in ApiResponse. IApiAccessor
 * is inherited, so its members are part of this contract as well. Optional parameters are nullable
 * with null defaults, so omitting one is distinct from passing zero.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Configuration = DormeRel.Sdk.Client.Configuration;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Members appear as twelve blocking declarations followed by twelve Async ones in matching
    /// order.
    /// </summary>
    public interface IEducationPlanDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Void, so nothing about the outcome returns unless the WithHttpInfo form is used.
        /// </summary>
        void DeleteEducationPlanDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteEducationPlanDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so
        /// version bounds past the int range still fit.
        /// </summary>
        List<DeletedResource> DeletesEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and a numeric descriptor id to the filters the Deletes list takes. For
        /// instance, totalCount: true with limit: 10 leaves every other filter null.
        /// </summary>
        List<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches by a string id. ifNoneMatch is unique to the ById reads.
        /// </summary>
        RalvoBexEducationPlanDescriptor GetEducationPlanDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no id, unlike Put below.
        /// </summary>
        void PostEducationPlanDescriptor(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        ApiResponse<object> PostEducationPlanDescriptorWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        /// <summary>
        /// The id comes first and the model second, and ifMatch may be omitted.
        /// </summary>
        void PutEducationPlanDescriptor(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        ApiResponse<object> PutEducationPlanDescriptorWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        /// <summary>
        /// System.Threading.Tasks is spelled out since the file has no using for it.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationPlanDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationPlanDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationPlanDescriptor>>> GetEducationPlanDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationPlanDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationPlanDescriptor> GetEducationPlanDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationPlanDescriptor>> GetEducationPlanDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields nothing, like the void Post. The wrapper form follows.
        /// </summary>
        System.Threading.Tasks.Task PostEducationPlanDescriptorAsync(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationPlanDescriptorAsyncWithHttpInfo(RalvoBexEducationPlanDescriptor educationPlanDescriptor);
        System.Threading.Tasks.Task PutEducationPlanDescriptorAsync(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
        /// <summary>
        /// The final member. The awaited result is ApiResponse&lt;object&gt;, as with the blocking
        /// Put wrapper.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationPlanDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationPlanDescriptor educationPlanDescriptor, string ifMatch = null);
    }
}
