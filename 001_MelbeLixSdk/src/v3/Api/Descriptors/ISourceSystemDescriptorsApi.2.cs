/*
 * Declares the source system descriptor calls: delete by id, Deletes and Get calls that return
 * lists of RalvoBexSourceSystemDescriptor, Get by id, and Post and Put calls that send one such
 * descriptor. Each of the six operations appears as a sync or Task-based call, and each of those
 * comes in a plain or a WithHttpInfo form. The WithHttpInfo form wraps the plain result in
 * Client::ApiResponse, using Object where the plain call is void. All parameters after the
 * required ones are nullable and default to null.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    using System;
    using System.Collections.Generic;
    using Client = MelbeLix.Sdk.Client;
    using RalvoBexDescriptors = MelbeLix.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Because the model type is reached through the RalvoBexDescriptors alias, retargeting that
    /// alias in the using block changes every signature below at once.
    /// </summary>
    public interface ISourceSystemDescriptorsApi : Client::IApiAccessor {
        void DeleteSourceSystemDescriptorById(string id, string ifMatch = null);
        Client::ApiResponse<Object> DeleteSourceSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Despite the Delete prefix, this returns a list of source system descriptors, and it
        /// accepts only offset, limit, minChangeVersion and maxChangeVersion.
        /// </summary>
        List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor> DeletesSourceSystemDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>> DeletesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// A call such as GetSourceSystemDescriptors(minChangeVersion: 100, maxChangeVersion: 200)
        /// sets those two and leaves offset, limit, totalCount and sourceSystemDescriptorId null.
        /// Named arguments avoid miscounting the six positional int? and bool? slots.
        /// </summary>
        List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        /// <summary>
        /// Unlike the list filter, which is an int?, the key is a string. ifNoneMatch is the only
        /// optional argument here.
        /// </summary>
        RalvoBexDescriptors::RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById(string id, string ifNoneMatch = null);
        Client::ApiResponse<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostSourceSystemDescriptor(RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        Client::ApiResponse<Object> PostSourceSystemDescriptorWithHttpInfo(RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        /// <summary>
        /// Put takes the id separately from the body, so the id argument and any id inside the
        /// descriptor are two distinct inputs. ifMatch is optional and null by default.
        /// </summary>
        void PutSourceSystemDescriptor(string id, RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        Client::ApiResponse<Object> PutSourceSystemDescriptorWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSourceSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>> DeletesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Mirrors the sync list call parameter for parameter and yields the same List type inside
        /// a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        System.Threading.Tasks.Task<Client::ApiResponse<List<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<Client::ApiResponse<RalvoBexDescriptors::RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSourceSystemDescriptorAsync(RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PostSourceSystemDescriptorAsyncWithHttpInfo(RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        System.Threading.Tasks.Task PutSourceSystemDescriptorAsync(string id, RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// This last member closes the 24-member set; each of the six operations has exactly one
        /// sync plain, sync WithHttpInfo, async plain and async WithHttpInfo entry.
        /// </summary>
        System.Threading.Tasks.Task<Client::ApiResponse<Object>> PutSourceSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexDescriptors::RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
    }
}
