/*
 * Lays out twelve blocking and twelve Task-returning methods for country descriptors. Each plain
 * call is paired with a WithHttpInfo twin that returns DormeRel.Sdk.Client's ApiResponse instead
 * of a bare result or void. The operations are delete and fetch keyed by a string id, two paged
 * listings (one of DeletedResource entries, one of models), create and update. Every optional
 * parameter is a nullable type that defaults to null, and the contract holds no state and demands
 * no call order.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using RestSharpMethod = RestSharp.Method;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Country code list contract. Its model is RalvoBexCountryDescriptor, not a Wi-prefixed type,
    /// but the operations match the other descriptor contracts.
    /// </summary>
    public interface ICountryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id with an optional ifMatch. As a void method it gives the caller
        /// nothing to inspect, unlike the WithHttpInfo form next to it.
        /// </summary>
        void DeleteCountryDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> DeleteCountryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing returns the DeletedResource model, not RalvoBexCountryDescriptor.
        /// Its arguments are paging (offset, limit), a change-version range held in long? values,
        /// and snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesCountryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and an int? countryDescriptorId filter to the deletions listing's
        /// arguments, keeping the other five in the same relative order.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor> GetCountryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor>> GetCountryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one model by string id, and passing ifNoneMatch or snapshotIdentifier is
        /// optional.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor GetCountryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor> GetCountryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model and has no id parameter and no return value.
        /// </summary>
        void PostCountryDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PostCountryDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor);
        /// <summary>
        /// Update takes the string id first, then the model, then the optional ifMatch.
        /// </summary>
        void PutCountryDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PutCountryDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning counterparts begin here and match the blocking calls above one for
        /// one in arguments and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteCountryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesCountryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor>> GetCountryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor>>> GetCountryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor> GetCountryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor>> GetCountryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCountryDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostCountryDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor);
        System.Threading.Tasks.Task PutCountryDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        /// <summary>
        /// The final member is the async update, where awaiting the Task yields the
        /// ApiResponse&lt;object&gt; wrapper.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutCountryDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
    }
}
